/*
 * Pairs single or multiple selection with adding or issuing quantity, numbered 1 to 4.
 */
namespace Palladium.Common.Enums
{
    public enum InvLocationBinPickerModuleType
    {
        SingleSelectAddQty = 1,
        SingleSelectIssueQty = 2,
        MultipleAddQty = 3,
        MultipleIssueQty = 4
    }
}
