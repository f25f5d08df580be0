/*
 * Print (1), Email (2) or both (3); the value 3 equals Print | Email numerically.
 */
namespace Palladium.Common.Enums
{
    public enum PrintOption
    {
        Print = 1,

        Email = 2,

        PrintAndEmail = 3,
    }
}
