/*
 * Customer transaction row for a grid, holding invoice and journal identifiers, amounts, currency
 * and re-rate data, discount and due dates, and a settled flag as plain properties. Status,
 * IsRowSelected, GridCheckBoxVisibility and ImageIndex each call the inherited OnPropertyChanged
 * with their name on every set, so only these four announce changes.
 */
using System;

namespace Palladium.Entities
{
    public class CustomerTransactionEntity : BaseEntity
    {
        public Int64 CustTrID { get; set; }
        public string CustName { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public string InvDocID { get; set; }
        public string InvDepNumber { get; set; }
        public string SoNumber { get; set; }
        public int TransType { get; set; }
        public decimal InvAmount { get; set; }
        public decimal InvAmountF { get; set; }
        public string Currency { get; set; }
        public Boolean IsForeign { get; set; }
        public decimal Exchange { get; set; }
        public Boolean IsDocReRated { get; set; }
        public DateTime? ReRated { get; set; }
        public decimal ReRateCumltveValue { get; set; }
        public Boolean IsSettled { get; set; }
        public decimal DiscAvail { get; set; }
        public decimal DiscAvailF { get; set; }
        /// <summary>
        /// DiscExpires and DueDate are not nullable and read as DateTime.MinValue until set, unlike
        /// ReRated and IntDate.
        /// </summary>
        public DateTime DiscExpires { get; set; }
        public DateTime DueDate { get; set; }
        public string JEDocID { get; set; }
        public string OrdDocID { get; set; }
        public DateTime? IntDate { get; set; }
        public decimal Amount { get; set; }
        public string Number { get; set; }

        /// <summary>
        /// _status is public, so writing it directly changes Status without the change notice that
        /// its setter makes.
        /// </summary>
        public string _status;
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// CustomInvAmount is nullable, so null can mark the absence of a custom amount apart from
        /// an explicit zero; it is not tied to InvAmount.
        /// </summary>
        public decimal? CustomInvAmount { get; set; }

        private bool _isRowSelected;
        public bool IsRowSelected
        {
            get
            {
                return _isRowSelected;
            }
            set
            {
                _isRowSelected = value;
                OnPropertyChanged("IsRowSelected");
            }
        }

        private bool _gridCheckBoxVisibility;
        public bool GridCheckBoxVisibility
        {
            get
            {
                return _gridCheckBoxVisibility;
            }
            set
            {
                _gridCheckBoxVisibility = value;
                OnPropertyChanged("GridCheckBoxVisibility");
            }
        }

        public string CustID { get; set; }
        public string Reference { get; set; }
        public string JournalNumber { get; set; }
        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }
            set
            {
                _imageIndex = value;
                OnPropertyChanged("ImageIndex");
            }
        }
        /// <summary>
        /// The initializer sets ImageIndex to 0 when the object is built, even though the field
        /// appears after the property. Being public, the field can also be written without a
        /// notice.
        /// </summary>
        public int _imageIndex = 0;
    }
}
