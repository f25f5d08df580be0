/*
 * Represents one invoice or order row for a selectable list. The data properties are plain, and
 * IsRowSelected starts false and raises change notification so a bound selection control stays in
 * step.
 */
using System;

namespace Palladium.Entities
{
   public class InvoiceOrderDetailsEntity : BaseEntity
    {
        public string InvDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string UserName { get; set; }
        public string CustName { get; set; }
        public string Reference { get; set; }
        public decimal Total { get; set; }
        private bool _isRowSelected = false;
        public bool IsRowSelected
        {
            get
            {
                return _isRowSelected;
            }
            set
            {
                _isRowSelected = value;
                // Only this property notifies. Changes to the other properties are not announced
                // to bindings.
                base.OnPropertyChanged("IsRowSelected");
            }
        }
        public string CustNumber { get; set; }
        public string Location { get; set; }
        public int Items { get; set; }
        public string DeliveryMethod { get; set; }
        public string Status { get; set; }
    }
}
