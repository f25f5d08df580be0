/*
 * Two-state activity flag where Active is 0 and Inactive is 1.
 */
namespace Palladium.Common.Enums
{
    public enum eActivityType 
    {
        Active,
        Inactive
    }
}
