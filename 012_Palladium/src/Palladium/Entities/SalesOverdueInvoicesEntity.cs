/*
 * Describes one overdue invoice line with its document, dates, reference, item, quantity, price,
 * tax code, tax, total and a separate TotalLast figure. Total is stored, not computed from
 * Quantity and Price, and setting values sends no notifications.
 */
using System;

namespace Palladium.Entities
{
    public class SalesOverdueInvoicesEntity
    {
        public string DocumentNumber { get; set; }

        public DateTime DocDate { get; set; }

        public DateTime RequiredDate { get; set; }

        public string Reference { get; set; }

        public string PartNumber { get; set; }

        public string Description { get; set; }

        public decimal Quantity { get; set; }

        public decimal Price { get; set; }

        public string TaxCode { get; set; }

        public decimal Tax { get; set; }

        public decimal Total { get; set; }

        public decimal TotalLast { get; set; }
    }
}
