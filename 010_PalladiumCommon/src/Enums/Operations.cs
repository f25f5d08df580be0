/*
 * Match modes numbered 1 to 3: StartsWith, Contains and Equals; zero is unnamed.
 */
namespace Palladium.Common.Enums
{
    public enum Operations
    {
        StartsWith = 1,

        Contains = 2,

        Equals = 3
    }
}
