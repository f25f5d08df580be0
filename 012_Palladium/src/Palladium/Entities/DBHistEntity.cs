/*
 * Carries one record of three timestamps plus user, machine and product identifiers. Each value is
 * wrapped in a public property whose setter stores the value and then calls OnPropertyChanged with
 * the property's name. All three timestamps are non-nullable, so an unassigned one reads as
 * DateTime.MinValue. Nothing here links Local, Server and Session; each is set on its own.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// DBHistEntity entity class.
    /// </summary>
    public partial class DBHistEntity : BaseEntity
    {
       /// <summary>
       ///  DBHistEntity entity constructor.
       /// </summary>
        public DBHistEntity()
        { }

        #region [ Local ]

        /// <summary>
        /// Local, Server and Session are DateTime values with no conversion between them. DateTime
        /// comparison ignores Kind, so comparing Local with Server compares raw ticks whatever Kind
        /// each carries.
        /// </summary>
        private DateTime _local { get; set; }
        /// <summary>
        /// Gets or sets Local value.
        /// </summary>
        public DateTime Local
        {
            get
            {
                return _local;
            }
            set
            {

                // The value is stored before the notification, so handlers read the new value.
                // Assigning the same value again still notifies.
                _local = value;
                OnPropertyChanged("Local");
            }
        }

        #endregion
        #region [ Server ]

        private DateTime _server { get; set; }
        /// <summary>
        /// Gets or sets Server value.
        /// </summary>
        public DateTime Server
        {
            get
            {
                return _server;
            }
            set
            {

                _server = value;
                OnPropertyChanged("Server");
            }
        }

        #endregion
        #region [ Session ]

        private DateTime _session { get; set; }
        /// <summary>
        /// Gets or sets Session value.
        /// </summary>
        public DateTime Session
        {
            get
            {
                return _session;
            }
            set
            {

                _session = value;
                OnPropertyChanged("Session");
            }
        }

        #endregion
        #region [ UserName ]

        /// <summary>
        /// UserName, MachineName and ProdID are null until set. Their setters accept null or empty
        /// strings without checks.
        /// </summary>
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
        #region [ MachineName ]

        private string _machineName { get; set; }
        /// <summary>
        /// Gets or sets MachineName value.
        /// </summary>
        public string MachineName
        {
            get
            {
                return _machineName;
            }
            set
            {

                _machineName = value;
                OnPropertyChanged("MachineName");
            }
        }

        #endregion
        #region [ ProdID ]

        private string _prodID { get; set; }
        /// <summary>
        /// Gets or sets ProdID value.
        /// </summary>
        public string ProdID
        {
            get
            {
                return _prodID;
            }
            set
            {

                _prodID = value;
                OnPropertyChanged("ProdID");
            }
        }

        #endregion
    }
}
