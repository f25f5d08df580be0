/*
 * Groups a PONumber, a PartNumber and a LotNumber as three unchecked strings.
 */
namespace Palladium.Entities
{
    public class SetLotNumberAllowEntity : BaseEntity
    {
        public string PONumber { get; set; }

        public string PartNumber { get; set; }

        public string LotNumber { get; set; }
    }
}
