/*
 * Customer row for a picker grid in which IsInActive and IsRowSelected raise change notices. The
 * rest are plain properties with no notices.
 */
namespace Palladium.Entities
{
    public class CustomerPickEntity : BaseEntity
    {
        public CustomerPickEntity()
        {
        }

        public string CustName { get; set; }
        public string CustDesc { get; set; }
        public string City { get; set; }
        public string Phone { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        /// <summary>
        /// BalDueF is a decimal and BalDue a string; nothing here derives one from the other or
        /// applies CurrSymbol.
        /// </summary>
        public decimal BalDueF { get; set; }
        public decimal ConditionalBalDue { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// _isInActive is public, so assigning it directly changes the value without the
        /// OnPropertyChanged call that the IsInActive setter makes.
        /// </summary>
        public bool _isInActive;
        public bool IsInActive
        {
            get
            {
                return _isInActive;
            }
            set
            {
                _isInActive = value;
                OnPropertyChanged("IsInActive");
            }
        }

        public string CurrSymbol { get; set; }
        public string BalDue { get; set; }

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
    }
}
