/*
 * Describes one GL segment setup entry in two forms kept side by side. The Pascal-case members
 * from SegmentSetupId through GroupCode store into private auto-properties and report each change
 * through OnPropertyChanged. The str/int/bit members after the existing comment are plain
 * auto-properties with no notification. Each set holds its own values, so writing one never
 * updates the other.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    /// <summary>
    /// Business Entity for GL segment setup
    /// </summary>
    public class GLSegmentSetupEntity : BaseEntity
    {

        #region Contructors
        public GLSegmentSetupEntity()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// A private auto-property rather than a field. It only stores the value; the public
        /// SegmentSetupId setter is what adds the notification.
        /// </summary>
        private int _segmentSetupId { get; set; }
        public int SegmentSetupId
        {
            get { return _segmentSetupId; }
            set { _segmentSetupId = value; OnPropertyChanged("SegmentSetupId"); }
        }

        private int _segmentId { get; set; }
        public int SegmentId
        {
            get { return _segmentId; }
            set { _segmentId = value; OnPropertyChanged("SegmentId"); }
        }

        private string _code { get; set; }
        public string Code
        {
            get { return _code; }
            set { _code = value; OnPropertyChanged("Code"); }
        }

        private string _description { get; set; }
        public string Description
        {
            get { return _description; }
            set { _description = value; OnPropertyChanged("Description"); }
        }

        private bool? _isPrimary { get; set; }
        public bool? IsPrimary
        {
            get { return _isPrimary; }
            set { _isPrimary = value; OnPropertyChanged("IsPrimary"); }
        }

        private int? _accType { get; set; }
        public int? AccType
        {
            get { return _accType; }
            set { _accType = value; OnPropertyChanged("AccType"); }
        }

        private int? _accClass { get; set; }
        public int? AccClass
        {
            get { return _accClass; }
            set { _accClass = value; OnPropertyChanged("AccClass"); }
        }

        private int? _groupCode { get; set; }
        public int? GroupCode
        {
            get { return _groupCode; }
            set { _groupCode = value; OnPropertyChanged("GroupCode"); }
        }
        /// <summary>
        /// classEdit, AccountClass, AccountGroup and the two lists are plain auto-properties, so
        /// unlike the members above they raise no change notification. The lists stay null until
        /// assigned.
        /// </summary>
        public bool classEdit { get; set; }
        public string AccountClass { get; set; }
        public string AccountGroup { get; set; }
        public List<string> AccountClasses { get; set; }
        public List<string> AccountGroups { get; set; }



        // same entity was used in Stored procedure with different variables
        public int? intSegmentSetupId { get; set; }
        /// <summary>
        /// intSegmentId is nullable while SegmentId is a plain int, so copying across needs a value
        /// for null. The same holds for intSegmentSetupId and SegmentSetupId.
        /// </summary>
        public int? intSegmentId { get; set; }
        public string strCode { get; set; }
        public string strDescription { get; set; }
        public bool? bitIsPrimary { get; set; }
        public List<string> strAccountClasses { get; set; }
        public string strAccountClass { get; set; }
        public List<string> strAccountGroups { get; set; }
        public string strAccountGroup { get; set; }
        public int? intAccType { get; set; }
        public int? intAccClass { get; set; }
        public int? intGroupCode { get; set; }
        public bool bitClassEdit { get; set; }
        /// <summary>
        /// Has no Pascal-case counterpart, unlike bitClassEdit, which matches classEdit. Both are
        /// plain bools that start false.
        /// </summary>
        public bool bitEdit { get; set; }
        #endregion
    }
}
