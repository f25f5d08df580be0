/*
 * One tax line: code, name, status, rate, refundable flag and three amounts. The F-suffixed
 * amounts are stored separately from AmtSubTax, TaxAmt and TotOthTax. Nothing here converts
 * between them using Currency or IsForeign.
 */
using System;

namespace Palladium.Entities
{
    public class TaxDTEntity : BaseEntity
    {
        public long TaxID { get; set; }
        public int Line { get; set; }
        public string TaxCode { get; set; }
        public string TaxName { get; set; }
        public int Status { get; set; }
        public decimal Rate { get; set; }
        public bool Refundable { get; set; }
        public int Type { get; set; }
        public decimal AmtSubTax { get; set; }
        public decimal TaxAmt { get; set; }
        public decimal TotOthTax { get; set; }
        public long ID { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        public decimal AmtSubTaxF { get; set; }
        public decimal TaxAmtF { get; set; }
        public decimal TotOthTaxF { get; set; }
         
    }
}
