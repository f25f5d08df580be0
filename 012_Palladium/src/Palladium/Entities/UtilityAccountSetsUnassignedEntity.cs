/*
 * Holds an account set's code, description, three GL account strings and an Assign string. Each
 * property stores its value and then calls OnPropertyChanged with its own name. There is no
 * GLAsset or Service member here, and Assign is a string rather than a bool, so whatever is stored
 * there is kept as text.
 */
namespace Palladium.Entities
{
    public class UtilityAccountSetsUnassignedEntity : BaseEntity
    {
        public UtilityAccountSetsUnassignedEntity()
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
        /// Any string, including null or empty, is accepted unchanged.
        /// </summary>
        string _assign { get; set; }
        public string Assign
        {
            get { return _assign; }
            set { _assign = value; OnPropertyChanged("Assign"); }
        }
    }
}
