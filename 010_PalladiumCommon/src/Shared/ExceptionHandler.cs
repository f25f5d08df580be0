/*
 * Holds the fixed English help text and the dialog titles that error-reporting code pairs up when
 * it shows a failure to the user, keyed by exception kind or by a number carried in the field
 * name. Both classes expose public static mutable string fields, so any caller can read or
 * overwrite them and everyone sees the same values. The help messages are built once, when their
 * class is first touched. Most titles are literals, but a few come from the Resources class.
 * ExceptionTitle.Reinitialize writes every title again, re-reading those Resources entries, so a
 * caller can refresh the titles after the resource culture has changed.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using System.Data.Common;
using System.Security.Permissions;
using System.Windows.Controls;
using System.Windows;
using Palladium.Common.Properties.languages;

namespace Palladium.Common.Shared
{
    /// <summary>
    /// Help text meant to follow an error title: most fields share a prefix with an ExceptionTitle
    /// field (FileNotFoundExceptionResolve pairs with FileNotFoundExceptionTitle, _2SQLResolve with
    /// _2SQLTitle). POSGeneralErrorResolve and the mail-related message have no matching title. No
    /// field here reads Resources and there is no reset method, so these texts stay in English
    /// whatever culture is active. Because the fields are not readonly, an assignment anywhere
    /// changes the text for every later reader.
    /// </summary>
    public static class ExceptionResolveMessage
    {

        /// <summary>
        /// Each value is a complete sentence or paragraph shown as-is. None contains format
        /// placeholders, so callers that want detail from the exception must add it separately.
        /// </summary>
        public static string FileNotFoundExceptionResolve = "This error can occur when a selected file cannot be found at the location you specified. Please check the file location to determine if the file is still present, has been renamed or removed.";
        public static string WebExceptionResolve = "An error has occurred trying to connect to the server. Please check your internet connection and try again. If you continue to receive this error, ask your Palladium Business Partner or System Administrator to help you.";
        public static string SoapExceptionResolve = "The Palladium server returned an error. Please read the error message to determine the steps to take to resolve the error. If you continue to receive this message, please contact your Palladium Business Partner to assist you.";
        public static string ArgumentExceptionResolve = "This error is often caused by invalid date ranges, account types, or other information the system could not understand or was not in a valid format. Please read the error message and try to determine or fix the problem. If you are unsure of this error, please contact your local Palladium Business Partner to help you. Please also report this error to Brightline Systems.";
        public static string InvalidUserOperationResolve = "This error can occur when an attempt to perform an operation is invalid or will cause the system to become unstable. Please read the error message, fix what is necessary to correct the situation and try again.";
        /// <summary>
        /// Two variants exist for the same exception kind: this general one and
        /// InvalidOperationExceptionResolveItem below. The choice between them is left to the
        /// caller, since the exception type alone does not pick one.
        /// </summary>
        public static string InvalidOperationExceptionResolve = "This error is often caused by the system trying to perform actions that have already been performed, or are not appropriate to perform based on the system state. Please read the error message and try to determine or fix the problem. If you are unsure of this error, please contact your local Palladium Business Partner to help you. Please also report this error to Brightline Systems.";
        public static string InvalidOperationExceptionResolveItem = "The item you are trying to view or adjust has already been changed by another user. Please close Palladium Accounting completely and go back in again. This should refresh any screens necessary and allow you to view or edit this item again.";
        public static string ArithmeticExceptionResolve = "This error can be caused by entering too large of number in any screen, or the addition of large numbers that result in an overflow. Please report this error to Brightline Systems.";
        public static string UnauthorizedAccessExceptionResolve = "Your operating system reported you don’t have sufficient permissions to access item(s). Please check with your system administrator to have appropriate permissions assigned to you.";
        public static string InvalidPrinterExceptionResolve = "Printer is unavailable or not responding.";
        public static string IOExceptionResolve = "Please save or close the previously exported report.";
        /// <summary>
        /// A second IO message sits beside IOExceptionResolve, paired with IOExceptionTitleRDLX
        /// rather than IOExceptionTitle. The caller decides which IO pair applies.
        /// </summary>
        public static string IOExceptionResolveRDLX = "An error has occurred while rendering your document for viewing or printing. This error is most often attributed to the external form file being unavailable to load. Please check your forms settings under the main company menu and ensure all your forms are available. If you continue to receive this error, please contact your Palladium Business Partner for assistance.";
        /// <summary>
        /// The SQL-specific entries are named by an underscore, a number and "SQLResolve". The
        /// leading underscore is needed because a C# identifier cannot start with a digit. Callers
        /// match the number in the name to the error they caught, and GeneralSQLResolve is the text
        /// for numbers without an entry of their own.
        /// </summary>
        public static string _2SQLResolve = "The server has not responded in a timely fashion. Please try your request / transaction again. If you are working on a VPN connection, your internet connection may be slow and causing the problem. If you continue to receive this error, please speak to your Palladium Business Partner to assist you.";
        public static string _233_2_40SQLResolve = "This error usually occurs when the server cannot be found. If you were in the middle of an important transaction, leave the window open on the screen and wait for the server to come back up again. Once the server has been restored, you may process your transaction again. Note, depending on the situation, you may receive this error one more time. If you know that the server has been restored, simply try the transaction again. This will allow the system to automatically reconnect to the server and process your transaction.";
        public static string _53SQLResolve = "Please check your connections and try again.";
        public static string _208SQLResolve = "This error can occur when Palladium cannot find objects or tables in your company database. The database may have been upgraded or may not have been created correctly. Please try to exit Palladium completely and then go back in again. If you continue to receive this error you may have to restore your Palladium company from backup to resolve it.";
        /// <summary>
        /// The customer noun is spliced in from SystemVariables.PL_NameCustomer by the static field
        /// initializer, which runs once, before first use of this class. If PL_NameCustomer changes
        /// later, this string still holds the old word until the field is assigned again.
        /// </summary>
        public static string _547SQLResolve = "This error can occur when you are trying to delete an item that depends on other items, or if this item has history or value entries associated with it. As an example, you cannot delete accounts that are linked to account sets. You must first remove the account from the account set first. As another example, you cannot delete a " + SystemVariables.PL_NameCustomer + " that has invoices or sales history attached to them. You must first clear all sales history to remove that " + SystemVariables.PL_NameCustomer + ". Please check all associated information that would be linked to this item and try again. If you continue to receive this error and cannot resolve it, please contact your nearest Palladium Business Partner to help you.";
        /// <summary>
        /// This text is character-for-character the same as _2627SQLResolve on the next line, while
        /// their titles differ ("Item / Account / Invoice Number Already Exists" versus "Item
        /// Already Exists"). Editing one message does not update the other.
        /// </summary>
        public static string _2601SQLResolve = "This error can occur when you try to add an item that already exists. Please check your item carefully and make the necessary changes to make this item unique. Alternatively, try to search for this item and correct the existing one versus trying to add it again.";
        public static string _2627SQLResolve = "This error can occur when you try to add an item that already exists. Please check your item carefully and make the necessary changes to make this item unique. Alternatively, try to search for this item and correct the existing one versus trying to add it again.";
        public static string _3101SQLResolve = "This error usually occurs when you try to restore a Palladium company database and there are currently users in that company. You can only restore a company when all uses are out of the system. Please close all copies of Palladium Accounting then go back into 1 copy and try again.";
        public static string _3201SQLResolve = "This error usually occurs because you are trying to save or read a file in your private locations (Documents / Desktop). By default, Microsoft SQL is installed with limited permissions to access your computer. If you wish to save or read in these locations do the following: (1) Right click My Computer and choose manage. (2) Click on Services. (3) Double Click SQL Server (MSSQLSERVER). (4) Click the logon tab. Tick the box next to Local System Account. (5) Click the general tab and press the stop button and then the start button. Press OK at the bottom of the screen. Please note, changing security this way does allow for a minor security risk if your computer was to become infected with a virus. The threat is very minor however, but should be considered. Please contact your Palladium Business Partner for assistance should you have any questions.";
        public static string _3702SQLResolve = "This error can occur when trying to delete a company or perform other maintenance on a company when other users are still in the company. Please have all users logout of the company and try again.";
        public static string _4060SQLResolve = "This error is primarily the result of the company being in exclusive user mode. Once a company has been set exclusive, only 1 user is permitted to be in it at any given time. If this is the case, please check with the user that has set it as exclusive and get them to release it for you.  Otherwise, the company database may not have been found on the server. If this is the case, please have your system administrator investigate the problem or contact your nearest Palladium Business Partner for assistance.";
        public static string _8003SQLResolve = "This error results from too many options being selected in your reports. The maximum number of items to manually select for reporting is 2100. Please narrow your search or select a group item to report on. If you are unsure, please contact your Palladium Business Partner to help you.";
        public static string _8152SQLResolve = "This error can occur when you have entered text that exceeds the maximum length the database can support. Please check all your fields and try to shorten the longest one to resolve the issue. Please report this error to Brightline Systems.";
        public static string _1205SQLResolve = "This error usually occurs because some other user is also using the same database table.";
        public static string _121SQLResolve = "Please check your database connections and try again.";
        /// <summary>
        /// GeneralSQLResolve and GeneralErrorResolve below hold identical text.
        /// POSGeneralErrorResolve is the same text without its first sentence.
        /// </summary>
        public static string GeneralSQLResolve = "This is a general error and has no help associated with it. Please read the error message to determine what the next appropriate step is. If you are unsure of this error, please contact your Palladium Business Partner to assist you. Please use the report button to report this error to Brightline Systems.";
        public static string COMExceptionResolve = "This error can occur when Outlook contains an open Dialog Box.";
        public static string GeneralErrorResolve = "This is a general error and has no help associated with it. Please read the error message to determine what the next appropriate step is. If you are unsure of this error, please contact your Palladium Business Partner to assist you. Please use the report button to report this error to Brightline Systems.";
        public static string POSGeneralErrorResolve = "Please read the error message to determine what the next appropriate step is. If you are unsure of this error, please contact your Palladium Business Partner to assist you. Please use the report button to report this error to Brightline Systems.";
        public static string MailOutlookExceptionResolve = "Please ensure that you run Outlook with Administrative privileges.";
        public static string LinkedAccountsNotSetupExceptionResolve = "This error can occur when the transaction you are trying to post uses a linked account that was not found. This is primarily due to the linked accounts not being setup properly. Please go into accounts, find the linked account button and specify a general ledger account for each of the linked account categories.";
        public static string DateOutOfRangeExceptionResolve = "This error can occur because the system has detected that a date is not within the current operating parameters. Please check your transaction date (or Windows clock) and try again.";
    }

    /// <summary>
    /// Dialog captions that pair with the help text in ExceptionResolveMessage, plus some titles
    /// with no help text: the message-box error and warning titles,
    /// InvalidUserOperationExceptionTitle and AccountImportMessageBoxTitle. Each title is stated
    /// twice: once in its field initializer, which runs when the class is first used, and once in
    /// Reinitialize. Both copies must be kept in step when a title is added or changed.
    /// </summary>
    public static class ExceptionTitle
    { 

        /// <summary>
        /// Assigns all 36 title fields declared below, with the same literals or Resources entries
        /// their initializers use. Any value another caller has stored in a field is therefore
        /// overwritten. The Resources-backed titles are read again at the moment of the call, so
        /// calling this after the resource culture changes gives the message-box, 547,
        /// general-error and warning titles in the new language. The literal titles stay English
        /// either way.
        /// </summary>
        public static void Reinitialize()
        {
            // Resources property getters are evaluated here on every call, not cached from type
            // initialization, which is what lets this method pick up a changed culture.
            MBoxErrorTitle = Resources.msgMBoxErrorTitle;
            // The warning title comes from the resource named msgOperationCouldNotbeCompleted, not
            // from a resource named for a title. A change to that resource's text changes this
            // caption too.
            MBoxWarningTitle = Resources.msgOperationCouldNotbeCompleted;
            FileNotFoundExceptionTitle = "File Not Found";
            WebExceptionTitle = "Server Error";
            SoapExceptionTitle = "Palladium Server Error Message";
            ArgumentExceptionTitle = "Invalid Argument Used";            
            InvalidUserOperationTitle = "Invalid Operation Performed";
            InvalidOperationExceptionTitle = "Invalid Operation was Performed";
            InvalidOperationExceptionTitleItem = "Item Concurrency Error";
            ArithmeticExceptionTitle = "Arithmetic Conversion / Divide Error";
            UnauthorizedAccessExceptionTitle = "Operating System Permission Violation";
            InvalidPrinterExceptionTitle = "Printer Error";
            IOExceptionTitle = "Export Conflict";
            IOExceptionTitleRDLX = "Active Reports Error";
            _2SQLTitle = "Server Timeout";
            _233_2_40SQLTitle = "Connection to Server Lost";
            _53SQLTitle = "Connection to Server Could Not be Established";
            _208SQLTitle = "Invalid Object Name";
            // This is the only numbered SQL title drawn from Resources. Its help text,
            // _547SQLResolve, is a literal with the customer noun spliced in and is not refreshed
            // by this method.
            _547SQLTitle = Resources.msg547SQLTitle;
            _2601SQLTitle = "Item / Account / Invoice Number Already Exists";
            _2627SQLTitle = "Item Already Exists";
            _3101SQLTitle = "Company in Use";
            _3201SQLTitle = "Cannot Access Backup / Restore Device";
            _3702SQLTitle = "Company In Use";
            _4060SQLTitle = "Company Not Ready";
            _8003SQLTitle = "Maximum Number of Parameters Reached";
            _8152SQLTitle = "Text Exceeds Maximum Length";
            _1205SQLTitle = "Database Deadlock Error";
            _121SQLTitle = "Database Connection Error";
            GeneralSQLTitle = "General SQL Error";
            COMExceptionTitle = "Email Error";
            GeneralErrorTitle = Resources.msgGeneralErrorTitle;
            // This sets InvalidUserOperationExceptionTitle, which differs from
            // InvalidUserOperationTitle set a few lines above. One comes from Resources.msgWarning
            // and the other is the literal "Invalid Operation Performed", so callers must pick the
            // field they mean.
            InvalidUserOperationExceptionTitle = Resources.msgWarning;
            LinkedAccountsNotSetupExceptionTitle = "General Ledger Linked Account not Found";
            DateOutOfRangeExceptionTitle = "Date Out of Range";
            AccountImportMessageBoxTitle = "Import Account Data";
        }

        /// <summary>
        /// Static initializers run in textual order when ExceptionTitle is first accessed. At that
        /// point these Resources-backed fields take the resource values for whatever culture is
        /// active then, and keep them until Reinitialize runs or someone assigns the field.
        /// </summary>
        public static string MBoxErrorTitle = Resources.msgMBoxErrorTitle;
        public static string MBoxWarningTitle = Resources.msgOperationCouldNotbeCompleted;
        public static string FileNotFoundExceptionTitle = "File Not Found";
        public static string WebExceptionTitle = "Server Error";
        public static string SoapExceptionTitle = "Palladium Server Error Message";
        public static string ArgumentExceptionTitle = "Invalid Argument Used";
        /// <summary>
        /// Two fields with similar names and different contents: the one with ExceptionTitle in its
        /// name (below, from Resources.msgWarning), and this literal one.
        /// </summary>
        public static string InvalidUserOperationTitle = "Invalid Operation Performed";
        public static string InvalidOperationExceptionTitle = "Invalid Operation was Performed";
        public static string InvalidOperationExceptionTitleItem = "Item Concurrency Error";
        public static string ArithmeticExceptionTitle = "Arithmetic Conversion / Divide Error";
        public static string UnauthorizedAccessExceptionTitle = "Operating System Permission Violation";
        public static string InvalidPrinterExceptionTitle = "Printer Error";
        public static string IOExceptionTitle = "Export Conflict";
        public static string IOExceptionTitleRDLX = "Active Reports Error";
        public static string _2SQLTitle = "Server Timeout";
        public static string _233_2_40SQLTitle = "Connection to Server Lost";
        public static string _53SQLTitle = "Connection to Server Could Not be Established";
        public static string _208SQLTitle = "Invalid Object Name";
        public static string _547SQLTitle = Resources.msg547SQLTitle;
        public static string _2601SQLTitle = "Item / Account / Invoice Number Already Exists";
        public static string _2627SQLTitle = "Item Already Exists";
        public static string _3101SQLTitle = "Company in Use";
        public static string _3201SQLTitle = "Cannot Access Backup / Restore Device";
        public static string _3702SQLTitle = "Company In Use";
        public static string _4060SQLTitle = "Company Not Ready";
        public static string _8003SQLTitle = "Maximum Number of Parameters Reached";
        public static string _8152SQLTitle = "Text Exceeds Maximum Length";
        public static string _1205SQLTitle = "Database Deadlock Error";
        public static string _121SQLTitle = "Database Connection Error";
        public static string GeneralSQLTitle = "General SQL Error";
        public static string COMExceptionTitle = "Email Error";
        /// <summary>
        /// GeneralErrorTitle is the fallback caption that goes with GeneralErrorResolve. Unlike
        /// GeneralSQLTitle, it is localized through Resources.
        /// </summary>
        public static string GeneralErrorTitle = Resources.msgGeneralErrorTitle;           
        public static string InvalidUserOperationExceptionTitle = Resources.msgWarning;
        public static string LinkedAccountsNotSetupExceptionTitle = "General Ledger Linked Account not Found";
        public static string DateOutOfRangeExceptionTitle = "Date Out of Range";
        /// <summary>
        /// This is the last field and the last assignment in Reinitialize. A new title added below
        /// it must also be added there, or Reinitialize will leave the new field unchanged.
        /// </summary>
        public static string AccountImportMessageBoxTitle = "Import Account Data";
    }
}
