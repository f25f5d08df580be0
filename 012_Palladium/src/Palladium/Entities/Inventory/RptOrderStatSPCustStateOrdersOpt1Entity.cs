/*
 * Carries one order line for a customer order statement. It holds the order's dates and totals,
 * the part's ordered, remaining and on-hand quantities, the invoiced and outstanding amounts, and
 * currency and logo details.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class RptOrderStatSPCustStateOrdersOpt1Entity
    {
       
        public string strOrdDocID { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime dteRequired { get; set; }
        public decimal decSubTotal { get; set; }
        public decimal decTotal { get; set; }
        public string strPartNumber { get; set; }
        public decimal decQty { get; set; }
        public decimal decQtyRemaining { get; set; }
        public string strPartDesc { get; set; }
        public decimal decSumOnHand { get; set; }
        public string reference { get; set; }
        public string addInfo { get; set; }
        public decimal invoiced { get; set; }
        public decimal outstanding { get; set; }
        /// <summary>
        /// An array of nullable bytes, so each element may be null, unlike a plain byte array.
        /// </summary>
        public Byte?[] imgLogo { get; set; }
        public Boolean displayLogo { get; set; }
        public string strCurrency { get; set; }
        public decimal lineTotExc { get; set; }
    }
}
