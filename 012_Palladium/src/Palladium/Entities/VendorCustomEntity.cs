/*
 * One vendor row with name, description, contact details, currency, balances, six text fields and
 * a selection flag. VendorName, VendorDescription, Currency, IsRowSelected and Email report each
 * assignment through the base class's OnPropertyChanged. Every other property is a plain
 * auto-property with no report.
 */
namespace Palladium.Entities
{
    public class VendorCustomEntity : BaseEntity
    {

        private string _vendorName;

        public string VendorName
        {
            get { return _vendorName; }
            set
            {
                _vendorName = value;
                // Reported on every assignment, even when the value is unchanged.
                base.OnPropertyChanged("VendorName");

            }
        }

        private string _vendorDescription;

        public string VendorDescription
        {
            get { return _vendorDescription; }
            set
            {
                _vendorDescription = value;
                base.OnPropertyChanged("VendorDescription");

            }
        }

        public string City { get; set; }

        public string Phone { get; set; }

        public bool InventoryVendor { get; set; }

        public string Field1 { get; set; }

        public string Field2 { get; set; }

        public string Field3 { get; set; }

        public string Field4 { get; set; }

        public string Field5 { get; set; }

        public string Field6 { get; set; }

        private string _currency;

        public string Currency
        {
            get { return _currency; }
            set
            {
                _currency = value;
                base.OnPropertyChanged("Currency");

            }
        }


        public string CurrencySymbol { get; set; }

        /// <summary>
        /// BalanceDue is a string, while ConditionalBalDue and BalanceDueF are decimals, so
        /// BalanceDue must be parsed before any arithmetic.
        /// </summary>
        public string BalanceDue { get; set; }

        public decimal ConditionalBalDue { get; set; }

        public decimal BalanceDueF { get; set; }

        public bool Inactive { get; set; }

        private bool _isRowSelected;

        public bool IsRowSelected
        {
            get { return _isRowSelected; }
            set
            {
                _isRowSelected = value;
                // Tied to no collection, so selecting this row does not clear others here.
                base.OnPropertyChanged("IsRowSelected");

            }
        }

        public string OrdRFQDocID { get; set; }

        private string _email;

        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;
                base.OnPropertyChanged("Email");

            }
        }

        public int LineNo { get; set; }

        public int VendName2 { get; set; }

    }
}
