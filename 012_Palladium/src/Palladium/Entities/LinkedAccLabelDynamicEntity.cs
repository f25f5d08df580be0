/*
 * Carries one ledger account row for linked-account labelling: class and type ids, default and
 * custom labels, balances with F-suffixed counterparts, and a long set of Link flags. Only
 * IsSelected notifies, by passing its name to BaseEntity's OnPropertyChanged. Every other member
 * is a plain auto-property whose changes go unannounced.
 */
namespace Palladium.Entities
{
    public class LinkedAccLabelDynamicEntity : BaseEntity
    {
        /// <summary>
        /// The empty constructor leaves every member at its type default: numbers 0, flags false
        /// and strings null.
        /// </summary>
        public LinkedAccLabelDynamicEntity()
        {

        }
        /// <summary>
        /// AcctClassID and AcctTypeID are separate ints from AccClass and AccType further down.
        /// Nothing in this class keeps the two pairs equal.
        /// </summary>
        public int AcctClassID { get; set; }
        public string DefaultLabel { get; set; }
        public string CustomLabel { get; set; }
        public int AcctTypeID { get; set; }
        /// <summary>
        /// _isSelected is declared as a private auto-property rather than a field, so it has its
        /// own hidden storage. Only IsSelected reads or writes it.
        /// </summary>
        bool _isSelected { get; set; }
        public string GLNumber { get; set; }
        public string Description { get; set; }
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
        public long CheqNumber { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Each F-suffixed balance is an independent decimal. None of them is computed from its
        /// unsuffixed counterpart inside this class.
        /// </summary>
        public decimal OpenBalanceF { get; set; }
        public decimal BalanceF { get; set; }
        public decimal LYOpenBalanceF { get; set; }
        public decimal LYEndBalanceF { get; set; }
        public bool LinkGRV { get; set; }
        public bool LinkAddCost { get; set; }
        public bool LinkDelAdvice { get; set; }
        public bool LinkWIP { get; set; }
        public bool LinkManStandardCost { get; set; }
        public int RowNumber { get; set; }
        public string LoadSuccess { get; set; }
        /// <summary>
        /// Setting IsSelected stores the value and then calls OnPropertyChanged("IsSelected"), even
        /// when the value is unchanged.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged("IsSelected"); }
        }
        public bool IsLinkWorkshopWIP { get; set; }
    }
}
