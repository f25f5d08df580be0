/*
 * Holds SMS settings as a bindable entity: user, password, sender, provider, country telephone
 * code, a receive ID, a disable flag with a separate inverse flag, and three provider check flags.
 * Each public property wraps a backing member. On every assignment it stores the value and then
 * passes its own name to OnPropertyChanged from BaseEntity, even when the value has not changed.
 * No property validates its value or derives another property.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class SMSControlEntity : BaseEntity
    {
        public SMSControlEntity()
        {
        }

        /// <summary>
        /// Private auto-property used as the backing store; writing it directly skips the
        /// OnPropertyChanged call that SMSUser makes.
        /// </summary>
        private string _SMSUser { get; set; }

        public string SMSUser
        {
            get { return _SMSUser; }
            set
            {
                _SMSUser = value;
                OnPropertyChanged("SMSUser");
            }
        }

        private string _SMSPwd { get; set; }

        public string SMSPwd
        {
            get { return _SMSPwd; }
            set
            {
                _SMSPwd = value;
                OnPropertyChanged("SMSPwd");
            }
        }

        /// <summary>
        /// InverseDisableSMS is stored separately, and setting DisableSMS does not update it, so
        /// keeping the two opposite is left to whoever assigns them.
        /// </summary>
        private bool _DisableSMS { get; set; }

        public bool DisableSMS
        {
            get { return _DisableSMS; }
            set
            {
                _DisableSMS = value;
                OnPropertyChanged("DisableSMS");
            }
        }

        private long _ReceiveID { get; set; }

        public long ReceiveID
        {
            get { return _ReceiveID; }
            set
            {
                _ReceiveID = value;
                OnPropertyChanged("ReceiveID");
            }
        }

        private string _Provider { get; set; }

        public string Provider
        {
            get { return _Provider; }
            set
            {
                _Provider = value;
                OnPropertyChanged("Provider");
            }
        }

        private string _Sender { get; set; }

        public string Sender
        {
            get { return _Sender; }
            set
            {
                _Sender = value;
                OnPropertyChanged("Sender");
            }
        }

        /// <summary>
        /// Kept as a string, so a leading zero or plus sign stays exactly as entered.
        /// </summary>
        private string _countryTelCode { get; set; }

        public string CountryTelCode
        {
            get { return _countryTelCode; }
            set
            {
                _countryTelCode = value;
                OnPropertyChanged("CountryTelCode");
            }
        }
        private bool _InverseDisableSMS { get; set; }

        public bool InverseDisableSMS
        {
            get { return _InverseDisableSMS; }
            set
            {
                _InverseDisableSMS = value;
                OnPropertyChanged("InverseDisableSMS");
            }
        }

        /// <summary>
        /// The backing members for the three provider flags are public, so outside code can write
        /// them without the OnPropertyChanged call the matching wrapper makes.
        /// </summary>
        public bool _IsProviderNoneChecked { get; set; }
        /// <summary>
        /// Each provider flag is independent: setting one to true does not clear the other two.
        /// </summary>
        public bool IsProviderNoneChecked
        {
            get { return _IsProviderNoneChecked; }
            set
            {
                _IsProviderNoneChecked = value;
                OnPropertyChanged("IsProviderNoneChecked");
            }
        }

        public bool _IsProviderPalOldChecked { get; set; }
        public bool IsProviderPalOldChecked
        {
            get { return _IsProviderPalOldChecked; }
            set
            {
                _IsProviderPalOldChecked = value;
                OnPropertyChanged("IsProviderPalOldChecked");
            }
        }

        public bool _IsProviderPalNewChecked { get; set; }
        public bool IsProviderPalNewChecked
        {
            get { return _IsProviderPalNewChecked; }
            set
            {
                _IsProviderPalNewChecked = value;
                OnPropertyChanged("IsProviderPalNewChecked");
            }
        }
    }
}
