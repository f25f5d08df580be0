/*
 * Carries a user, customer number, child list and database name for a vendor lookup; InActive is
 * the only member whose setter calls OnPropertyChanged.
 */
namespace Palladium.Entities.CommonEntity
{
    public class GetVendorDataSetEntity : BaseEntity
    {
        public string UserName { get; set; } = null;
        public string CustomerNumber { get; set; } = null;
        public string Childrens { get; set; } = null;
        public string CustNameInDB { get; set; } = null;
        private bool _inActive = false;
        public bool InActive
        {
            get { return _inActive; }
            set
            {
                _inActive = value;
                // The name is passed as a string literal, so renaming the property needs this text
                // changed to match.
                OnPropertyChanged("InActive");
            }
        }

        public bool BPToolsMode { get; set; }
    }
}
