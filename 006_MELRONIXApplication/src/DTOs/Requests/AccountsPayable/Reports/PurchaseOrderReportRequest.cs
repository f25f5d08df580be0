/*
 * Totals arrive only as preformatted strings with no decimal amounts beside them, so any
 * arithmetic must be done before the request is built.
 */
using System;

namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Reports
{
    /// <summary>
    /// Typed request DTO for purchase order report generation.
    /// </summary>
    public sealed class PurchaseOrderReportRequest
    {
        public string DocumentNumber { get; set; }
        public string VendorVAT { get; set; }
        public string Notes { get; set; }
        public string SubTotalFormatted { get; set; }
        public string DiscountFormatted { get; set; }
        public string VATFormatted { get; set; }
        public string TotalFormatted { get; set; }
        public string BoughtFrom { get; set; }
        public string ShipTo { get; set; }
        public DateTime JournalDate { get; set; }
        public string Reference { get; set; }
        public DateTime RequiredDate { get; set; }
        public string VendorName { get; set; }
        public string Term { get; set; }
        public bool IsVendorStockCodes { get; set; }
        /// <summary>
        /// Nothing initializes Signature, so it is null unless set. Latitude and Longitude default
        /// to 0, which cannot be told apart from a real reading at that point.
        /// </summary>
        public byte[] Signature { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool IsLogoDisplayed { get; set; }
    }
}
