/*
 * Row of order line details for a grid in which only blnSelected raises a change notice. Ticking a
 * row is announced, but later edits to quantities or other fields are not.
 */
using System;

namespace Palladium.Entities
{
    public class ConvertSalesOrderDTDetails : BaseEntity
    {
        #region Private Variables
        private Boolean _selected;
        #endregion

        #region Public Property
        public string strOrdDocID { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strPartNumber { get; set; }
        public string strPartDesc { get; set; }
        public string strLocation { get; set; }
        public string strUnit { get; set; }
        /// <summary>
        /// decQty, decQtyRemaining and decInvoiceQty are independent values; nothing here keeps
        /// decInvoiceQty at or below decQtyRemaining.
        /// </summary>
        public decimal decQty { get; set; }
        public decimal decQtyRemaining { get; set; }
        public decimal decInvoiceQty { get; set; }
        public Boolean blnSelected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                OnPropertyChanged("blnSelected");
            }
        }
        public int intLineNo { get; set; }
        #endregion
    }
}
