/*
 * Three tax report shapes: TaxesEntity pairs a tax code and description with a minimum and maximum
 * date; RptTaxeSummaryDetailsEntity is a summary row of status, type, refundable flag and three
 * amounts; RptTaxeDetailsEntity is a detail row that adds source, party name and VAT number,
 * journal date, tax ID, module, customer or vendor payment ID and document numbers.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class TaxesEntity
    {
        public string strTaxCode { get; set; }
        public string strDescription { get; set; }
        public DateTime minDate { get; set; }
        public DateTime maxDate { get; set; }
    }
    public class RptTaxeSummaryDetailsEntity
    {
        public string strTaxName { get; set; }
        public int intStatus { get; set; }
        public int intType { get; set; }
        public bool bitRefundable { get; set; }
        public decimal decAmtSubTax { get; set; }
        public decimal decTaxAmt { get; set; }
        public decimal decTotOthTax { get; set; }
    }
    public class RptTaxeDetailsEntity
    {
        public string strTaxName { get; set; }
        public string strSource { get; set; }
        public string strVendCustName { get; set; }
        public int intStatus { get; set; }
        public bool bitRefundable { get; set; }
        public int intType { get; set; }
        public DateTime dteJournalDate { get; set; }
        public decimal decAmtSubTax { get; set; }
        public decimal decTaxAmt { get; set; }
        public decimal decTotOthTax { get; set; }
        public long lngTaxID { get; set; }
        /// <summary>
        /// intModule is a byte, so it holds only 0 to 255.
        /// </summary>
        public byte intModule { get; set; }
        public string strDocNumber { get; set; }
        public string strVendCustVatNo { get; set; }
        public long CustVendPayID { get; set; }
        public string strDocNumbers { get; set; }
    }
}
