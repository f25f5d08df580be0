/*
 * Sets the calculation level: Location (0) or Company (1).
 */
namespace Palladium.Common.Enums
{
    public enum GPCalcInvLevelEnum
    {
        Location = 0,
        Company = 1,
    }
}
