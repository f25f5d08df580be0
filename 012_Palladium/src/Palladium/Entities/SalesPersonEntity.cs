/*
 * Describes a salesperson with contact details, social handles, a picture, yearly sales and role
 * flags. Every member except IsSelected is a plain auto-property, and IsSelected stores into
 * _isSelected and then calls OnPropertyChanged from BaseEntity with its own name, so selection
 * changes are reported.
 */
using System;

namespace Palladium.Entities
{
    public class SalesPersonEntity : BaseEntity
    {
        bool _isSelected = false;

        public string SalesName { get; set; }

        /// <summary>
        /// Separate from SalesName; nothing here copies the old name when SalesName changes.
        /// </summary>
        public string OldSalesName { get; set; }

        public string Street1 { get; set; }

        public string Street2 { get; set; }

        public string City { get; set; }

        public string Province { get; set; }

        public string Postal { get; set; }

        public string Phone { get; set; }

        public string CellPhone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public decimal YTDSales { get; set; }

        /// <summary>
        /// Separate from YTDSales; nothing here formats YTDSales into it, so the two agree only if
        /// callers set both.
        /// </summary>
        public string YTDSalesFormatToCurrency { get; set; }

        public Boolean Inactive { get; set; }

        public DateTime Updated { get; set; }

        public DateTime Since { get; set; }

        public string Notes { get; set; }

        public Guid ID { get; set; }

        public string Country { get; set; }

        public String CountryCode { get; set; }

        public string Facebook { get; set; }

        public string LinkedIn { get; set; }

        public string Skype { get; set; }        

        public byte[] Picture { get; set; }

        public Boolean IsWorkshopTechnician { get; set; }

        public Boolean IsGrossProfit { get; set; }

        public Boolean IsPaidInvoices { get; set; }

        public Boolean IsSelected 
        {
            get { return _isSelected; }
            set 
            {
                // Notifies on every assignment, even when the value does not change.
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
    }
}
