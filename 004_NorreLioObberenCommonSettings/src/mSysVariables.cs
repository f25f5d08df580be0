/*
 * Holds session-wide settings as mutable public static fields: the connection string, install key,
 * registered company name, a flag per document type, a VPN-mode flag and a set of date bounds.
 * There are no methods or checks, so anything that reads a field depends on other code having
 * assigned it first.
 */
using System;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// The session's company and licence settings, shared by the whole program.
    /// </summary>
    public static class mSysVariables
    {
        /// <summary>
        /// The strings start as empty strings rather than null, so they can be read safely before
        /// anything assigns them.
        /// </summary>
        public static string PL_CurrentConnectionString = "";
        public static string PL_InstallKey = "";
        /// <summary>
        /// Each of these flags is false until it is set.
        /// </summary>
        public static bool PL_LogoAPBulkRFQs;
        public static bool PL_LogoAPInvoices;
        public static bool PL_LogoAPOrders;
        public static bool PL_LogoAPPaymentApprovals;
        public static bool PL_LogoAPPayments;
        public static bool PL_LogoAPQuotes;
        public static bool PL_LogoAPReceiving;
        public static bool PL_LogoARCollectionLetters;
        public static bool PL_LogoARCustomerStatements;
        public static bool PL_LogoARDeliveryAdvices;
        public static bool PL_LogoARFreehandQuotes;
        public static bool PL_LogoARInvoices;
        public static bool PL_LogoAROrders;
        public static bool PL_LogoARQuotes;
        public static bool PL_LogoARReceipts;
        public static bool PL_LogoARSalesStatements;
        public static bool PL_LogoContractBilling;
        public static bool PL_LogoExcelOrderForm;
        public static string PL_RegisteredCompanyName = "";
        public static bool PL_VPNModeOn;
        /// <summary>
        /// Until assigned, each date holds DateTime.MinValue, so a range built from unset bounds is
        /// not meaningful.
        /// </summary>
        public static DateTime dteCurrentYearBegan;
        public static DateTime dteCurrentYearEnds;
        public static DateTime dteEarliestAllowed;
        public static DateTime dteLYEnded;
        public static DateTime dteLYStarted;
        public static DateTime dteMaximumAllowed;
        public static DateTime dteSessionDate;
    }
}
