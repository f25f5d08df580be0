/*
 * Holds one line of a sales document together with that document's header values, such as
 * ordDocId, journalDate, custName and currency, as one flat row extending BaseEntity. Every member
 * is a plain auto-property with no logic, so each instance repeats its document's header values
 * beside its own line values.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class GetSalesInvoiceBackOrdersEntity : BaseEntity
    {
        public string ordDocId { get; set; }
        public DateTime journalDate { get; set; }
        public Boolean emailed { get; set; }
        public Boolean printed { get; set; }
        public Boolean cleared { get; set; }
        public Boolean delCost { get; set; }
        public Boolean isLayby { get; set; }
        public string custName { get; set; }
        public string currency { get; set; }
        public string partNumber { get; set; }
        public string partDesc { get; set; }
        public int lineNo { get; set; }

        public int type { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// qty, stockQty and their remaining counterparts are independent decimals. Nothing here
        /// converts between the line's unit and stock quantities, so the code that fills the row
        /// must supply all four.
        /// </summary>
        public decimal qty { get; set; }
        public decimal stockQty { get; set; }
        public decimal qtyRemaining { get; set; }
        public decimal stockQtyRemain { get; set; }
        /// <summary>
        /// Amounts ending in F sit beside same-named amounts without the suffix. Neither is derived
        /// from the other here, so both must be set.
        /// </summary>
        public decimal eaIncTaxF { get; set; }
        public decimal buyoutCost { get; set; }
        public decimal itemWeight { get; set; }
        public decimal lineDiscAmt { get; set; }
        public decimal lineDiscAmtF { get; set; }
        public decimal lineDiscPerc { get; set; }
        public decimal lineTaxAmt { get; set; }
        public decimal lineTaxAmtF { get; set; }
        public decimal lineTotExc { get; set; }
        public decimal lineTotExcF { get; set; }
        public decimal lineTotInc { get; set; }
        public decimal priceEaExc { get; set; }
        public decimal priceEaExcF { get; set; }
        public decimal priceEaInc { get; set; }
        public decimal totIncTaxF { get; set; }
        public decimal volumetricWeight { get; set; }
    }

}
