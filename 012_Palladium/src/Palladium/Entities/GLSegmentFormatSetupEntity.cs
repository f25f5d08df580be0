/*
 * Holds a GL account segment layout twice over in one object. The first set is Pascal-case
 * properties over private fields: GLAccountSegment, Account, Amount, Department, ten
 * Name/Format/Length groups and IsUsed. Their setters store the value and then call
 * OnPropertyChanged with the property's own name. The second set repeats GLSegmentEntity's
 * str/int/bit members as plain auto-properties, with nullable numbers and no notification. The two
 * sets share no storage, so writing one leaves the other unchanged and any code that moves values
 * between them has to copy each field itself.
 */
namespace Palladium.Entities
{
    public class GLSegmentFormatSetupEntity: BaseEntity
    {
        /// <summary>
        /// Backing fields for the notifying properties only. The int and decimal fields start at 0
        /// and the strings at null, and nothing links them to the auto-properties further down.
        /// </summary>
        private string _gLAccountSegment;
        private string _Account;
        private decimal _Amount;
        private int _Department;
        private string _seg1Name;
        private int _seg1Format;
        private int _seg1Length;
        private string _seg2Name;
        private int _seg2Format;
        private int _seg2Length;
        private string _seg3Name;
        private int _seg3Format;
        private int _seg3Length;
        private string _seg4Name;
        private int _seg4Format;
        private int _seg4Length;
        private string _seg5Name;
        private int _seg5Format;
        private int _seg5Length;
        private string _seg6Name;
        private int _seg6Format;
        private int _seg6Length;
        private string _seg7Name;
        private int _seg7Format;
        private int _seg7Length;
        private string _seg8Name;
        private int _seg8Format;
        private int _seg8Length;
        private string _seg9Name;
        private int _seg9Format;
        private int _seg9Length;
        private string _seg10Name;
        private int _seg10Format;
        private int _seg10Length;
        private bool _isUsed;

        public GLSegmentFormatSetupEntity()
        {
        }

        /// <summary>
        /// Each setter here assigns the value and then notifies with a fixed name string, with no
        /// equality check, so assigning the current value still raises a notification. Renaming a
        /// property means renaming that string too.
        /// </summary>
        public string GLAccountSegment
        {
            get { return _gLAccountSegment; }
            set { _gLAccountSegment = value; OnPropertyChanged("GLAccountSegment"); }
        }

        public string Account
        {
            get { return _Account; }
            set { _Account = value; OnPropertyChanged("Account"); }
        }

        /// <summary>
        /// A non-nullable decimal, so it reads 0 until set. The auto-property set below has no
        /// counterpart for Amount, Account or Department.
        /// </summary>
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; OnPropertyChanged("Amount"); }
        }
        public int Department
        {
            get { return _Department; }
            set { _Department = value; OnPropertyChanged("Department"); }
        }


        /// <summary>
        /// Seg1Name, Seg1Format and Seg1Length start the ten notifying groups. Unlike the str/int
        /// set, these groups have no per-group segment value such as intSegment1.
        /// </summary>
        public string Seg1Name
        {
            get { return _seg1Name; }
            set { _seg1Name = value; OnPropertyChanged("Seg1Name"); }
        }
        /// <summary>
        /// A plain int, so an unset format reads as 0 and it cannot hold the null that
        /// intSeg1Format allows. Copying from that property needs a chosen value for null.
        /// </summary>
        public int Seg1Format
        {
            get { return _seg1Format; }
            set { _seg1Format = value; OnPropertyChanged("Seg1Format"); }
        }
        public int Seg1Length
        {
            get { return _seg1Length; }
            set { _seg1Length = value; OnPropertyChanged("Seg1Length"); }
        }

        public string Seg2Name
        {
            get { return _seg2Name; }
            set { _seg2Name = value; OnPropertyChanged("Seg2Name"); }
        }

        public int Seg2Format
        {
            get { return _seg2Format; }
            set { _seg2Format = value; OnPropertyChanged("Seg2Format"); }
        }

        public int Seg2Length
        {
            get { return _seg2Length; }
            set { _seg2Length = value; OnPropertyChanged("Seg2Length"); }
        }

        public string Seg3Name
        {
            get { return _seg3Name; }
            set { _seg3Name = value; OnPropertyChanged("Seg3Name"); }
        }
        public int Seg3Format
        {
            get { return _seg3Format; }
            set { _seg3Format = value; OnPropertyChanged("Seg3Format"); }
        }
        public int Seg3Length
        {
            get { return _seg3Length; }
            set { _seg3Length = value; OnPropertyChanged("Seg3Length"); }
        }

        public string Seg4Name
        {
            get { return _seg4Name; }
            set { _seg4Name = value; OnPropertyChanged("Seg4Name"); }
        }
        public int Seg4Format
        {
            get { return _seg4Format; }
            set { _seg4Format = value; OnPropertyChanged("Seg4Format"); }
        }

        public int Seg4Length
        {
            get { return _seg4Length; }
            set { _seg4Length = value; OnPropertyChanged("Seg4Length"); }
        }


        public string Seg5Name
        {
            get { return _seg5Name; }
            set { _seg5Name = value; OnPropertyChanged("Seg5Name"); }
        }
        public int Seg5Format
        {
            get { return _seg5Format; }
            set { _seg5Format = value; OnPropertyChanged("Seg5Format"); }
        }
        public int Seg5Length
        {
            get { return _seg5Length; }
            set { _seg5Length = value; OnPropertyChanged("Seg5Length"); }
        }

        public string Seg6Name
        {
            get { return _seg6Name; }
            set { _seg6Name = value; OnPropertyChanged("Seg6Name"); }
        }
        public int Seg6Format
        {
            get { return _seg6Format; }
            set { _seg6Format = value; OnPropertyChanged("Seg6Format"); }
        }
        public int Seg6Length
        {
            get { return _seg6Length; }
            set { _seg6Length = value; OnPropertyChanged("Seg6Length"); }
        }

        public string Seg7Name
        {
            get { return _seg7Name; }
            set { _seg7Name = value; OnPropertyChanged("Seg7Name"); }
        }
        public int Seg7Format
        {
            get { return _seg7Format; }
            set { _seg7Format = value; OnPropertyChanged("Seg7Format"); }
        }
        public int Seg7Length
        {
            get { return _seg7Length; }
            set { _seg7Length = value; OnPropertyChanged("Seg7Length"); }
        }

        public string Seg8Name
        {
            get { return _seg8Name; }
            set { _seg8Name = value; OnPropertyChanged("Seg8Name"); }
        }
        public int Seg8Format
        {
            get { return _seg8Format; }
            set { _seg8Format = value; OnPropertyChanged("Seg8Format"); }
        }
        public int Seg8Length
        {
            get { return _seg8Length; }
            set { _seg8Length = value; OnPropertyChanged("Seg8Length"); }
        }

        public string Seg9Name
        {
            get { return _seg9Name; }
            set { _seg9Name = value; OnPropertyChanged("Seg9Name"); }
        }
        public int Seg9Format
        {
            get { return _seg9Format; }
            set { _seg9Format = value; OnPropertyChanged("Seg9Format"); }
        }
        public int Seg9Length
        {
            get { return _seg9Length; }
            set { _seg9Length = value; OnPropertyChanged("Seg9Length"); }
        }

        public string Seg10Name
        {
            get { return _seg10Name; }
            set { _seg10Name = value; OnPropertyChanged("Seg10Name"); }
        }
        public int Seg10Format
        {
            get { return _seg10Format; }
            set { _seg10Format = value; OnPropertyChanged("Seg10Format"); }
        }
        public int Seg10Length
        {
            get { return _seg10Length; }
            set { _seg10Length = value; OnPropertyChanged("Seg10Length"); }
        }

        /// <summary>
        /// A non-nullable counterpart of bitIsUsed, so false here may mean either false or never
        /// set.
        /// </summary>
        public bool IsUsed
        {
            get { return _isUsed; }
            set { _isUsed = value; OnPropertyChanged("IsUsed"); }
        }
        /// <summary>
        /// From here down the members mirror GLSegmentEntity by name but carry no DataMember
        /// attributes and never call OnPropertyChanged, so listeners are not told when these
        /// change.
        /// </summary>
        public string strGLAccountSegment { get; set; }
        public string strDesc { get; set; }
        /// <summary>
        /// intSegment1 to intSegment10 have no notifying counterpart, so the segment values exist
        /// only in this set.
        /// </summary>
        public int? intSegment1 { get; set; }
        public string strSeg1Name { get; set; }
        public int? intSeg1Format { get; set; }
        public int? intSeg1Length { get; set; }
        public int? intSegment2 { get; set; }
        public string strSeg2Name { get; set; }
        public int? intSeg2Format { get; set; }
        public int? intSeg2Length { get; set; }
        public int? intSegment3 { get; set; }
        public string strSeg3Name { get; set; }
        public int? intSeg3Format { get; set; }
        public int? intSeg3Length { get; set; }
        public int? intSegment4 { get; set; }
        public string strSeg4Name { get; set; }
        public int? intSeg4Format { get; set; }
        public int? intSeg4Length { get; set; }
        public int? intSegment5 { get; set; }
        public string strSeg5Name { get; set; }
        public int? intSeg5Format { get; set; }
        public int? intSeg5Length { get; set; }
        public int? intSegment6 { get; set; }
        public string strSeg6Name { get; set; }
        public int? intSeg6Format { get; set; }
        public int? intSeg6Length { get; set; }
        public int? intSegment7 { get; set; }
        public string strSeg7Name { get; set; }
        public int? intSeg7Format { get; set; }
        public int? intSeg7Length { get; set; }
        public int? intSegment8 { get; set; }
        public string strSeg8Name { get; set; }
        public int? intSeg8Format { get; set; }
        public int? intSeg8Length { get; set; }
        public int? intSegment9 { get; set; }
        public string strSeg9Name { get; set; }
        public int? intSeg9Format { get; set; }
        public int? intSeg9Length { get; set; }
        public int? intSegment10 { get; set; }
        public string strSeg10Name { get; set; }
        public int? intSeg10Format { get; set; }
        public int? intSeg10Length { get; set; }

        /// <summary>
        /// Nullable, unlike IsUsed. A null here has no direct value in IsUsed, so a copy between
        /// the two must decide what null becomes.
        /// </summary>
        public bool? bitIsUsed { get; set; }
    }
}
