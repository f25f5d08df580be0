/*
 * Holds one contract row for a customer enquiry view, covering billing type, part, location,
 * subtotal, status and billing dates.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Has no base class. The dates and the price increase are nullable, so a missing value stays
    /// null instead of becoming a default date or zero.
    /// </summary>
    public class DisplayCustomerEnquiryEntity
    {
        public string ContDocID { get; set; }
        public string ContBillType { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public string Location { get; set; }
        public decimal SubTotal { get; set; }
        public DateTime? ActivationDate { get; set; }
        public string BillingFrequncy { get; set; }
        public DateTime? IncreaseStartDate { get; set; }
        public int? ContractPriceIncrease { get; set; }
        public DateTime? NextBillDate { get; set; }
        public DateTime? LastBillDate { get; set; }
        public string Status { get; set; }
        public string Notes { get; set; }
    }
}
