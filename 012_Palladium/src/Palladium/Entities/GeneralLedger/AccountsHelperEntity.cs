using System.Collections.ObjectModel;
using System.Data.OleDb;
using System.Security;
using System.Security.Permissions;


namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Holds the state of the account maintenance form between the view and the save logic;
    /// AccountsErrors carries messages back to the caller rather than throwing.
    /// </summary>
    public class AccountsHelperEntity:BaseEntity
    {
        //*///// Insert Entities

        /// <summary>
        /// Display and Save Msgs
        /// </summary>
        public string AccountsErrors { get; set; }

        /// <summary>
        /// Enable/Disable switch flag
        /// </summary>
        public bool IsNew { get; set; }
        /// <summary>
        /// Data of department lookup edit
        /// </summary>
        public int DeptNumber { get; set; }

        /// <summary>
        /// data in header department combo box
        /// </summary>
        public string AcctDept { get; set; }
        /// <summary>
        /// Data of type combo box
        /// </summary>
        public int AccountType { get; set; }

        /// <summary>
        /// GL no value box
        /// </summary>
        public string GLNumber { get; set; }
        /// <summary>
        /// Prevous GL No
        /// </summary>
        public string OldGLNumber { get; set; }
        /// <summary>
        /// GL Desc value box
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Int Value of seleted group combo index
        /// </summary>

        public int groupCode { get; set; }
        /// <summary>
        /// Plain auto-properties: unlike the notifying setters elsewhere, changing these raises no
        /// property change, so a bound view must be refreshed by other means.
        /// </summary>
        public int ClassType { get; set; }
        public bool IsInactive { get; set; }
        public bool IsBank { get; set; }
        /// <summary>
        ///  is reconciliated or not
        /// </summary>
        public bool IsRecon { get; set; }
        /// <summary>
        ///  Reconciliations edit
        /// </summary>
        public bool IsReconEdit { get; set; }
        /// <summary>
        ///  Budget versions edit
        /// </summary>
        public bool IsBudgetEdit { get; set; }
        /// <summary>
        /// Kept apart from ClassTypeEdit; the two are separate values and neither is derived from
        /// the other here.
        /// </summary>
        public int ClassEdit { get; set; }

        /// <summary>
        /// Combo box value class type Old balance sheet or New ballance sheet
        /// </summary>
        public int ClassTypeEdit { get; set; }
        /// <summary>
        /// Enable/Disable of budget check box
        /// </summary>
        public bool IsBudget { get; set; }
        /// <summary>
        /// field1 value
        /// </summary>
        public string Field1 { get; set; }
        /// <summary>
        /// field2 value
        /// </summary>
        public string Field2 { get; set; }
        /// <summary>
        /// field3 value
        /// </summary>
        public string Field3 { get; set; }
        /// <summary>
        /// field4 value
        /// </summary>
        public string Field4 { get; set; }
        /// <summary>
        /// field5 value
        /// </summary>
        public string Field5 { get; set; }
        /// <summary>
        /// field6 value
        /// </summary>
        public string Field6 { get; set; }
        /// <summary>
        /// Enable button centres checked
        /// </summary>
        public bool IsAllowCenters { get; set; }

        /// <summary>
        /// Currency code
        /// </summary>
        public string Currency { get; set; }
        /// <summary>
        /// Cheque number
        /// </summary>
        public long CheqNumber { get; set; }



        /// <summary>
        /// Open balance
        /// </summary>
        public decimal OpenBalanceHome { get; set; }
        /// <summary>
        /// Opening balance in the account's foreign currency, alongside OpenBalanceHome in home
        /// currency; nothing here keeps the two in step.
        /// </summary>
        public decimal OpenBalanceF { get; set; }

        public bool PL_HistoryOn { get; set; }


        /// <summary>
        /// Acct1 and Acct2 are plain strings with no check that they name existing accounts.
        /// </summary>
        public string Acct1 { get; set; }
        public string Acct2 { get; set; }

        /// <summary>
        /// Twelve separate period budgets, one per period, rather than a collection; code that
        /// loops over periods must name each property.
        /// </summary>
        public decimal Budget1 { get; set; }
        public decimal Budget2 { get; set; }
        public decimal Budget3 { get; set; }
        public decimal Budget4 { get; set; }
        public decimal Budget5 { get; set; }
        public decimal Budget6 { get; set; }
        public decimal Budget7 { get; set; }
        public decimal Budget8 { get; set; }
        public decimal Budget9 { get; set; }
        public decimal Budget10 { get; set; }
        public decimal Budget11 { get; set; }
        public decimal Budget12 { get; set; }

        /// <summary>
        /// AllowedUserList is left null until assigned, so readers must check before enumerating.
        /// </summary>
        public bool IsEnabledSecurityChecked { get; set; }

        /// <summary>
        /// Collections here start out null; assign an instance before adding items.
        /// </summary>
        public ObservableCollection<string> AllowedUserList { get; set; }

        public ObservableCollection<DepartmentsEntity> departmentEntities { set; get; }

        public ObservableCollection<FileEntity> FileList { get; set; }
       
    }
}
