/*
 * Print data for one goods-received document, held in public fields rather than properties.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvBulkPrintingData
    {
        /// <summary>
        /// String fields start as empty strings, so reading one that was never assigned gives an
        /// empty string rather than null.
        /// </summary>
        public string GRVDocNumber = "";
        public string PONumber = "";
        public string DeliveryNoteNumber = "";
        /// <summary>
        /// These nullable dates stay null until set.
        /// </summary>
        public DateTime? GRVDate;
        public DateTime? ReqDate;
        public string GRVField1 = "";
        public string GRVField2 = "";
        public string GRVField3 = "";
        public string GRVField4 = "";
        public string GRVField5 = "";
        public string GRVField6 = "";
        public string GRVField7 = "";
        public string GRVField8 = "";
        public string GRVField9 = "";
        public string GRVField10 = "";
        public string GRVField11 = "";
        public string GRVField12 = "";
        public int BarCode = 0;
    }
}
