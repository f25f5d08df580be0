/*
 * Holds five flags that choose which open items, values and orders are taken over in the
 * conversion. Each setter stores into a private auto-property and passes its own name to
 * OnPropertyChanged. The flags do not depend on each other, so any combination can be set.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    /// <summary>
    /// Holds which open items are taken over in the conversion.
    /// </summary>
    public class PastelConvOpenItemsEntity : BaseEntity
    {
        /// <summary>
        /// Nothing is set here, so all five flags start as false, and that default already passes
        /// validation.
        /// </summary>
        public PastelConvOpenItemsEntity()
        {

        }
        #region OpenItemCust
        private bool _openItemCust { get; set; }
        /// <summary>
        /// Required on a non-nullable bool always passes, because false is a value. Leaving the box
        /// unticked never raises this message.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Open Item Customer")]
        public bool OpenItemCust
        {
            get
            {
                return _openItemCust;
            }
            set
            {
                // The value is stored before the notification and with no comparison, so setting
                // false to false still notifies.
                _openItemCust = value;
                OnPropertyChanged("OpenItemCust");
            }
        }
        #endregion
        #region OpenItemVend
        private bool _openItemVend { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Open Item Vendor")]
        public bool OpenItemVend
        {
            get
            {
                return _openItemVend;
            }
            set
            {
                _openItemVend = value;
                OnPropertyChanged("OpenItemVend");
            }
        }
        #endregion
        #region InvValues
        private bool _invValues { get; set; }
        /// <summary>
        /// InvValues carries the same attribute as the other four flags. A validation run therefore
        /// returns no message for any of the five, whatever their values.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Inv Values")]
        public bool InvValues
        {
            get
            {
                return _invValues;
            }
            set
            {
                _invValues = value;
                OnPropertyChanged("InvValues");
            }
        }
        #endregion
        #region OpenSO
        private bool _openSO { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Open SO")]
        public bool OpenSO
        {
            get
            {
                return _openSO;
            }
            set
            {
                _openSO = value;
                OnPropertyChanged("OpenSO");
            }
        }
        #endregion
        #region OpenPO
        private bool _openPO { get; set; }
        /// <summary>
        /// OpenPO and OpenSO are stored apart. Setting one leaves the other as it was.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Open PO")]
        public bool OpenPO
        {
            get
            {
                return _openPO;
            }
            set
            {
                _openPO = value;
                OnPropertyChanged("OpenPO");
            }
        }
        #endregion
    }
}
