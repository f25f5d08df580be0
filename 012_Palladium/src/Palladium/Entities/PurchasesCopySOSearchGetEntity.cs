/*
 * Holds one line returned by a copy-sales-order search in purchases: document, part, quantities,
 * prices and tax, dates, and vendor details. IsSelected is the only member that calls
 * OnPropertyChanged, and UserData attaches the line's serial numbers as a list.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class PurchasesCopySOSearchGetEntity : BaseEntity
    {
        public string CustDesc { get; set; }
        public DateTime JournalDate { get; set; }
        public string InvOrdDocID { get; set; }
        public string PartNumber { get; set; }
        /// <summary>
        /// SumAvail and Qty are separate decimals, and nothing here limits Qty to SumAvail.
        /// </summary>
        public decimal SumAvail { get; set; }
        public decimal Qty { get; set; }
        public decimal PriceEaExc { get; set; }
        public string TaxCode { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal LineTotInc { get; set; }
        public int LineNo { get; set; }
        public string PartDesc { get; set; }
        public int BookmarkType { get; set; }
        public int SerialID { get; set; }
        public string ShipTo { get; set; }
        public string ProjectNumber { get; set; }
        public string Reference { get; set; }
        public decimal PriceEaInc { get; set; }
        public decimal LineDiscPerc { get; set; }
        public DateTime RequiredDate { get; set; }
        public string Location { get; set; }

        /// <summary>
        /// A private auto-property used as IsSelected's store; assigning it directly skips the
        /// notification the public setter raises.
        /// </summary>
        private bool _isSelected { get; set; }
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        /// <summary>
        /// UserData has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; } 
        public string ExtendedDescription { get; set; }
        public string Unit { get; set; }
        public string OrdPDocID { get; set; }
        public string VendName { get; set; }
        public string Currency { get; set; }
        public bool Preferred { get; set; }
    }
}
