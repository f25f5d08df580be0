/*
 * Holds one line of an inventory stock count or requisition report. It covers the part, its
 * quantities and values, journal and document references, and employee names at both header and
 * line level. It also holds serial or lot detail with expiry and dimensions, and the bin. It
 * derives from BaseEntity, but unlike the repacking line it raises no change notices of its own;
 * each member is a plain auto-property.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptInvCountStockEntity : BaseEntity
    {
        public RptInvCountStockEntity()
        {
        }

        public long JourID { get; set; }
        public string AcctNumber { get; set; }
        public string GLNumber { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public decimal Available { get; set; }
        public decimal OnHand { get; set; }
        public decimal ValueEa { get; set; }
        public decimal ValueTotal { get; set; }
        public long InvTrackID { get; set; }
        public long Number { get; set; }
        public string Source { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime Date { get; set; }
        public string Comment { get; set; }
        public string Group { get; set; }
        public string SerialLotType { get; set; }
        public string NoOfLots { get; set; }
        public string Location { get; set; }
        public string Account { get; set; }
        public string UserName { get; set; }
        public string BinLocation { get; set; }
        public decimal StockUnit { get; set; }
        public decimal RequisitionQty { get; set; }
        public string strRefNo { get; set; }
        public string strEmployee { get; set; }
        public string strEmployeeName { get; set; }
        public string strStockUnit { get; set; }
        public string StrEmployeeNumberLineLevel { get; set; }
        public string strEmployeeNameLineLevel { get; set; }
        public string strFromUnit { get; set; }

        public string strSerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string strUnit { get; set; }
        public bool bitExpiryDate { get; set; }
        /// <summary>
        /// Non-nullable, so an item with no expiry reads DateTime.MinValue; bitExpiryDate is stored
        /// as a separate flag beside it.
        /// </summary>
        public DateTime dteExpiryDate { get; set; }
        public string strBCBreakdown { get; set; }
        public bool bitDimensionExist { get; set; }
        public string strDimension { get; set; }
        public string strInvIssReqDocID { get; set; }

        public long lngBinId { get; set; }
        public string strBinCode { get; set; }
        /// <summary>
        /// A reference to a full InventoryEntity. The constructor does not create one, so it stays
        /// null unless a caller assigns one.
        /// </summary>
        public InventoryEntity inventoryEntity { get; set; }
    }
}
