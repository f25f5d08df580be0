/*
 * Holds one sales document row: customer, date, number, totals, currency, terms, delivery cost,
 * approval and location data. Almost every value type is nullable, so a column missing from the
 * source stays null instead of becoming zero or false.
 */
using System;

namespace Palladium.Entities
{
    public class SalesDocPartialEntity : BaseEntity
    {
        private bool _isSelect;
        public SalesDocPartialEntity() { }
        public string CustomerName { get; set; }
        public string CustomerDesc { get; set; }
        public DateTime? JournalDate { get; set; }
        public string DocumentNumber { get; set; }
        public string Reference { get; set; }
        public decimal? Total { get; set; }
        public bool? IsForeign { get; set; }
        public decimal? TotalF { get; set; }
        public string Currency { get; set; }
        public string SalesName { get; set; }
        public string Term { get; set; }
        public string Department { get; set; }
        public decimal? DiscPerc { get; set; }
        public string DelMethodCode { get; set; }
        public decimal? DeliveryCost { get; set; }
        public decimal? DeliveryCostF { get; set; }
        public bool? IsApproved { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ApprovedDate { get; set; }
        public string Location { get; set; }
        public int? LocationCount { get; set; }
        public string OrdDocID { get; set; }
        public bool? IsFromSO { get; set; }
        public bool? IsExcluded { get; set; }
        /// <summary>
        /// The only non-nullable value-type property and the only one that notifies. It defaults to
        /// false and raises "IsSelected" on every set.
        /// </summary>
        public bool IsSelected { get => _isSelect; set { _isSelect = value; OnPropertyChanged("IsSelected"); } }
        public decimal? Amount { get; set; }
        public string Employee { get; set; }
        public string Comment { get; set; }
    }
}
