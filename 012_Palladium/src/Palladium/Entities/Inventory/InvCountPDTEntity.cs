/*
 * Row for one counted item, comparing current stock with the scanned quantity for a bin and
 * location.
 */
namespace Palladium.Entities.Inventory
{
    public class InvCountPDTEntity : BaseEntity
    {
        public InvCountPDTEntity()
        { }

        public string PartNumber { get; set; }

        public string Description { get; set; }

        public decimal CurrentAvail { get; set; }

        public decimal CurrentOnHand { get; set; }

        public decimal Scanned { get; set; }

        /// <summary>
        /// Variance and Diffrence are both stored values; this class computes neither from Scanned
        /// and CurrentOnHand.
        /// </summary>
        public decimal Variance { get; set; }

        public string UserName { get; set; }

        public string Bin { get; set; }

        public int CountLoc { get; set; }

        public string Location { get; set; }

        public string Barcode { get; set; }

        public decimal Diffrence { get; set; }

        public bool Inactive { get; set; }
        public long BinID { get; set; }
    }
}
