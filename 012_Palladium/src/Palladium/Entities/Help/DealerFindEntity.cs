/*
 * Plain record of one dealer listing with location, contact details, areas, comments and a level
 * string; it does not derive from BaseEntity and makes no change calls.
 */
namespace Palladium.Entities.Help
{
    public class DealerFindEntity
    {
        public string Country { get; set; }
        public string Prov { get; set; }
        public string Dealer { get; set; }
        public string Contact { get; set; }
        public string Areas { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Cell { get; set; }
        public string Email { get; set; }
        public string Comments { get; set; }
        public string Level { get; set; }
    }
}
