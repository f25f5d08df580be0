/*
 * A number format is Free (1) or Lookup (2); zero is unnamed.
 */
namespace Palladium.Common.Enums
{
    public enum PL_InvNumFormatType
    {
        Free = 1,

        Lookup = 2
    }
}
