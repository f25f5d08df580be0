/*
 * Pairs a customer with free-form notes text for display.
 */
namespace Palladium.Entities
{
    public class DisplayClientNotesBrowserAREntity : BaseEntity
    {
        public string Customer { get; set; }
        public string Notes { get; set; }
    }
}
