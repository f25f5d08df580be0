/*
 * Pairs an InvNumber with its ExtendedDescription text, on top of BaseEntity.
 */
namespace Palladium.Entities.Inventory
{
    public class DisplayClientExtendedDescriptionBrowserInvEntity : BaseEntity
    {
        public string InvNumber { get; set; }
        public string ExtendedDescription { get; set; }

    }
}
