using System;

namespace Palladium.Entities.PartialEntities
{
    /// <summary>
    /// Purchase document row for selection lists; IsSelected sends change notices for checkbox
    /// binding.
    /// </summary>
    public class PurchasesDocPartialEntity : BaseEntity
    {
        /// <summary>
        /// Backing field for IsSelected; setting the field directly skips the notice.
        /// </summary>
        private bool _IsSelect;
        public PurchasesDocPartialEntity() { }

        public bool IsSelected
        {
            get
            {
                return this._IsSelect;
            }
            set
            {
                this._IsSelect = value;
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Vendor Name Property.
        /// </summary>
        public string VendName { get; set; }

        /// <summary>
        /// Vendor Description.
        /// </summary>
        public string VendDesc { get; set; }

        /// <summary>
        /// Journal Date Property.
        /// </summary>
        public DateTime JournalDate {get;set;}

        /// <summary>
        /// Document ID Property.
        /// </summary>
        public string OrdPDocID { get; set; }

        /// <summary>
        /// Reference Property.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Total Property.
        /// </summary>
        public decimal Total { get; set; }

        /// <summary>
        /// Total Formatted Property.
        /// </summary>
        public string TotalFormatted { get; set; }

        /// <summary>
        /// Is the listed journal that is being worked on a foreign currency?
        /// </summary>
        public bool IsForeign { get; set; }

        /// <summary>
        /// Total in Purchased Currency Property.
        /// </summary>
        public decimal TotalF { get; set; }

        /// <summary>
        /// Total in Purchased Currency Formatted Property.
        /// </summary>
        public string TotalFFormatted { get; set; }

        /// <summary>
        /// Currency Property.
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// Location Property.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Department Property.
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// Discount Percentage Property.
        /// </summary>
        public decimal DiscPerc { get; set; }

        /// <summary>
        /// Vendor Invoice No Property.
        /// </summary>
        public string VendInvNo { get; set; }

        /// <summary>
        /// Int, not bool, so it can hold more than two values.
        /// </summary>
        public int Exclude { get; set; }
    }
}
