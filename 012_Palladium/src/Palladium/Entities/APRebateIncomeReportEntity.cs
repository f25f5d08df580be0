/*
 * Holds one row of rebate income data, with its journal date, document, part, quantity, cost,
 * rebate percentage and value, supplier, and two invoice number strings, all as plain settable
 * properties.
 */
using System;

namespace Palladium.Entities
{
    public class APRebateIncomeReportEntity
    {
        public DateTime JournalDate { get; set; }

        public string DocumentID { get; set; }

        public decimal Qty { get; set; }

        public string RebateName { get; set; }

        public string DocumentType { get; set; }

        public string PartNumber { get; set; }

        public string PartDesc { get; set; }

        public decimal Cost { get; set; }

        public decimal RebatePerc { get; set; }

        /// <summary>
        /// RebateVal is stored as given, and nothing here computes it from Cost, Qty or RebatePerc.
        /// </summary>
        public decimal RebateVal { get; set; }

        public string SupplierCode { get; set; }

        public string SupplierDesc { get; set; }

        public int RebateID { get; set; }

        public int RebateProcessID { get; set; }

        public string strInvoiceNumber { get; set; }

        public string strVendInv { get; set; }
    }
}
