/*
 * Classes a transaction as Sales (1), Purchase (2) or Other (3).
 */
namespace Palladium.Common.Enums
{
    public enum InvTransactionTypeEnum
    {
        Sales = 1,
        Purchase = 2,
        Other = 3,
    }
}
