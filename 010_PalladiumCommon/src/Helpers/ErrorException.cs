/*
 * Turns any exception into a title, a message, a resolve text and a flag for whether the error is
 * to be reported, and returns them in an ErrorExceptionEntity. ErrorDetails walks one long if/else
 * chain in which the first matching branch wins, so the order of the branches decides which text a
 * caller sees. Most branches test the innermost exception from GetBaseException, but the mail,
 * centers allocation and IOException branches test the outer exception itself. Custom exception
 * types supply their own title and resolve properties, while framework and SQL errors take fixed
 * text from the shared ExceptionTitle, ExceptionMessage and ExceptionResolveMessage classes.
 */
namespace Palladium.Common.Helpers
{
    using System;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.IO;
    using System.Net;
    using System.Runtime.InteropServices;
    using Palladium.Common.Shared;
    using Palladium.Entities.CommonEntity;

    /// <summary>
    /// The error exception.
    /// </summary>
    public static class ErrorException

    {
        #region Methods

        /// <summary>
        /// Gets the error content.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>The error content.</returns>
        public static ErrorExceptionEntity ErrorDetails(Exception ex)
        {
            // Every branch below assigns title, message and resolve; the report flag stays false
            // unless a branch sets it.
            ErrorExceptionEntity errorMessage = new ErrorExceptionEntity();
            string title = string.Empty;
            string message = string.Empty;
            string resolve = string.Empty;
            bool isReportToPalladium = false;

            // GetBaseException returns the innermost exception of the InnerException chain, so a
            // custom exception wrapped inside another one is still recognized here; a null ex
            // throws a NullReferenceException at this first call.
            if (ex.GetBaseException() is AccountsUnbalancedException)
            {
                AccountsUnbalancedException customException = ex.GetBaseException() as AccountsUnbalancedException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;

                // Of the custom exception branches, only this one sets the report flag.
                isReportToPalladium = true;
            }
            else if (ex.GetBaseException() is AccountNotFoundException)
            {
                AccountNotFoundException customException = ex.GetBaseException() as AccountNotFoundException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is LinkedAccountsNotSetupException)
            {
                LinkedAccountsNotSetupException customException = ex.GetBaseException() as LinkedAccountsNotSetupException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is InventoryNotFoundException)
            {
                InventoryNotFoundException customException = ex.GetBaseException() as InventoryNotFoundException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is InvalidUserOperationException)
            {
                InvalidUserOperationException customException = ex.GetBaseException() as InvalidUserOperationException;
                // The title comes from the shared ExceptionTitle table rather than from the
                // exception's own ErrorTitle property, which reads a differently named entry.
                title = ExceptionTitle.InvalidUserOperationExceptionTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is DateOutOfRangeException)
            {
                DateOutOfRangeException customException = ex.GetBaseException() as DateOutOfRangeException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is NoDataFoundException)
            {
                NoDataFoundException customException = ex.GetBaseException() as NoDataFoundException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is MRAIntegrationException)
            {
                MRAIntegrationException customException = ex.GetBaseException() as MRAIntegrationException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is UserSessionException)
            {
                UserSessionException customException = ex.GetBaseException() as UserSessionException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is NorreLio.Obberen.Common.Settings.NoNegativeInventoryException)
            {
                // This type lives in a different namespace from the other custom exceptions but is
                // read through the same ErrorTitle, Message and Resolve members.
                NorreLio.Obberen.Common.Settings.NoNegativeInventoryException customException = ex.GetBaseException() as NorreLio.Obberen.Common.Settings.NoNegativeInventoryException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is ImportArgumentException)
            {
                ImportArgumentException customException = ex.GetBaseException() as ImportArgumentException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex is MailMailServerException)
            {
                // This test and the next two look at ex itself, not its innermost exception, so a
                // mail or centers allocation exception that arrives wrapped inside another
                // exception skips these branches and is classified by the later branches from its
                // innermost exception.
                MailMailServerException customException = ex as MailMailServerException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex is MailOutlookException)
            {
                MailOutlookException customException = ex as MailOutlookException;
                title = customException.ErrorTitle;
                // When the Outlook failure text contains "ActiveX component", the shared Outlook
                // message and resolve replace the exception's own; any other Outlook failure keeps
                // its own message and resolve.
                if (customException.Message.Contains("ActiveX component"))
                {
                    message = ExceptionMessage.MailOutlookExceptionMessage;
                    resolve = ExceptionResolveMessage.MailOutlookExceptionResolve;
                }
                else
                {
                    message = customException.Message;
                    resolve = customException.Resolve;
                }
            }
            else if (ex is CentersAllocationException)
            {
                CentersAllocationException customException = ex as CentersAllocationException;
                title = customException.ErrorTitle;
                message = customException.Message;
                resolve = customException.Resolve;
            }
            else if (ex.GetBaseException() is System.IO.FileNotFoundException)
            {
                // For framework exceptions the type is matched on the innermost exception, but the
                // message shown is the outer exception's Message. The type is written out as
                // System.IO.FileNotFoundException because the plain name would resolve to the
                // class of that name declared in this namespace.
                title = ExceptionTitle.FileNotFoundExceptionTitle;
                message = ex.Message;
                resolve = ExceptionResolveMessage.FileNotFoundExceptionResolve;
            }
            else if (ex.GetBaseException() is WebException)
            {
                title = ExceptionTitle.WebExceptionTitle;
                message = ex.Message;
                resolve = ExceptionResolveMessage.WebExceptionResolve;
            }
            else if (ex.GetBaseException() is ArgumentException)
            {
                // Inside this namespace the name ArgumentException in the test above resolves to
                // the class of that name declared in this namespace, not to
                // System.ArgumentException, so framework argument errors such as
                // ArgumentNullException do not take this branch.
                title = ExceptionTitle.ArgumentExceptionTitle;
                message = ex.Message;
                resolve = ExceptionResolveMessage.ArgumentExceptionResolve;
                isReportToPalladium = true;
            }
            else if (ex.GetBaseException() is InvalidOperationException)
            {
                // The comparison ignores case and needs the whole message to equal this text; only
                // that exact message gets the item-specific wording and is left unreported, while
                // every other InvalidOperationException, including subclasses such as
                // ObjectDisposedException, is reported.
                if (string.Compare(ex.Message, "Invalid attempt to read when no data is present.", true) == 0)
                {
                    title = ExceptionTitle.InvalidOperationExceptionTitleItem;
                    message = ex.Message;
                    resolve = ExceptionResolveMessage.InvalidOperationExceptionResolveItem;
                }
                else
                {
                    title = ExceptionTitle.InvalidOperationExceptionTitle;
                    message = ex.Message;
                    resolve = ExceptionResolveMessage.InvalidOperationExceptionResolve;
                    isReportToPalladium = true;
                }
            }
            else if (ex.GetBaseException() is ArithmeticException)
            {
                // ArithmeticException also covers its subclasses, for example
                // DivideByZeroException and OverflowException.
                title = ExceptionTitle.ArithmeticExceptionTitle;
                message = ex.Message;
                resolve = ExceptionResolveMessage.ArithmeticExceptionResolve;
                isReportToPalladium = true;
            }
            else if (ex.GetBaseException() is UnauthorizedAccessException)
            {
                title = ExceptionTitle.UnauthorizedAccessExceptionTitle;
                message = ex.Message;
                resolve = ExceptionResolveMessage.UnauthorizedAccessExceptionResolve;
            }
            else if (ex.GetBaseException() is InvalidPrinterException)
            {
                title = ExceptionTitle.InvalidPrinterExceptionTitle;
                message = ex.Message;
                resolve = ExceptionResolveMessage.InvalidPrinterExceptionResolve;
            }
            else if (ex is IOException)
            {
                // A message containing both phrases, such as a locked-file error, is matched
                // first; in this case the exception's own text goes into resolve and the shared
                // IOExceptionResolve text goes into message.
                if (ex.Message.Contains("The process cannot access the file")
                    && ex.Message.Contains("because it is being used by another process."))
                {
                    title = ExceptionTitle.IOExceptionTitle;
                    resolve = ex.Message;
                    message = ExceptionResolveMessage.IOExceptionResolve;
                }
                else if (ex.Message.ToLower().Contains(".rdlx"))
                {
                    // The message is lowercased before the ".rdlx" test, so ".RDLX" in the path
                    // also selects this wording.
                    title = ExceptionTitle.IOExceptionTitleRDLX;
                    message = ex.Message;
                    resolve = ExceptionResolveMessage.IOExceptionResolveRDLX;
                }
                else
                {
                    // Every other IO error uses the general wording and is reported.
                    title = ExceptionTitle.GeneralErrorTitle;
                    message = ex.Message;
                    resolve = ExceptionResolveMessage.POSGeneralErrorResolve;
                    isReportToPalladium = true;
                }
            }
            else if (ex.GetBaseException() is SqlException)
            {
                SqlException sqlEx = ex.GetBaseException() as SqlException;
                // SQL errors are told apart by SqlException.Number. Each listed number has its own
                // title, message and resolve entries named after it, and, unlike the framework
                // branches, the shown message is the shared text, not the exception's own.
                if (sqlEx.Number == -2)
                {
                    title = ExceptionTitle._2SQLTitle;
                    message = ExceptionMessage._2SQLMessage;
                    resolve = ExceptionResolveMessage._2SQLResolve;
                }
                else if (sqlEx.Number == 233 || sqlEx.Number == 2 || sqlEx.Number == 40)
                {
                    // These three numbers share one set of texts.
                    title = ExceptionTitle._233_2_40SQLTitle;
                    message = ExceptionMessage._233_2_40SQLMessage;
                    resolve = ExceptionResolveMessage._233_2_40SQLResolve;
                }
                else if (sqlEx.Number == 53)
                {
                    title = ExceptionTitle._53SQLTitle;
                    message = ExceptionMessage._53SQLMessage;
                    resolve = ExceptionResolveMessage._53SQLResolve;
                }
                else if (sqlEx.Number == 208)
                {
                    title = ExceptionTitle._208SQLTitle;
                    message = ExceptionMessage._208SQLMessage;
                    resolve = ExceptionResolveMessage._208SQLResolve;
                }
                else if (sqlEx.Number == 547)
                {
                    title = ExceptionTitle._547SQLTitle;
                    message = ExceptionMessage._547SQLMessage;
                    resolve = ExceptionResolveMessage._547SQLResolve;
                }
                else if (sqlEx.Number == 2601)
                {
                    title = ExceptionTitle._2601SQLTitle;
                    message = ExceptionMessage._2601SQLMessage;
                    resolve = ExceptionResolveMessage._2601SQLResolve;
                }
                else if (sqlEx.Number == 2627)
                {
                    title = ExceptionTitle._2627SQLTitle;
                    message = ExceptionMessage._2627SQLMessage;
                    resolve = ExceptionResolveMessage._2627SQLResolve;
                }
                else if (sqlEx.Number == 3101)
                {
                    title = ExceptionTitle._3101SQLTitle;
                    message = ExceptionMessage._3101SQLMessage;
                    resolve = ExceptionResolveMessage._3101SQLResolve;
                }
                else if (sqlEx.Number == 3201)
                {
                    title = ExceptionTitle._3201SQLTitle;
                    message = ExceptionMessage._3201SQLMessage;
                    resolve = ExceptionResolveMessage._3201SQLResolve;
                }
                else if (sqlEx.Number == 3702)
                {
                    title = ExceptionTitle._3702SQLTitle;
                    message = ExceptionMessage._3702SQLMessage;
                    resolve = ExceptionResolveMessage._3702SQLResolve;
                }
                else if (sqlEx.Number == 4060)
                {
                    title = ExceptionTitle._4060SQLTitle;
                    message = ExceptionMessage._4060SQLMessage;
                    resolve = ExceptionResolveMessage._4060SQLResolve;
                }
                else if (sqlEx.Number == 8003)
                {
                    title = ExceptionTitle._8003SQLTitle;
                    message = ExceptionMessage._8003SQLMessage;
                    resolve = ExceptionResolveMessage._8003SQLResolve;
                }
                else if (sqlEx.Number == 8152)
                {
                    title = ExceptionTitle._8152SQLTitle;
                    message = ExceptionMessage._8152SQLMessage;
                    resolve = ExceptionResolveMessage._8152SQLResolve;
                    // 8152, 1205 and 121 are the only listed numbers that set the report flag.
                    isReportToPalladium = true;
                }
                else if (sqlEx.Number == 1205)
                {
                    title = ExceptionTitle._1205SQLTitle;
                    message = ExceptionMessage._1205SQLMessage;
                    resolve = ExceptionResolveMessage._1205SQLResolve;
                    isReportToPalladium = true;
                }
                else if (sqlEx.Number == 121)
                {
                    title = ExceptionTitle._121SQLTitle;
                    message = ExceptionMessage._121SQLMessage;
                    resolve = ExceptionResolveMessage._121SQLResolve;
                    isReportToPalladium = true;
                }
                else if (sqlEx.Message.Contains("A transport-level error has occurred when receiving results from the server."))
                {
                    // No number matched, but a transport-level error message reuses the texts and
                    // report flag of number 121; String.Contains with one argument is ordinal, so
                    // the match is case-sensitive.
                    title = ExceptionTitle._121SQLTitle;
                    message = ExceptionMessage._121SQLMessage;
                    resolve = ExceptionResolveMessage._121SQLResolve;
                    isReportToPalladium = true;
                }
                else
                {
                    // Any other SQL number shows the exception's own message with the general SQL
                    // wording and is reported.
                    title = ExceptionTitle.GeneralSQLTitle;
                    message = ex.Message;
                    resolve = ExceptionResolveMessage.GeneralSQLResolve;
                    isReportToPalladium = true;
                }
            }
            else if (ex.GetBaseException() is COMException)
            {
                // Only this HRESULT has its own wording; any other COM error gets the general
                // error text and is reported.
                if ((ex.GetBaseException() as COMException).ErrorCode == -2147467259)
                {
                    title = ExceptionTitle.COMExceptionTitle;
                    message = ex.Message;
                    resolve = ExceptionResolveMessage.COMExceptionResolve;
                    isReportToPalladium = true;
                }
                else
                {
                    title = ExceptionTitle.GeneralErrorTitle;
                    message = ex.Message;
                    resolve = ExceptionResolveMessage.POSGeneralErrorResolve;
                    isReportToPalladium = true;
                }
            }
            else
            {
                // Fallback for anything unmatched, including custom types that have no branch
                // above, such as EvaluationExpiredException, SingleInstanceException or
                // UserPrivilegeException, so their own ErrorTitle and Resolve are not used.
                title = ExceptionTitle.GeneralErrorTitle;
                message = ex.Message;
                resolve = ExceptionResolveMessage.POSGeneralErrorResolve;
                isReportToPalladium = true;

                // Up to two inner levels are appended, each on a new line. For an outer message
                // "A" with inners "B" and "C" the result is "A", "B" and "C" on three lines, and a
                // fourth level would not be added.
                if (ex != null && ex.InnerException != null)
                {
                    //add the inner exception
                    message += Environment.NewLine + ex.InnerException.Message;

                    if (ex.InnerException.InnerException != null)
                    {
                        message += Environment.NewLine + ex.InnerException.InnerException.Message;
                    }
                }
            }

            // The locals are copied into the entity only here, so each branch only sets locals and
            // the report flag ends up on the entity's report property.
            errorMessage.Title = title;
            errorMessage.Message = message;
            errorMessage.ResolveMessage = resolve;
            errorMessage.IsReportToObberen = isReportToPalladium;
            return errorMessage;
        }

        #endregion
    }
}
