/*
 * Holds one pick ticket row: document and ticket IDs, dates, customer, location, department, item
 * counts, decimal quantities and status. Only IsSelected notifies when set.
 */
using System;

namespace Palladium.Entities
{
    public class PickTicketsPartialEntity : BaseEntity
    {
        private bool _isSelect;
        /// <summary>
        /// Raises "IsSelected" on each set, so a bound selection control sees the change. The other
        /// properties are plain.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelect; }
            set { _isSelect = value; OnPropertyChanged("IsSelected"); }
        }
        public string DocumentNumber { get; set; }
        public string PickTicketID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string UserName { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string Reference { get; set; }
        public string Location { get; set; }
        public string Department { get; set; }
        /// <summary>
        /// The item counts are integers, while the quantities below are decimals, so fractional
        /// quantities are kept only in the decimal fields.
        /// </summary>
        public int TotalItems { get; set; }
        public int ItemsRemain { get; set; }
        public string PickStatus { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityPicked { get; set; }
        public decimal QuantityRemain { get; set; }
        public bool IsPicked { get; set; }
        public string OrderDocID { get; set; }
    }
}
