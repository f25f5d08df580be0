/*
 * Line-level row of an original purchase document holding part, location, quantity, unit, price,
 * discount, tax code and amount, and line total. It shares lngEntID, strInvDocID and
 * intRevisionNumber with RptOriginalPurchaseDocumentsEntity. uidTransactionID is nullable, so a
 * row may carry no transaction Guid.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptOriginalPurchaseDocumentsPDTEntity
    {
        public int ROWID { get; set; }
        public int lngEntID { get; set; }
        public int intLineNo { get; set; }
        public string strPartNumber { get; set; }
        public string strLocation { get; set; }
        public string strPartDesc { get; set; }
        public decimal decBuyQty { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public string TaxCode { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal decLineTotInc { get; set; }
        public int intRevisionNumber { get; set; }
        public Guid? uidTransactionID { get; set; }
        public string strInvDocID { get; set; }
    }
}
