/*
 * Adds nothing to BaseEntity; its constructor only chains to the base constructor.
 */
namespace Palladium.Entities.Inventory
{
    public class InvNumConventionsEntity : BaseEntity
    {
        public InvNumConventionsEntity() : base()
        {

        }
    }
}
