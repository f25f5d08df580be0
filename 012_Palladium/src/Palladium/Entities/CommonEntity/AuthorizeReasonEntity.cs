namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// Authorisation reason row. It matches the filter criteria fields, but with a non-nullable ID
    /// and inactive flag.
    /// </summary>
    public class AuthorizeReasonEntity
    {
        #region Constants
        #endregion

        #region Constructors and Destructor
        #endregion

        #region Properties
        /// <summary>
        /// Gets Sets the long lngID;
        /// </summary>
        public long lngID { get; set; }

        /// <summary>
        /// Gets Sets the string strAuthReasonCode;
        /// </summary>
        public string strAuthReasonCode { get; set; }

        /// <summary>
        /// Gets Sets the string strAuthReasonDesc;
        /// </summary>
        public string strAuthReasonDesc { get; set; }

        /// <summary>
        /// Gets Sets the bool bitInactive;
        /// </summary>
        public bool bitInactive { get; set; }
        #endregion
    }
}
