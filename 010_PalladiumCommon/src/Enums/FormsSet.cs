/*
 * Picks the global form set (0) or the local one (1).
 */
namespace Palladium.Common.Enums
{
    public enum FormsSet
    {
        GlobalSet = 0,

        LocalSet = 1
    }
}
