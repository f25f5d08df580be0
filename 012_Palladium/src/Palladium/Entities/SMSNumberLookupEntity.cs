/*
 * Pairs a name with a cell number.
 */
namespace Palladium.Entities
{
    public class SMSNumberLookupEntity : BaseEntity
    {
        public SMSNumberLookupEntity() { }
        public string Name { get; set; }
        public string CellNumber { get; set; }

    }
}
