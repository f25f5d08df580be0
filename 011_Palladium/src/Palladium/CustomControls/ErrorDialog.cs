/*
 * Turns an exception into a modal message dialog and records it in a per-user log file. The
 * mapping ShowDialog first calls LogError, which appends one timestamped line for each exception
 * in the inner chain. It then walks an ordered if-else chain over the exception's type, and for
 * some types its message text, SQL error number or COM error code, to choose a title, message,
 * advice text, severity and the isReportToObberen flag. The chosen values go to MessageDialog or
 * MessageDialogPOS. The two other ShowDialog overloads skip logging and mapping. The only shared
 * state is the public lock object that serialises log appends.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.CustomControls.CustomControl;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Web.Services.Protocols;
using Palladium.Common.Shared;
using Palladium.Common.Enums;
using System.Net;
using System.ComponentModel;

namespace Palladium.CustomControls
{
    /// <summary>
    /// Static, with no instance state. Every call builds its own dialog, and the log lock is the
    /// only field that calls share.
    /// </summary>
    public static class ErrorDialog
    {
        /// <summary>
        /// Public, so any other code that locks on this object also waits on, and blocks, log
        /// writes.
        /// </summary>
        public static object _lock = new object();
        /// <summary>
        /// Appends one line per exception to the log file, then recurses into InnerException, so a
        /// chain of three exceptions writes three lines, outermost first. Every failure is
        /// swallowed, including a missing log folder, because AppendAllText does not create
        /// directories. Logging can never stop the dialog from showing.
        /// </summary>
        public static void LogError(Exception ex)
        {
            try
            {
                // The lock only serialises appends made within this process. Each exception in a
                // chain takes the lock separately, so lines from another thread can fall between
                // them.
                lock (_lock)
                {
                    // The path joins the roaming application-data folder with a
                    // backslash-separated subpath, so the file is per user.
                    // DateTime.Now.ToString() uses the current culture's format, so timestamps
                    // differ between machines. StackTrace is null for an exception that was never
                    // thrown, and string concatenation turns that null into empty text, so such a
                    // line ends after the message.
                    File.AppendAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium\ErrorLog.log",
                        DateTime.Now.ToString() + " : " + ex.Message + " " + ex.StackTrace + " " + Environment.NewLine);
                }

                // Worked example: a wrapper whose InnerException is a SqlException with no inner
                // of its own writes the wrapper's line, then recurses once and writes the
                // SqlException's line, and stops when InnerException is null.
                if (ex.InnerException != null)
                {
                    LogError(ex.InnerException);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Maps an exception to a title, message, advice and severity, then shows it modally. The
        /// else-if chain is ordered and the first match wins, so moving a branch changes which text
        /// a user sees. The caller's thread waits until the dialog is closed.
        /// </summary>
        public static void ShowDialog(Exception ex, bool isPOS = false)
        {
            // The defaults are empty texts, Error severity and no reporting. A branch changes only
            // the values it sets.
            string ErrorTitle = string.Empty;
            // ErrorMessage is shown as the main text and ErrorDescription as the advice. A branch
            // that leaves either unset passes an empty string, as the WarningException branch does
            // with the advice.
            string ErrorMessage = string.Empty;
            string ErrorDescription = string.Empty;
            bool isReportToObberen = false;
            MessageType messageType = MessageType.Error;
            // LogError already catches its own failures. This extra catch keeps a failed log from
            // ever stopping the dialog.
            try
            {
                // Logging runs before any mapping or dialog construction. The exception is
                // therefore recorded even if building or showing the dialog later throws. A null
                // ex is not guarded: logging fails silently, and then the first GetBaseException
                // call below throws NullReferenceException to the caller.
                LogError(ex);
            }
            catch (Exception)
            {
            }

            // Some branches test GetBaseException(), the innermost exception, and others test ex
            // itself. A custom exception that arrives wrapped only matches the branches that
            // unwrap, and otherwise falls through to a later or general case. GetBaseException()
            // returns ex itself when there is no inner exception.
            if (ex.GetBaseException() is AccountsUnbalancedException)
            {
                // The cast cannot yield null here because the same base exception passed the type
                // test just above. GetBaseException walks the chain again but returns the same
                // innermost object.
                AccountsUnbalancedException e = ex.GetBaseException() as AccountsUnbalancedException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                // This is the only custom type in this chain that is flagged for reporting.
                isReportToObberen = true;
            }
            else if (ex is AccountNotFoundException)
            {
                // Tested on ex only, so an AccountNotFoundException wrapped in another exception
                // skips this branch and is handled by whichever later case its outer type matches.
                var e = ex as AccountNotFoundException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
            }
            else if (ex.GetBaseException() is UserPrivilegeException)
            {
                // Advice comes from the exception's own Resolve property, as in each
                // custom-exception branch except InvalidUserOperationException's title.
                var e = ex.GetBaseException() as UserPrivilegeException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                // Privilege errors show as warnings rather than errors.
                messageType = MessageType.Warning;
            }
            else if (ex is LinkedAccountsNotSetupException)
            {
                // Each custom exception used below exposes ErrorTitle, Message and Resolve, so
                // adding another such type follows the same three assignments, placed before any
                // more general type it derives from.
                var e = ex as LinkedAccountsNotSetupException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
            }
            else if (ex is InventoryNotFoundException)
            {
                var e = ex as InventoryNotFoundException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
            }
            else if (ex.GetBaseException() is InvalidUserOperationException)
            {
                var e = ex.GetBaseException() as InvalidUserOperationException;
                // The title comes from a shared constant, not from the exception.
                ErrorTitle = ExceptionTitle.InvalidUserOperationExceptionTitle;
                // Only the title is shared; the message and advice still come from the exception
                // instance.
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                messageType = MessageType.Warning;
            }
            else if (ex is DatabaseUpgradedException)
            {
                var e = ex as DatabaseUpgradedException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
            }
            else if (ex is DateOutOfRangeException)
            {
                // This and the following branches down to SingleInstanceException all test ex
                // directly and all set Warning severity, except ImportArgumentException and the
                // two mail exceptions, which keep Error.
                var e = ex as DateOutOfRangeException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                messageType = MessageType.Warning;
            }
            else if (ex is NoDataFoundException)
            {
                var e = ex as NoDataFoundException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                messageType = MessageType.Warning;
            }
            else if (ex is MRAIntegrationException)
            {
                var e = ex as MRAIntegrationException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                messageType = MessageType.Warning;
            }
            else if (ex is UserSessionException)
            {
                var e = ex as UserSessionException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                messageType = MessageType.Warning;
            }
            else if (ex is NoNegativeInventoryException)
            {
                var e = ex as NoNegativeInventoryException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                messageType = MessageType.Warning;
            }
            else if (ex is NoNegativeBinInventoryException)
            {
                var e = ex as NoNegativeBinInventoryException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                messageType = MessageType.Warning;
            }
            else if(ex is ImportArgumentException)
            {
                // No severity is set, so import argument failures keep the Error default.
                var e = ex as ImportArgumentException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
            }
            else if (ex is MailMailServerException)
            {
                var e = ex as MailMailServerException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
            }
            else if (ex is MailOutlookException)
            {
                var e = ex as MailOutlookException;
                ErrorTitle = e.ErrorTitle;
                // Matches a fragment of the message text. When it is present, the exception's own
                // text is replaced by the shared Outlook message and advice.
                if (e.Message.Contains("ActiveX component"))
                {
                    // When the fragment is absent, the exception's own message and Resolve text
                    // are used unchanged. The comparison is case-sensitive, because Contains on a
                    // string is ordinal.
                    ErrorMessage = ExceptionMessage.MailOutlookExceptionMessage;
                    ErrorDescription = ExceptionResolveMessage.MailOutlookExceptionResolve;
                }
                else
                {
                    ErrorMessage = e.Message;
                    ErrorDescription = e.Resolve;                    
                }
            }
            else if (ex is CentersAllocationException)
            {
                var e = ex as CentersAllocationException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;       
                messageType = MessageType.Warning;
            }
            else if (ex is SingleInstanceException)
            {
                var e = ex as SingleInstanceException;
                ErrorTitle = e.ErrorTitle;
                ErrorMessage = e.Message;
                ErrorDescription = e.Resolve;
                messageType = MessageType.Warning;
            }
            else if (ex.GetBaseException() is System.IO.FileNotFoundException)
            {
                // This base-exception test comes before the IOException branch.
                // FileNotFoundException derives from IOException, so an unwrapped
                // FileNotFoundException never reaches that branch and gets these texts instead.
                ErrorTitle = ExceptionTitle.FileNotFoundExceptionTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.FileNotFoundExceptionResolve;
            }
            else if (ex.GetBaseException() is WebException)
            {
                // The type test looks at the innermost exception, but the message shown is the
                // outer ex.Message. When the WebException is wrapped, the user therefore sees the
                // wrapper's text. The same holds for the SOAP, argument, invalid-operation,
                // arithmetic, access and printer branches below.
                ErrorTitle = ExceptionTitle.WebExceptionTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.WebExceptionResolve;
            }
            else if (ex.GetBaseException() is SoapException)
            {
                ErrorTitle = ExceptionTitle.SoapExceptionTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.SoapExceptionResolve;
            }
            else if (ex.GetBaseException() is Palladium.Common.Helpers.ArgumentException)
            {
                // The fully qualified name selects the application's own ArgumentException.
                // System.ArgumentException is tested much later, and only on ex itself, with the
                // same texts.
                ErrorTitle = ExceptionTitle.ArgumentExceptionTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.ArgumentExceptionResolve;
                isReportToObberen = true;
            }
            else if (ex.GetBaseException() is InvalidOperationException)
            {
                // Matched by exact message text, ignoring case. Any other wording, including a
                // translated message, takes the else path, which is flagged for reporting.
                if (string.Compare(ex.Message, "Invalid attempt to read when no data is present.", true) == 0)
                {
                    // The third argument of string.Compare is ignoreCase, and a result of 0 means
                    // equal. Worked example: the same sentence in upper case still takes this
                    // branch, but the same sentence with a trailing space does not.
                    ErrorTitle = ExceptionTitle.InvalidOperationExceptionTitleItem;
                    ErrorMessage = ex.Message;
                    ErrorDescription = ExceptionResolveMessage.InvalidOperationExceptionResolveItem;
                }
                else
                {
                    ErrorTitle = ExceptionTitle.InvalidOperationExceptionTitle;
                    ErrorMessage = ex.Message;
                    ErrorDescription = ExceptionResolveMessage.InvalidOperationExceptionResolve;
                    isReportToObberen = true;
                }
            }
            else if (ex.GetBaseException() is ArithmeticException)
            {
                // Derived types such as DivideByZeroException and OverflowException also match
                // here, because the test is "is", not an exact type check.
                ErrorTitle = ExceptionTitle.ArithmeticExceptionTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.ArithmeticExceptionResolve;
                isReportToObberen = true;
            }
            else if (ex.GetBaseException() is UnauthorizedAccessException)
            {
                ErrorTitle = ExceptionTitle.UnauthorizedAccessExceptionTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.UnauthorizedAccessExceptionResolve;
            }
            else if (ex.GetBaseException() is InvalidPrinterException)
            {
                ErrorTitle = ExceptionTitle.InvalidPrinterExceptionTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.InvalidPrinterExceptionResolve;
            }
            else if (ex is IOException)
            {
                // Both English fragments must appear in the message. A localised runtime message
                // matches neither, and falls through to the extension checks and then the general
                // case.
                if (ex.Message.Contains("The process cannot access the file") && ex.Message.Contains("because it is being used by another process."))
                {
                    ErrorTitle = ExceptionTitle.IOExceptionTitle;
                    ErrorDescription = ex.Message;
                    ErrorMessage = ExceptionResolveMessage.IOExceptionResolve;
                }
                else if (ex.Message.ToLower().Contains(".rdlx"))
                {
                    // Lower-casing makes the extension test case-insensitive, so ".RDLX" also
                    // matches. A message that names both a .rdlx and a .rpt file takes this
                    // branch, because it is tested first.
                    ErrorTitle = ExceptionTitle.IOExceptionTitleRDLX;
                    ErrorMessage = ex.Message;
                    ErrorDescription = ExceptionResolveMessage.IOExceptionResolveRDLX;
                }
                else if (ex.Message.ToLower().Contains(".rpt"))
                {
                    // This title is a literal string rather than a shared constant. The advice
                    // text is shared with the branch above.
                    ErrorTitle = "Crystal Report Error";
                    ErrorMessage = ex.Message;
                    ErrorDescription = ExceptionResolveMessage.IOExceptionResolveRDLX;
                }
                else
                {
                    ErrorTitle = ExceptionTitle.GeneralErrorTitle;
                    ErrorMessage = ex.Message;
                    ErrorDescription = ExceptionResolveMessage.GeneralErrorResolve;
                }
            }
            else if (ex.GetBaseException() is SqlException)
            {
                // The Number read here belongs to the innermost SqlException, while the general
                // case below shows the outer ex.Message.
                var e = ex.GetBaseException() as SqlException;
                // The error numbers are checked in this order, and the first equal value wins.
                // Each branch fills all three texts from shared constants named after its number,
                // and most of them discard the exception's own message.
                if (e.Number == -2)
                {
                    ErrorTitle = ExceptionTitle._2SQLTitle;
                    ErrorMessage = ExceptionMessage._2SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._2SQLResolve;
                }
                else if (e.Number == 233 || e.Number == 2 || e.Number == 40)
                {
                    // One set of texts covers three different numbers.
                    ErrorTitle = ExceptionTitle._233_2_40SQLTitle;
                    ErrorMessage = ExceptionMessage._233_2_40SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._233_2_40SQLResolve;
                }
                else if (e.Number == 53)
                {
                    ErrorTitle = ExceptionTitle._53SQLTitle;
                    ErrorMessage = ExceptionMessage._53SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._53SQLResolve;
                }
                else if (e.Number == 208)
                {
                    ErrorTitle = ExceptionTitle._208SQLTitle;
                    ErrorMessage = ExceptionMessage._208SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._208SQLResolve;
                }
                else if (e.Number == 547)
                {
                    // Severity differs by number. Here it is Severe, as for 2627, while 2601,
                    // 8003, 8152, 1205 and 121 are Warning, and the rest keep Error.
                    messageType = MessageType.Severe;
                    ErrorTitle = ExceptionTitle._547SQLTitle;
                    ErrorMessage = ExceptionMessage._547SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._547SQLResolve;
                }
                else if (e.Number == 2601)
                {
                    messageType = MessageType.Warning;
                    ErrorTitle = ExceptionTitle._2601SQLTitle;
                    ErrorMessage = ExceptionMessage._2601SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._2601SQLResolve;
                }
                else if (e.Number == 2627)
                {
                    messageType = MessageType.Severe;
                    ErrorTitle = ExceptionTitle._2627SQLTitle;
                    ErrorMessage = ExceptionMessage._2627SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._2627SQLResolve;
                }
                else if (e.Number == 3101)
                {
                    ErrorTitle = ExceptionTitle._3101SQLTitle;
                    ErrorMessage = ExceptionMessage._3101SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._3101SQLResolve;
                }
                else if (e.Number == 3201)
                {
                    ErrorTitle = ExceptionTitle._3201SQLTitle;
                    ErrorMessage = ExceptionMessage._3201SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._3201SQLResolve;
                }
                else if (e.Number == 3702)
                {
                    ErrorTitle = ExceptionTitle._3702SQLTitle;
                    ErrorMessage = ExceptionMessage._3702SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._3702SQLResolve;
                }
                else if (e.Number == 4060)
                {
                    ErrorTitle = ExceptionTitle._4060SQLTitle;
                    ErrorMessage = ExceptionMessage._4060SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._4060SQLResolve;
                }
                else if (e.Number == 8003)
                {
                    messageType = MessageType.Warning;
                    ErrorTitle = ExceptionTitle._8003SQLTitle;
                    ErrorMessage = ExceptionMessage._8003SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._8003SQLResolve;
                }
                else if (e.Number == 8152)
                {
                    messageType = MessageType.Warning;
                    ErrorTitle = ExceptionTitle._8152SQLTitle;
                    ErrorMessage = ExceptionMessage._8152SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._8152SQLResolve;
                    // Among the numbered SQL cases, only 8152, 1205 and 121 set the reporting
                    // flag. The message-text fallback and the general case set it too.
                    isReportToObberen = true;
                }
                else if (e.Number == 1205)
                {
                    messageType = MessageType.Warning;
                    ErrorTitle = ExceptionTitle._1205SQLTitle;
                    ErrorMessage = ExceptionMessage._1205SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._1205SQLResolve;
                    isReportToObberen = true;
                }
                else if (e.Number == 121)
                {
                    messageType = MessageType.Warning;
                    ErrorTitle = ExceptionTitle._121SQLTitle;
                    ErrorMessage = ExceptionMessage._121SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._121SQLResolve;
                    isReportToObberen = true;
                }
                else if (e.Message.Contains("A transport-level error has occurred when receiving results from the server."))
                {
                    // Reached only when the number matched none of the cases above. Matching this
                    // English message fragment reuses the 121 texts, severity and reporting flag.
                    messageType = MessageType.Warning;
                    ErrorTitle = ExceptionTitle._121SQLTitle;
                    ErrorMessage = ExceptionMessage._121SQLMessage;
                    ErrorDescription = ExceptionResolveMessage._121SQLResolve;
                    isReportToObberen = true;
                } 
                else
                {
                    // The general SQL case shows the outer ex.Message rather than the
                    // SqlException's own text. For a wrapped SqlException these two can differ.
                    ErrorTitle = ExceptionTitle.GeneralSQLTitle;
                    ErrorMessage = ex.Message;
                    ErrorDescription = ExceptionResolveMessage.GeneralSQLResolve;
                    isReportToObberen = true;

                }
            }
            else if (ex is COMException)
            {
                // Tested on ex itself, so a wrapped COMException does not reach this branch.
                // ErrorCode is compared as a signed 32-bit HRESULT, and both outcomes set the
                // reporting flag.
                if ((ex as COMException).ErrorCode == -2147467259)
                {
                    ErrorTitle = ExceptionTitle.COMExceptionTitle;
                    ErrorMessage = ex.Message;
                    ErrorDescription = ExceptionResolveMessage.COMExceptionResolve;
                    isReportToObberen = true;
                }
                else
                {
                    ErrorTitle = ExceptionTitle.GeneralErrorTitle;
                    ErrorDescription = ExceptionResolveMessage.GeneralErrorResolve;
                    ErrorMessage = ex.Message;
                    isReportToObberen = true;
                }
            }
            else if (ex is System.ArgumentException)
            {
                // Derived types such as ArgumentNullException and ArgumentOutOfRangeException
                // match too, but only when they are the outermost exception.
                ErrorTitle = ExceptionTitle.ArgumentExceptionTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.ArgumentExceptionResolve;
                isReportToObberen = true;
            }
            else if (ex is WarningException)
            {
                messageType = MessageType.Warning;
                // The title is a literal, no advice text is set, and the flag is still raised
                // despite Warning severity.
                ErrorTitle = "Warning";
                ErrorMessage = ex.Message;
                isReportToObberen = true;
            }
            else
            {
                // Every exception matched by no branch above gets the general title and advice,
                // Error severity and the reporting flag. In that case the outer message is shown.
                ErrorTitle = ExceptionTitle.GeneralErrorTitle;
                ErrorMessage = ex.Message;
                ErrorDescription = ExceptionResolveMessage.GeneralErrorResolve;
                isReportToObberen = true;
            }
            // The point-of-sale flag only picks which dialog class is shown. The mapped values
            // passed to it are the same either way.
            if (isPOS)
            {
                // The exception object itself is also passed on, so the dialog gets the full chain
                // as well as the mapped texts.
                var messageDialog = new MessageDialogPOS(ex, ErrorTitle, ErrorMessage, ErrorDescription, isReportToObberen, messageType);
                messageDialog.ShowDialog();
            }
            else
            {
                var messageDialog = new MessageDialog(ex, ErrorTitle, ErrorMessage, ErrorDescription, isReportToObberen, messageType);
                messageDialog.ShowDialog();
            }
        }
        /// <summary>
        /// This overload and the next use the caller's texts as given. They do not log and do no
        /// mapping. This one always uses Error severity.
        /// </summary>
        public static void ShowDialog(Exception ex, string ErrorTitle, string ErrorMessage, string ErrorDescription, bool isReportToObberen = false)
        {
            // Nothing is written to the log here, so callers that want a record must call LogError
            // themselves. The ex argument is handed on unchanged and is not inspected, so its type
            // has no effect on the texts shown.
            MessageDialog messageDialog = new MessageDialog(ex, ErrorTitle, ErrorMessage, ErrorDescription, isReportToObberen, MessageType.Error);
            messageDialog.ShowDialog();
        }
        /// <summary>
        /// The same as the overload above, except that the caller chooses the severity.
        /// </summary>
        public static void ShowDialog(Exception ex, string ErrorTitle, string ErrorMessage, string ErrorDescription, MessageType MessageType, bool isReportToObberen = false)
        {
            // The parameter named MessageType takes the place of the enum type name inside this
            // body, so the value given by the caller is the one passed to the dialog.
            MessageDialog messageDialog = new MessageDialog(ex, ErrorTitle, ErrorMessage, ErrorDescription, isReportToObberen, MessageType);
            messageDialog.ShowDialog();
        }
    }
}
