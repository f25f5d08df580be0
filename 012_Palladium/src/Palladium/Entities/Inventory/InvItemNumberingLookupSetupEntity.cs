/*
 * Bindable lookup row for item numbering segments: code, description, conversion text and two
 * segment identifiers. Every setter stores into its private field, then passes the property's own
 * name to the inherited OnPropertyChanged. That literal matches the property name in each case, so
 * a rename has to change both together. There is no validation, so empty or null codes are stored
 * as given.
 */
namespace Palladium.Entities.Inventory
{
    public class InvItemNumberingLookupSetupEntity : BaseEntity
    {
        private string _code;
        private string _description;
        private string _InvNumConv;
        private int _SegmentSetupId;
        private int _SegmentId;

        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
                OnPropertyChanged("Code");
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Stored as given; no conversion is performed here.
        /// </summary>
        public string InvNumConv
        {
            get
            {
                return _InvNumConv;
            }
            set
            {
                _InvNumConv = value;
                OnPropertyChanged("InvNumConv");
            }
        }

        /// <summary>
        /// SegmentSetupId and SegmentId are set independently; neither setter changes the other.
        /// </summary>
        public int SegmentSetupId
        {
            get
            {
                return _SegmentSetupId;
            }
            set
            {
                _SegmentSetupId = value;
                OnPropertyChanged("SegmentSetupId");
            }
        }

        public int SegmentId
        {
            get
            {
                return _SegmentId;
            }
            set
            {
                _SegmentId = value;
                OnPropertyChanged("SegmentId");
            }
        }
    }

   
}
