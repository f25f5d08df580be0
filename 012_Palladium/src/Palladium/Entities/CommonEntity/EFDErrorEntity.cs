/*
 * Holds an error code and its description as two plain strings with no validation; the same pair
 * also appears on the status and sign-invoice response classes.
 */
namespace Palladium.Entities.CommonEntity
{
    public class EFDErrorEntity
    {
        private string _errorCode;

        private string _description;

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public string ErrorCode
        {
            get
            {
                return _errorCode;
            }
            set
            {
                _errorCode = value;
            }
        }
    }
}
