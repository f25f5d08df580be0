/*
 * Holds one line of bulk quotation request fill data without BaseEntity, so it raises no change
 * notices: document ID and line number, part and quantity, vendor, currency, pricing and display
 * flags.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class BulkReqforQuotationUFillData2Entity
    {
        public string strOrdRFQDocID { get; set; }
        public int intLineNo { get; set; }
        public string strPartNumber { get; set; }
        public string strPartDesc { get; set; }
        public decimal decQty { get; set; }
        public byte intType { get; set; }
        public string strVendName { get; set; }
        public bool bitApproved { get; set; }
        public string strCurrency { get; set; }
        public decimal decLinePriceEa { get; set; }
        public decimal decLineDiscPerc { get; set; }
        public decimal decLineTotAmt { get; set; }
        public decimal decLineDiscAmt { get; set; }
        public string strUnit { get; set; }
        public string strExtendedDesc { get; set; }
        public bool bitShowExtendedDesc { get; set; }
        public bool bitShowImage { get; set; }
        /// <summary>
        /// Raw image bytes; null when no image is set, and bitShowImage is not checked against it
        /// here.
        /// </summary>
        public byte[] imgImage { get; set; }
    }
}
