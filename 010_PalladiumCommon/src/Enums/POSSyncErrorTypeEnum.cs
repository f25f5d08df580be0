/*
 * Sync error kinds: MissingRecord (1) or Unknown (2).
 */
namespace Palladium.Common.Enums
{
    public enum POSSyncErrorTypeEnum
    {
        MissingRecord = 1,

        Unknown
    }
}
