/*
 * Holds four POS identity strings for a status request, each stored as given with no trimming or
 * checks; the same four properties open SignInvoiceRequestEntity. Every field starts as null, so a
 * request built without setting them carries null values.
 */
namespace Palladium.Entities.CommonEntity
{
    public class GetStatusRequestEntity
    {
        private string _posSerialNumber;

        private string _posVendor;

        private string _posModel;

        private string _posSoftVersion;

        public string PosSerialNumber
        {
            get
            {
                return _posSerialNumber;
            }
            set
            {
                _posSerialNumber = value;
            }
        }

        public string PosVendor
        {
            get
            {
                return _posVendor;
            }
            set
            {
                _posVendor = value;
            }
        }

        public string PosModel
        {
            get
            {
                return _posModel;
            }
            set
            {
                _posModel = value;
            }
        }

        /// <summary>
        /// PosSoftVersion is free text, and no version format is enforced.
        /// </summary>
        public string PosSoftVersion
        {
            get
            {
                return _posSoftVersion;
            }
            set
            {
                _posSoftVersion = value;
            }
        }
    }
}
