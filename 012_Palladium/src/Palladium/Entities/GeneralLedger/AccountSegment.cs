/*
 * Pairs a segment code with an int-typed SegmentName; each setter stores its value and then calls
 * OnPropertyChanged with the property's name.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class AccountSegment : BaseEntity
    {
        private int m_SegmentName;
        public int SegmentName
        {
            get { return m_SegmentName; }
            set { m_SegmentName = value; OnPropertyChanged("SegmentName"); }
        }

        private string m_SegmentCode;
        public string SegmentCode
        {
            get { return m_SegmentCode; }
            set { m_SegmentCode = value; OnPropertyChanged("SegmentCode"); }
        }
    }
}
