/*
 * Carries the header of a contract bill: customer and dates, totals in two sets of amounts with
 * formatted strings, discount, price-increase settings, processing counters and one
 * ContractBillDTEntity line. Every member is a plain auto-property, so none calls the inherited
 * OnPropertyChanged, and no value is derived from another inside this class.
 */
using System;

namespace Palladium.Entities
{
    public class ContractBillEntity : BaseEntity
    {
        public string ContDocID { get; set; }
        public DateTime? SystemDate { get; set; }
        public DateTime? JournalDate { get; set; }
        public string UserName { get; set; }
        public string CustAccount { get; set; }
        public string CustName { get; set; }
        public string ContractTo { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// SubTotal is a non-nullable decimal, while Total and VAT are nullable. An unset Total
        /// therefore reads as null, but an unset SubTotal reads as 0.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal? Total { get; set; }
        public string Notes { get; set; }
        public string OrdDocID { get; set; }
        public bool Printed { get; set; }
        public bool Emailed { get; set; }
        public string SalesName { get; set; }
        public string AddInfo { get; set; }
        public string Currency { get; set; }
        public string Term { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public DateTime? Field13 { get; set; }
        public DateTime? Field14 { get; set; }
        /// <summary>
        /// The formatted strings are stored separately from their numbers. Changing SubTotal,
        /// Total, VAT, DiscAmt or DeliveryCost leaves SubFormated, TotFormatted, VATFormatted,
        /// DiscFormatted and DeliveryCostFormatted as they were.
        /// </summary>
        public string SubFormated { get; set; }
        public string TotFormatted { get; set; }
        public string VATFormatted { get; set; }
        public decimal DiscPerc { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DiscAmtF { get; set; }
        public string DiscFormatted { get; set; }
        public string PaidBy { get; set; }
        public string DelMethodCode { get; set; }
        public string ContBillType { get; set; }
        public bool AllowAnnualIncrease { get; set; }
        public int? ContractPriceIncrease { get; set; }
        public DateTime? IncreaseStartDate { get; set; }
        public bool Inactive { get; set; }
        public string ShipTo { get; set; }
        public decimal? VAT { get; set; }
        public bool IsForeign { get; set; }
        public DateTime? LastProcessDate { get; set; }
        public decimal Exchange { get; set; }
        public decimal SubF { get; set; }
        public decimal VATF { get; set; }
        public decimal TotalF { get; set; }
        /// <summary>
        /// TotalProcessCount and RevisionNumber are nullable ints, where null means no value was
        /// set, which is distinct from 0.
        /// </summary>
        public int? TotalProcessCount { get; set; }
        public int? RevisionNumber { get; set; }
        /// <summary>
        /// Holds a single line entity, not a collection, so one header instance references at most
        /// one ContractBillDTEntity.
        /// </summary>
        public ContractBillDTEntity ContractBillDTEntity { get; set; }
        public string Status { get; set; }
        public decimal DeliveryCost { get; set; }
        public decimal DeliveryCostForeign { get; set; }
        public string DeliveryCostFormatted { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolWeight { get; set; }
        public string Department { get; set; }

    }
}
