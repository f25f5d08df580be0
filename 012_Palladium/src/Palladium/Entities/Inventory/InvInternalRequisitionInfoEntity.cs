/*
 * Row for one internal requisition line, with the document, item, quantities, cost and an issue
 * status.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvInternalRequisitionInfoEntity
    {
        public string InvIntReqDocID { get; set; }

        public DateTime JournalDate { get; set; }

        public string PartNumber { get; set; }

        public string Comment { get; set; }

        public bool IsCleared { get; set; }

        /// <summary>
        /// Derived on each read from IsCleared: true reads Issued and false reads Open; it cannot
        /// be set.
        /// </summary>
        public string Status { get { return IsCleared ? "Issued" : "Open"; } }

        public string UserName { get; set; }

        public string LocName { get; set; }

        public decimal Qty { get; set; }

        public decimal Issued { get; set; }

        public decimal UnitCost { get; set; }

        public decimal Amount { get; set; }
    }
}
