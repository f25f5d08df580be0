/*
 * Grid row for one line of a bulk request-for-quotation document, with no behaviour of its own.
 * Besides the line's part, quantity, vendor, approval and pricing fields, it carries stock figures
 * for on-hand and available, and a dimension code with its Guid. It also holds supersession
 * details and a bitAutoInvoke flag.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptBulkRequestForQuotationsGrid2Entity
    {
        public string strOrdRFQDocID { get; set; }
        public int intLineNo { get; set; }
        public string strPartNumber { get; set; }
        public string strPartDesc { get; set; }
        public decimal decQty { get; set; }
        public byte intType { get; set; }  //1=Stock, 2=Text, 3=Heading
        public string strVendName { get; set; }
        public bool bitApproved { get; set; }
        public string strCurrency { get; set; }
        public decimal decLinePriceEa { get; set; }
        public decimal decLineDiscPerc { get; set; }
        public decimal decLineDiscAmt { get; set; }
        public decimal decLineTotAmt { get; set; }
        public string strPartExtendedDesc { get; set; }
        public string strDimProCode { get; set; }
        public Guid DimensionGuId { get; set; }
        /// <summary>
        /// bitIsSuperseded sits beside strSupersededBy, strSupersededDescription and
        /// dtesupersessiondate, but nothing here ties them together, so callers keep them
        /// consistent.
        /// </summary>
        public bool bitIsSuperseded { get; set; }
        public decimal decOnHand { get; set; }
        public decimal decAvail { get; set; }
        public string strSupersededBy { get; set; }
        public string strSupersededDescription { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime dtesupersessiondate { get; set; }
        public string strDesc { get; set; }
        public string strExtendedDesc { get; set; }
        public bool bitAutoInvoke { get; set; }
    }
}
