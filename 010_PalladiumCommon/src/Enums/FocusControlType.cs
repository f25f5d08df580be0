/*
 * Names eight controls, two for each document name, numbered 0 to 7 by position.
 */
namespace Palladium.Common.Enums
{
    public enum FocusControlType
    {
        txtInvDocName,
        cbBoxInvDocName,

        txtSODocName,
        cboSODocName,

        cbBoxLblDocName,
        txtLblDocName,

        txtReceiptDocName,
        cbBoxReceiptDocName
    }
}
