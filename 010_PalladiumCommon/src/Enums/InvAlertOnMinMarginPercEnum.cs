/*
 * Either warns (0) or blocks (1) when the minimum margin percentage alert applies.
 */
namespace Palladium.Common.Enums
{
    public enum InvAlertOnMinMarginPercEnum
    {
        Warning,
        Block
    }
}
