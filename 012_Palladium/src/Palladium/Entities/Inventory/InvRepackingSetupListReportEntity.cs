/*
 * Holds one line of a repacking setup report: document and line identifiers, the part with its
 * quantity and weights, location, descriptive text, serial number, journal date and category.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvRepackingSetupListReportEntity : BaseEntity
    {
        #region Properties
        public string strRepackDocID { get; set; }
        public int intLineNo { get; set; }
        /// <summary>
        /// Holds text rather than a bool, so it carries whatever value the report supplies.
        /// </summary>
        public string bitOriginalItem { get; set; }
        public string strPartNumber { get; set; }
        public decimal decQty { get; set; }
        public decimal decWeight { get; set; }
        public decimal decTotalWeight { get; set; }
        public string strLocName { get; set; }
        public string strComment { get; set; }
        public string strDesc { get; set; }
        public string strSerialNumber { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strCategory { get; set; }
        #endregion

    }
}
