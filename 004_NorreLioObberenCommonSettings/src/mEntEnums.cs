/*
 * Holds the integer enumerations of the enterprise features. Several of them have no members. Some
 * give two names one value, such as SN and SerialNumber, which are both 0, so a switch cannot list
 * both as separate cases, and comparing either name matches the other.
 */
namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// The enumerations of the enterprise features (projects, jobs, serial numbers, revisions, terms, POS drawers).
    /// </summary>
    public static class mEntEnums
    {
        public enum PL_ApproverType
        {
            GLAppprover = 0,
        }

        public enum PL_DepreciationCalcMethod
        {
        }

        public enum PL_DocumentRevisionStatus
        {
            CreateActual = 0,
            ActualDocument = 1,
            NewDocument = 2,
            Submitted = 3,
            Created = 4,
            RevisionsAdded = 5,
            Active = 6,
            dtnCurrent = 7,
        }

        public enum PL_GPCalcInvLevel
        {
        }

        public enum PL_GPCalcLPP
        {
        }

        public enum PL_JobCloseType
        {
            /// <summary>
            /// No name has the value 4. A stored 4 still casts to this type without error, but it
            /// matches no name.
            /// </summary>
            J_OPEN = 0,
            CL = 1,
            PC = 2,
            J_WIP = 3,
            RV = 5,
            enJCT_Normal = 6,
            enJCT_ProcessWIP = 7,
        }

        public enum PL_JournalEntryModules
        {
            GL_Module = 0,
            AP_Module = 1,
            AR_Module = 2,
        }

        public enum PL_NationalAccounts
        {
            No = 0,
            TYPENATIONALCUSTOMER = 1,
        }

        public enum PL_POSDrawerStatus
        {
            Assigned = 0,
            Active = 1,
            CashOut = 2,
            Closed = 3,
        }

        public enum PL_ProjectStatus
        {
            BidSubmitted = 0,
            Accepted = 1,
            InProgress = 2,
            Delayed = 3,
            Waiting = 4,
            Retainage = 5,
            /// <summary>
            /// The values jump from 5 to 20, so a test such as status &gt;= Closed picks out
            /// exactly the four names from Closed on.
            /// </summary>
            Closed = 20,
            Completed = 21,
            NotAccepted = 22,
            Terminated = 23,
        }

        public enum PL_RevisionDocumentModuleType
        {
            GreenGRV = 0,
        }

        public enum PL_SerialLotType
        {
            SN = 0,
            SerialNumber = 0,
            Lot = 1,
        }

        public enum PL_SerialNumberStatus
        {
            /// <summary>
            /// InStock and Stock are both 0, so ToString of that value may give either name. Don't
            /// rely on the name text for display or storage.
            /// </summary>
            InStock = 0,
            Stock = 0,
            sold = 1,
            Installed = 2,
            INVwpBroken = 3,
        }

        public enum PL_SerialNumberTypes
        {
            Purchase = 0,
        }

        public enum PL_TermType
        {
            Net = 0,
        }

        public enum PL_TermsCalNetCalculatedBy
        {
            EOM = 0,
            EOM1 = 1,
            EOM2 = 2,
        }

        public enum PL_TermsNetCalculatedFrom
        {
            InvDate = 0,
        }

        //the statement day less one; LastDay is the month's last day
        public enum PL_TermsStatementDateIs
        {
            /// <summary>
            /// StatementDay treats any value of 28 or more as the last day of the month and any
            /// lower value n as day n + 1. So LastDay gives 30 in a 30-day month, and a value cast
            /// from 14 gives day 15.
            /// </summary>
            LastDay = 28,
        }
    }
}
