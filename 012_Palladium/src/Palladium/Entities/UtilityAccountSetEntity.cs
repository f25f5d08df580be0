/*
 * Holds one account set record: its code and description, a Service flag, four GL account strings
 * for asset, revenue, ExpCOGS and variance, and an AcctSetNew string. Each setter stores its value
 * and then calls OnPropertyChanged with the property's name. No value is checked or derived, and
 * strings stay null until assigned.
 */
namespace Palladium.Entities
{
    public class UtilityAccountSetEntity : BaseEntity
    {
        public UtilityAccountSetEntity()
        {
        }

        string _acctSet { get; set; }
        public string AcctSet
        {
            get { return _acctSet; }
            set { _acctSet = value; OnPropertyChanged("AcctSet"); }
        }

        string _desc { get; set; }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }

        bool _service { get; set; }
        public bool Service
        {
            get { return _service; }
            set { _service = value; OnPropertyChanged("Service"); }
        }

        string _gLAsset { get; set; }
        public string GLAsset
        {
            get { return _gLAsset; }
            set { _gLAsset = value; OnPropertyChanged("GLAsset"); }
        }

        string _gLRevenue { get; set; }
        public string GLRevenue
        {
            get { return _gLRevenue; }
            set { _gLRevenue = value; OnPropertyChanged("GLRevenue"); }
        }

        string _gLExpCOGS { get; set; }
        public string GLExpCOGS
        {
            get { return _gLExpCOGS; }
            set { _gLExpCOGS = value; OnPropertyChanged("GLExpCOGS"); }
        }

        string _gLVariance { get; set; }
        public string GLVariance
        {
            get { return _gLVariance; }
            set { _gLVariance = value; OnPropertyChanged("GLVariance"); }
        }

        /// <summary>
        /// AcctSetNew has storage separate from AcctSet, so assigning one never changes the other.
        /// </summary>
        string _acctSetNew { get; set; }
        public string AcctSetNew
        {
            get { return _acctSetNew; }
            set { _acctSetNew = value; OnPropertyChanged("AcctSetNew"); }
        }
    }
}
