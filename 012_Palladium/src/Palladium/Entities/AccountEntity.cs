/*
 * Defines data holders for general ledger accounts: a full account record, two per-department
 * balance records with identical members, and a row used when picking an account. Every class
 * derives from BaseEntity. Where a setter is hand-written, it stores the value and then passes the
 * property name to the inherited OnPropertyChanged; auto-properties raise nothing. The picker row
 * works out its Group label from AccountType and AccountClass at the moment Group or UserName is
 * assigned, so those two numbers must be set first. No method here reads from or writes to
 * storage; callers fill and read the properties.
 */
using System;
using Newtonsoft.Json;

namespace Palladium.Entities
{
    /// <summary>
    /// Full account record. Only IsSelected goes through OnPropertyChanged; every other property is
    /// a plain auto-property, so changing it raises no notification.
    /// </summary>
    public class AccountEntity : BaseEntity
    {
        public AccountEntity()
        {
        }

        public int DeptCount { get; set; }

        /// <summary>
        /// Backing store for IsSelected; writing it directly inside the class skips the change
        /// notification.
        /// </summary>
        bool _isSelected;

        public string GLNumber { get; set; }

        public string Description { get; set; }

        public int AccType { get; set; }

        public int GroupCode { get; set; }

        public int AccClass { get; set; }

        public string AcctDept { get; set; }

        public bool Inactive { get; set; }

        /// <summary>
        /// Current and last-year balances are decimal, so sums of ledger amounts stay exact in base
        /// ten; each has a counterpart with an F suffix further down.
        /// </summary>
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
        /// CheqNumber is a long rather than an int, so it can hold values beyond the int range used
        /// by the other numeric codes.
        /// </summary>
        public long CheqNumber { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// F-suffixed counterparts of OpenBalance, Balance, LYOpenBalance and LYEndBalance; nothing
        /// in this class keeps the two sets in step, so whoever fills one set must fill the other.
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


        public bool IsSelected
        {
            get { return _isSelected; }
            // Stores first, then notifies, so a listener that reads IsSelected in response already
            // sees the new value; it notifies even when the value is unchanged.
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Nullable, unlike the neighbouring flags, so null is a third state separate from false
        /// and readers must handle it.
        /// </summary>
        public bool? IsLinkWorkshopWIP { get; set; }
        public bool IsGoodsInTransit { get; set; }
        public bool CustomLabel { get; set; }

        /// <summary>
        /// A plain Guid rather than a nullable one, so it cannot hold null, unlike CenterID on the
        /// picker row.
        /// </summary>
        public Guid uidYearID { get; set; }
    }
    /// <summary>
    /// Per-department record holding a GLNumber and Dept alongside the same four balance pairs as
    /// AccountEntity; no property here notifies on change.
    /// </summary>
    public class AccountsDeptEntity : BaseEntity
    {
        public AccountsDeptEntity()
        {
        }

        public string GLNumber { get; set; }

        public int Dept { get; set; }

        public string AcctDept { get; set; }

        public decimal OpenBalance { get; set; }

        public decimal Balance { get; set; }

        public decimal LYOpenBalance { get; set; }

        public decimal LYEndBalance { get; set; }

        public bool Budget { get; set; }

        public bool Used { get; set; }

        public bool UsedLY { get; set; }

        public decimal OpenBalanceF { get; set; }

        public decimal BalanceF { get; set; }

        public decimal LYOpenBalanceF { get; set; }

        public decimal LYEndBalanceF { get; set; }

    }
    /// <summary>
    /// Has exactly the same members and types as AccountsDeptEntity, but the two are separate
    /// types, so values must be copied property by property between them and a member added to one
    /// is not present on the other.
    /// </summary>
    public class AccountsDeptLYEntity : BaseEntity
    {
        public AccountsDeptLYEntity()
        {
        }

        public string GLNumber { get; set; }

        public int Dept { get; set; }

        public string AcctDept { get; set; }

        public decimal OpenBalance { get; set; }

        public decimal Balance { get; set; }

        public decimal LYOpenBalance { get; set; }

        public decimal LYEndBalance { get; set; }

        public bool Budget { get; set; }

        public bool Used { get; set; }

        public bool UsedLY { get; set; }

        public decimal OpenBalanceF { get; set; }

        public decimal BalanceF { get; set; }

        public decimal LYOpenBalanceF { get; set; }

        public decimal LYEndBalanceF { get; set; }

    }
    /// <summary>
    /// Row shown when picking an account. Most hand-written setters store and notify, a group of
    /// plain auto-properties carries extra data without notifying, and Group is computed rather
    /// than stored as given.
    /// </summary>
    public class AccountPickerDisplayEntity : BaseEntity
    {
        /// <summary>
        /// Public backing field of RevaluationBalance; assigning it directly bypasses
        /// OnPropertyChanged.
        /// </summary>
        public string _revaluationBalance;

        /// <summary>
        /// Private auto-properties serve as backing stores here; the public wrapper around each
        /// adds the notification.
        /// </summary>
        private string _GLNumber { get; set; }

        public string GLNumber
        {
            get { return _GLNumber; }
            set
            {
                _GLNumber = value;
                OnPropertyChanged("GLNumber");
            }
        }

        /// <summary>
        /// AccountClass affects Group only when AccountType is 5, where 35, 42 and 43 select named
        /// labels.
        /// </summary>
        private int _AccountClass { get; set; }

        public int AccountClass
        {
            get { return _AccountClass; }
            set
            {
                _AccountClass = value;
                OnPropertyChanged("AccountClass");
            }
        }

        /// <summary>
        /// Changing AccountType does not recompute Group; that only happens when Group or UserName
        /// is assigned.
        /// </summary>
        private int _AccountType { get; set; }

        public int AccountType
        {
            get { return _AccountType; }
            set
            {
                _AccountType = value;
                OnPropertyChanged("AccountType");
            }
        }

        private string _Description { get; set; }

        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                OnPropertyChanged("Description");
            }
        }


        /// <summary>
        /// Starts true, so a new row is visible until IsVisible is set to false; because the field
        /// is public, direct writes skip notification.
        /// </summary>
        public bool _isVisible = true;

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }


        private string _JournalCode { get; set; }

        public string JournalCode
        {
            get { return _JournalCode; }
            set
            {
                _JournalCode = value;
                OnPropertyChanged("JournalCode");
            }
        }

        private int _AccountSecCount { get; set; }

        public int AccountSecCount
        {
            get { return _AccountSecCount; }
            set
            {
                _AccountSecCount = value;
                OnPropertyChanged("AccountSecCount");
            }
        }

        private string _UserName { get; set; }

        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                // Assigning Group makes its setter discard this value and recompute the label, so
                // AccountType and AccountClass must be set before UserName or the label reflects
                // their earlier values.
                Group = " ";

                OnPropertyChanged("UserName");
            }
        }

        private string _Group { get; set; }

        public string Group
        {
            get { return _Group; }
            // The assigned value is never stored; the label comes only from AccountType and
            // AccountClass. For example, type 5 with class 42 gives Interest, type 5 with class 10
            // gives Expense, and type 2 gives Liabilities whatever the class.
            set
            {
                // An AccountType outside 1 to 5 matches no branch, so _Group keeps what it held
                // before (null on a new row) and the notification below still fires.
                if (AccountType == 1)
                {
                    _Group = "Assets";
                }
                else if (AccountType == 2)
                {
                    _Group = "Liabilities";
                }
                else if (AccountType == 3)
                {
                    _Group = "Equity";
                }
                else if (AccountType == 4)
                {
                    _Group = "Revenue";
                }
                else if (AccountType == 5)
                {
                    // Only for type 5 does the class refine the label; any class other than 35, 42
                    // or 43 falls through to Expense.
                    if (AccountClass == 35) //AccountClassID
                    {
                        _Group = "Cost Of Sales";
                    }
                    else if (AccountClass == 42)
                    {
                        _Group = "Interest";
                    }
                    else if (AccountClass == 43)
                    {
                        _Group = "Tax";
                    }
                    else
                    {
                        _Group = "Expense";
                    }
                }

                OnPropertyChanged("Group");
            }
        }

        /// <summary>
        /// Public auto-property behind Balance; setting it directly changes Balance without
        /// notification.
        /// </summary>
        public decimal _balance { get; set; }

        public decimal Balance
        {
            get { return _balance; }
            set
            {
                _balance = value;
                OnPropertyChanged("Balance");
            }
        }

        /// <summary>
        /// Held as text, unlike Balance, so no numeric rules or arithmetic apply to it here.
        /// </summary>
        public string RevaluationBalance
        {
            get { return _revaluationBalance; }
            set
            {
                _revaluationBalance = value;
                OnPropertyChanged(nameof(RevaluationBalance));
            }
        }

        bool _isRowSelected;
        public bool IsRowSelected
        {
            get { return _isRowSelected; }
            set
            {
                _isRowSelected = value;
                OnPropertyChanged("IsRowSelected");
            }
        }

        /// <summary>
        /// The properties from Currency through CenterLv5 are plain auto-properties, so changes to
        /// them raise no notification.
        /// </summary>
        public string Currency { get; set; }

        public string CostDesc { get; set; }

        public string CostCode { get; set; }

        /// <summary>
        /// CenterID and DeptID are nullable while DeparmentID is not, so only the first two can
        /// hold no value.
        /// </summary>
        public Guid? CenterID { get; set; }

        public int DeparmentID { get; set; }

        public int? DeptID { get; set; }

        public string WCCode { get; set; }

        public string PartNumber { get; set; }

        public string BOMNumber { get; set; }

        public int LineNumber { get; set; }

        /// <summary>
        /// Five independent level strings; nothing in this class builds CenterName from them.
        /// </summary>
        public string CenterLv1 { get; set; }
        public string CenterLv2 { get; set; }
        public string CenterLv3 { get; set; }
        public string CenterLv4 { get; set; }
        public string CenterLv5 { get; set; }

        /// <summary>
        /// Public backing auto-property for CenterName; writing it directly skips the notification.
        /// </summary>
        public string _centerName { get; set; }
        public string CenterName
        {
            get { return _centerName; }
            set
            {
                _centerName = value;
                OnPropertyChanged(nameof(CenterName));
            }
        }

        /// <summary>
        /// ManAmount and the plain amounts below (MaxReverseManufactureAmount, PostedAmount,
        /// MaxReverseAmount, ReturnAmount, IssueAmount) do not notify, and their setters accept any
        /// value, including one above the matching Max amount.
        /// </summary>
        public decimal ManAmount { get; set; }

        public decimal _manufactureValue;

        public decimal ManufactureValue
        {
            get { return _manufactureValue; }
            set
            {
                _manufactureValue = value;
                OnPropertyChanged(nameof(ManufactureValue));
            }
        }

        public decimal MaxReverseManufactureAmount { get; set; }

        public decimal PostedAmount { get; set; }

        /// <summary>
        /// PostAmount and ToPostAmount notify on set, unlike PostedAmount just above; writing their
        /// public backing auto-properties directly bypasses that.
        /// </summary>
        public decimal _postAmount { get; set; }
        public decimal PostAmount
        {
            get { return _postAmount; }
            set
            {
                _postAmount = value;
                OnPropertyChanged("PostAmount");
            }
        }

        public decimal _toPostAmount { get; set; }
        public decimal ToPostAmount
        {
            get { return _toPostAmount; }
            set
            {
                _toPostAmount = value;
                OnPropertyChanged("ToPostAmount");
            }
        }

        public decimal MaxReverseAmount { get; set; }

        public decimal ReturnAmount { get; set; }

        public decimal IssueAmount { get; set; }
    }
}
