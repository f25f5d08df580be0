/*
 * A receipt action either records (0) or reverses (1).
 */
namespace Palladium.Common.Enums
{
    public enum ReceiptActionType
    {
        Record,

        Reversal
    }
}
