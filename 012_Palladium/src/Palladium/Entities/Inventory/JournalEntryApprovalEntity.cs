/*
 * Holds the name of an approval group for journal entries.
 */
namespace Palladium.Entities.Inventory
{
    public class JournalEntryApprovalEntity : BaseEntity
    {
        public string GroupName { get; set; }
    }
}
