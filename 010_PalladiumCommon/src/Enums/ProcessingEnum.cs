/*
 * Normal or quick, each with yes or no, valued 0 to 3; only the first two values are set
 * explicitly.
 */
namespace Palladium.Common.Enums
{
    public enum ProcessingEnum
    {
        NormalYes = 0,

        NormalNo = 1,

        QuickYes,

        QuickNo
    }
}
