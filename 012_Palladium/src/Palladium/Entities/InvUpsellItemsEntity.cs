/*
 * Declares a BaseEntity subclass that adds no members of its own.
 */
namespace Palladium.Entities
{
   public class InvUpsellItemsEntity : BaseEntity
    {
    }
}
