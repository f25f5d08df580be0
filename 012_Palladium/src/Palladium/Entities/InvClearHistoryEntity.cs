/*
 * Holds one line comparing a GL asset account with inventory: its description, account balance,
 * inventory balance and variance, all as strings. Each public property stores into a private
 * auto-property and then passes its own name to OnPropertyChanged. No setter checks whether the
 * value actually changed.
 */
namespace Palladium.Entities
{
    public class InvClearHistoryEntity : BaseEntity
    {
        #region Constructor
        public InvClearHistoryEntity()
        {
        }
        #endregion

        #region AutoGen Properties
        private string _gLAsset { get; set; }
        public string GLAsset
        {
            get { return _gLAsset; }
            set
            {

                _gLAsset = value;
                OnPropertyChanged("GLAsset");
            }
        }
        private string _desc { get; set; }

        public string Desc
        {
            get { return _desc; }
            set
            {

                _desc = value;
                OnPropertyChanged("Desc");
            }
        }

        private string _acctBal { get; set; }
        public string AcctBal
        {
            get { return _acctBal; }
            set
            {

                _acctBal = value;
                OnPropertyChanged("AcctBal");
            }
        }

        private string _invBal { get; set; }
        public string InvBal
        {
            get { return _invBal; }
            set
            {

                _invBal = value;
                OnPropertyChanged("InvBal");
            }
        }

        /// <summary>
        /// Variance is not derived from AcctBal and InvBal here and holds only what a caller
        /// assigns; as with the balances, any arithmetic requires parsing the string first.
        /// </summary>
        private string _variance { get; set; }
        public string Variance
        {
            get { return _variance; }
            set
            {

                _variance = value;
                OnPropertyChanged("Variance");
            }
        }
        #endregion
    }
}
