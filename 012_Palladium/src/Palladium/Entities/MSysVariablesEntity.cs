/*
 * Holds system-wide settings for the current company and session: year and allowed-date bounds,
 * connection and company details, ledger consolidation and spell-check modes, per-document logo
 * switches and user settings. The instance values are plain auto-properties with no checks, so
 * nothing stops a begin date from falling after its end date. Two static flags and one constant
 * are shared by every instance instead of being stored per object.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NorreLio;
using NorreLio.Obberen.Common.Settings;

    namespace Palladium.Entities
{
    public class MSysVariablesEntity : BaseEntity
    {
        /// <summary>
        /// A const is copied into each assembly that reads it at compile time, so a change to 250
        /// only reaches callers once they are rebuilt.
        /// </summary>
        public const int PL_DemoTransCount = 250;

        public bool blnInvAdjDisallowed { get; set; }
        public DateTime dteCurrentYearBegan { get; set; }
        public DateTime dteCurrentYearEnds { get; set; }
        public DateTime dteEarliestAllowed { get; set; }
        public DateTime dteLYEnded { get; set; }
        public DateTime dteLYStarted { get; set; }
        public DateTime dteMaximumAllowed { get; set; }
        public DateTime dteSessionDate { get; set; }
        /// <summary>
        /// Typed as object, so readers must cast it back to whatever type was stored; a mismatch
        /// fails at run time, not at compile time.
        /// </summary>
        public object PL_CompanyDBGUID { get; set; }
        public string PL_CurrentCompanyName { get; set; }
        public string PL_CurrentConnectionString { get; set; }
        public mEnums.PL_SpellCheckMode PL_CurrentSpellCheckDictionary { get; set; }
        public string PL_InstallKey { get; set; }
        public mEnums.PL_LedgerConsolidationMode PL_JournalConsolidation { get; set; }
        public bool PL_LogoAPBulkRFQs { get; set; }
        public bool PL_LogoAPInvoices { get; set; }
        public bool PL_LogoAPOrders { get; set; }
        public bool PL_LogoAPPaymentApprovals { get; set; }
        public bool PL_LogoAPPayments { get; set; }
        public bool PL_LogoAPQuotes { get; set; }
        public bool PL_LogoAPReceiving { get; set; }
        public bool PL_LogoARCollectionLetters { get; set; }
        public bool PL_LogoARCustomerStatements { get; set; }
        public bool PL_LogoARDeliveryAdvices { get; set; }
        public bool PL_LogoARFreehandQuotes { get; set; }
        public bool PL_LogoARInvoices { get; set; }
        public bool PL_LogoAROrders { get; set; }
        public bool PL_LogoARQuotes { get; set; }
        public bool PL_LogoARReceipts { get; set; }
        public bool PL_LogoARSalesStatements { get; set; }
        public string PL_RegisteredCompanyName { get; set; }
        public clUserSet PL_UserSettings { get; set; }
        public bool PL_VPNModeOn { get; set; }
        /// <summary>
        /// Static and mutable: one value is shared by every instance and every caller in the
        /// process, and it stays false until something assigns it.
        /// </summary>
        public static bool PL_POSTouchscreen = false;
        public static bool PL_InvSortDescription = false;
    }
}
