/*
 * Pairs an InvNumber with its Notes text, on top of BaseEntity.
 */
namespace Palladium.Entities.Inventory
{
   public class DisplayClientNotesBrowserInvEntity : BaseEntity
    {
        public string InvNumber { get; set; }
        public string Notes { get; set; }
    }
}
