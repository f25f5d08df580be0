namespace Palladium.Entities
{
    /// <summary>
    /// DefaultLocationEntity entity class.
    /// </summary>
    public partial class DefaultLocationEntity : BaseEntity
    {
       /// <summary>
       ///  DefaultLocationEntity entity constructor.
       /// </summary>
        public DefaultLocationEntity()
        { }

        #region [ LocName ]

        /// <summary>
        /// Each property below raises change notification except Desc.
        /// </summary>
        private string _locName { get; set; }
        /// <summary>
        /// Gets or sets LocName value.
        /// </summary>
        public string LocName
        {
            get
            {
                return _locName;
            }
            set
            {

                _locName = value;
                OnPropertyChanged("LocName");
            }
        }

        #endregion
        #region [ Default ]

        private bool _default { get; set; }
        /// <summary>
        /// Gets or sets Default value.
        /// </summary>
        public bool Default
        {
            get
            {
                return _default;
            }
            set
            {

                _default = value;
                OnPropertyChanged("Default");
            }
        }

        #endregion
        #region [ InvLocCount ]

        /// <summary>
        /// InvLocCount is a plain int with no bound check here; a negative value is accepted.
        /// </summary>
        private int _invLocCount { get; set; }
        /// <summary>
        /// Gets or sets InvLocCount value.
        /// </summary>
        public int InvLocCount
        {
            get
            {
                return _invLocCount;
            }
            set
            {

                _invLocCount = value;
                OnPropertyChanged("InvLocCount");
            }
        }

        #endregion
        #region [ UserName ]

        private string _userName { get; set; }
        /// <summary>
        /// Gets or sets UserName value.
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {

                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        #endregion
        #region [ Desc ]

        private string _desc { get; set; }
        /// <summary>
        /// Gets or sets Desc value.
        /// </summary>
        public string Desc
        {
            get
            {
                return _desc;
            }
            // This setter raises no change notification, unlike the others in this class, so a
            // bound view will not see a new Desc until something else refreshes it.
            set
            {

                _desc = value;
            }
        }
        #endregion
    }
}
