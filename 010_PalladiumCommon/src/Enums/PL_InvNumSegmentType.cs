/*
 * A number segment is Manual (1) or System (2); zero is unnamed.
 */
namespace Palladium.Common.Enums
{
    public enum PL_InvNumSegmentType
    {
        Manual = 1,

        System = 2
    }
}
