/*
 * A list row holding an account number and a comment, inheriting BaseEntity. Both properties store
 * and return private fields as given, with no validation and no change notification.
 */
namespace Palladium.Entities.ControlPanel
{
    public class UnallocatedAccListEntity : BaseEntity
    {
        private string _accNumber;
        private string _comment;

        #region Constants

        #endregion

        #region Constructors and Destructor

        #endregion

        #region Properties

        /// <summary>
        /// Gets Sets the AccNumber
        /// </summary>
        public string AccNumber
        {
            get { return _accNumber; }
            set { _accNumber = value; }
        }

        /// <summary>
        /// Gets Sets the Comment
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        #endregion
    }
}
