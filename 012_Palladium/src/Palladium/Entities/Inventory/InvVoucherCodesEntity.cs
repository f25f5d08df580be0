/*
 * Describes a voucher code with its value, retail value and part number. Only SelectedVoucherCode
 * raises OnPropertyChanged when it is set.
 */
namespace Palladium.Entities.Inventory
{
    public class InvVoucherCodesEntity : BaseEntity
    {
        private string _selectedVoucherCode;
        public string VoucherCode { get; set; }
        public string Description { get; set; }
        public string Window { get; set; }
        /// <summary>
        /// Value is a string and RetailValue is a decimal, and the class does not link the two.
        /// </summary>
        public string Value { get; set; }
        public decimal RetailValue { get; set; }
        public string PartNumber { get; set; }
        public string SelectedVoucherCode
        {
            get { return _selectedVoucherCode; }
            set { _selectedVoucherCode = value; OnPropertyChanged("SelectedVoucherCode"); }
        }
    }
}
