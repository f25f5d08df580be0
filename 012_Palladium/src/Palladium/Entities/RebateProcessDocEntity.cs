/*
 * Holds one rebate processing row: the rebate's name, id, value and date range, and the invoice
 * document and line it applies to. It also holds supplier, vendor and customer details, the part
 * and category, and the processing user and date. All members are plain auto-properties, and none
 * of them is derived from another.
 */
using System;

namespace Palladium.Entities
{
    public class RebateProcessDocEntity
    {
        public string RebateName { get; set; }

        public int RebateId { get; set; }

        public decimal RebateValue { get; set; }

        /// <summary>
        /// StartDate, EndDate, InvoiceDate and ProcessDate are non-nullable, so they read as
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int OrderType { get; set; }

        public string InvoiceDocNo { get; set; }

        public string RebateItem { get; set; }

        public string DocItem { get; set; }

        public int RowID { get; set; }

        public decimal Qty { get; set; }

        public int intLineNo { get; set; }

        public decimal Cost { get; set; }

        public int rebateProcessid { get; set; }

        public string SupplierCode { get; set; }

        public string SupplierName { get; set; }

        public DateTime InvoiceDate { get; set; }

        public decimal InvoiceAmount { get; set; }

        public string ProcessDocument { get; set; }

        public decimal InvoiceTaxAmount { get; set; }

        public DateTime ProcessDate { get; set; }

        public string UserName { get; set; }

        public string VendorName { get; set; }

        public string VendorDesc { get; set; }

        public string CustName { get; set; }

        public string CustDesc { get; set; }

        public string PartNumber { get; set; }

        public string Category { get; set; }

        public string Order { get; set; }

        /// <summary>
        /// RebateInvoiceItemValue is a decimal while RebateInvoiceDOCItemValue is a string, and the
        /// two are set separately.
        /// </summary>
        public decimal RebateInvoiceItemValue { get; set; }

        public string RebateInvoiceDOCItemValue { get; set; }

        public string RebateItemCode { get; set; }
    }
}
