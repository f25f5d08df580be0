/*
 * Holds one open quote row: customer, document ID, reference, date and salesperson. Subtotal, VAT
 * and total are each kept in plain and F-suffixed form, with a foreign flag and currency.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class OpenQuotesEntity
    {
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        public string strOrdDocID { get; set; }
        public string strReference { get; set; }
        public DateTime dteJournalDate { get; set; }
        public decimal decSubTotal { get; set; }
        public decimal decVAT { get; set; }
        public string strSalesName { get; set; }
        public decimal decTotal { get; set; }
        /// <summary>
        /// Both sets of totals are stored side by side, and nothing here picks one by bitIsForeign.
        /// </summary>
        public bool bitIsForeign { get; set; }
        public decimal decSubTotalF { get; set; }
        public decimal decVATF { get; set; }
        public decimal decTotalF { get; set; }
        public string strCurrency { get; set; }
    }
}
