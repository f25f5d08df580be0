/*
 * Holds an account set row whose properties each store the value and then pass their own name to
 * the inherited OnPropertyChanged, plus two plain-record classes. AccountSetsEntity groups four GL
 * account number strings with three flags. AccountsLYEntity carries most of AccountEntity's
 * members, with Desc in place of Description and without the department, selection and row fields,
 * and its auto-properties raise no notifications. AccountsSecEntity pairs a GLNumber with a
 * UserName.
 */
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class AccountSetsEntity : BaseEntity
    {

        public AccountSetsEntity()
        {
        }

        /// <summary>
        /// Private auto-properties act as backing stores; each public wrapper's setter notifies
        /// even when the new value equals the old one.
        /// </summary>
        private string _acctSet { get; set; }

        public string AcctSet
        {
            get { return _acctSet; }
            set { _acctSet = value; OnPropertyChanged("AcctSet"); }
        }

        private string _desc { get; set; }

        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }

        /// <summary>
        /// Service, Inactive and Buyout are independent flags; nothing here stops more than one
        /// from being true.
        /// </summary>
        private bool _service { get; set; }

        public bool Service
        {
            get { return _service; }
            set { _service = value; OnPropertyChanged("Service"); }
        }

        private bool _inactive { get; set; }

        public bool Inactive
        {
            get { return _inactive; }
            set { _inactive = value; OnPropertyChanged("Inactive"); }
        }

        /// <summary>
        /// These four strings hold GL account numbers as text, matching the string GLNumber of the
        /// account classes; no lookup or check is done on assignment.
        /// </summary>
        private string _gLAsset { get; set; }

        public string GLAsset
        {
            get { return _gLAsset; }
            set { _gLAsset = value; OnPropertyChanged("GLAsset"); }
        }

        private string _gLRevenue { get; set; }

        public string GLRevenue
        {
            get { return _gLRevenue; }
            set { _gLRevenue = value; OnPropertyChanged("GLRevenue"); }
        }

        private string _gLExpCOGS { get; set; }

        public string GLExpCOGS
        {
            get { return _gLExpCOGS; }
            set { _gLExpCOGS = value; OnPropertyChanged("GLExpCOGS"); }
        }

        private string _gLVariance { get; set; }

        public string GLVariance
        {
            get { return _gLVariance; }
            set { _gLVariance = value; OnPropertyChanged("GLVariance"); }
        }

        private bool _buyout { get; set; }

        public bool Buyout
        {
            get { return _buyout; }
            set { _buyout = value; OnPropertyChanged("Buyout"); }
        }
    }
    /// <summary>
    /// Plain record with no notifying setters; copying from AccountEntity means mapping Description
    /// to Desc and leaving out members this class lacks.
    /// </summary>
    public class AccountsLYEntity : BaseEntity
    {
        public AccountsLYEntity()
        {
        }

        public string GLNumber { get; set; }

        public string Desc { get; set; }

        public int AccType { get; set; }

        public int GroupCode { get; set; }

        public int AccClass { get; set; }

        public bool Inactive { get; set; }

        public decimal OpenBalance { get; set; }

        public decimal Balance { get; set; }

        public decimal LYOpenBalance { get; set; }

        public decimal LYEndBalance { get; set; }

        public bool Bank { get; set; }

        public bool Recon { get; set; }

        public bool Inventory { get; set; }

        public bool Budget { get; set; }

        public bool Used { get; set; }

        public bool UsedLY { get; set; }

        public bool LinkREarnings { get; set; }

        public bool LinkCEarnings { get; set; }

        public bool LinkAP { get; set; }

        public bool LinkPurDisc { get; set; }

        public bool LinkAR { get; set; }

        public bool LinkSalesDisc { get; set; }

        public bool LinkAssCosts { get; set; }

        public bool LinkAdjWriteOff { get; set; }

        public bool IsLinkedAccount { get; set; }

        public bool DefBank { get; set; }

        public bool LinkDeposit { get; set; }

        public bool LinkPrePay { get; set; }

        public string Field1 { get; set; }

        public string Field2 { get; set; }

        public string Field3 { get; set; }

        public string Field4 { get; set; }

        public string Field5 { get; set; }

        public string Field6 { get; set; }

        public bool LinkExc { get; set; }

        public bool AllowCenters { get; set; }

        /// <summary>
        /// A long here as in AccountEntity, so values copy between the two without narrowing.
        /// </summary>
        public long CheqNumber { get; set; }

        public string Currency { get; set; }

        public decimal OpenBalanceF { get; set; }

        public decimal BalanceF { get; set; }

        public decimal LYOpenBalanceF { get; set; }

        public decimal LYEndBalanceF { get; set; }

        public bool LinkGRV { get; set; }

        public bool LinkAddCost { get; set; }

        public bool LinkDelAdvice { get; set; }

        public bool LinkWIP { get; set; }

        public bool LinkManStandardCost { get; set; }
    }
    /// <summary>
    /// Neither property notifies, and nothing here requires either one to be non-null.
    /// </summary>
    public class AccountsSecEntity : BaseEntity
    {
        public AccountsSecEntity()
        {
        }

        public string GLNumber { get; set; }

        public string UserName { get; set; }

    }
}
