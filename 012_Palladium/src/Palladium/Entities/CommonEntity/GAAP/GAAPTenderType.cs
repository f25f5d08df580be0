/*
 * A selectable payment type row as read from the point-of-sale export. Only IsSelected raises
 * change notification, so a bound check box updates, but changes to the export columns do not
 * reach the view.
 */
namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPTenderType:BaseEntity
    {
        #region Variable Declaration

        private bool _isSelect;

        #endregion


        #region Property Declaration

        public bool IsSelected
        {
            get
            {
                return _isSelect;
            }
            set
            {
                _isSelect = value;
                // Raised on every set, even when the value is the same.
                OnPropertyChanged("IsSelected");
            }
        }

        //StoreId
        public string NODE { get; set; }

        //PayType Details
        //[PaymentTypeType]
        public int PAYTYPETYPE { get; set; }

        //[PaymentTypeCode]
        public int PAYTYPECODE { get; set; }

        //[PaymentTypeDescription]
        public string PAYTYPEDESCRIPTION { get; set; }

        //[TypeTurnover]
        public int TYPETURNOVER { get; set; }

        #endregion
    }
}
