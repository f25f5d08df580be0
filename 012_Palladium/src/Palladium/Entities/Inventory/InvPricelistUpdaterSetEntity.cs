/*
 * An empty class with no base type, members or state.
 */
namespace Palladium.Entities.Inventory
{
    public class InvPricelistUpdaterSetEntity
    {
        public InvPricelistUpdaterSetEntity()
        {

        }
    }
}
