/*
 * Tells an assembly component grid (1) from an assembled item grid (2).
 */
namespace Palladium.Common.Enums
{
    public enum GridType
    {
        AssemblyComponent = 1,

        AssembledItem = 2
    }
}
