/*
 * Combines a part, a bin and its location with decimal stock figures (Avail, Alloc, OnHand,
 * MaximumQty, IssueQty) and row links such as RowID, DocId and MainRowId. Nothing here derives
 * Avail from OnHand and Alloc or caps IssueQty at MaximumQty; every value is stored exactly as
 * set.
 */
namespace Palladium.Entities.PointOfSale
{
    public class InvBinExt
    {
        public string PartNumber { get; set; }

        public string Desc { get; set; }

        public long BinId { get; set; }

        public string BinCode { get; set; }

        public string LocName { get; set; }

        public string Description { get; set; }

        public decimal Avail { get; set; }

        public decimal Alloc { get; set; }

        public decimal OnHand { get; set; }

        public decimal MaximumQty { get; set; }

        public bool IsAllowed { get; set; }

        public bool IsDefault { get; set; }

        public decimal IssueQty { get; set; }

        public int RowID { get; set; }

        public string DocId { get; set; }

        public bool IsAllowEditing { get; set; }

        public int ItemType { get; set; }

        public int MainRowId { get; set; }

        public bool StockingBin { get; set; }

        public string UserName { get; set; }
    }
}
