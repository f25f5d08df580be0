/*
 * Carries one serial number's line key (document ID, line number and part number) with a put-away
 * quantity.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class SerialNumberUpdateEntity : BaseEntity
    {
        public string OrdPGDocID { get; set; }

        public int LineNumber { get; set; }

        public string PartNumber { get; set; }

        public string SerialNumber { get; set; }

        public decimal PutAwayQty { get; set; }
    }
}
