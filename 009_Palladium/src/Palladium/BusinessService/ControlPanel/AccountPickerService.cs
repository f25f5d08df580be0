/*
 * Fetches lists of general-ledger accounts for account-picker screens, plus one department lookup,
 * by running named stored procedures through the _dBContext inherited from BaseService. Every
 * public method follows the same sequence: open a TransactionScope, set _dBContext.ProcedureName,
 * call CreateParameters, add its arguments by name, run ExecWithStoreProcedure with the parameter
 * array, call Save, complete the scope and return the rows. Methods come in pairs whose names end
 * in CY and LY, and within a pair only the procedure name changes. All methods write into the one
 * shared _dBContext, so calls on a single instance should not overlap. Methods take one, two, five
 * or nine arguments, and the nine-argument ones send RevaluationDate in one of two different ways.
 */
using Palladium.Common.Helpers;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Each method is a thin wrapper over exactly one stored procedure. No method filters, sorts,
    /// groups or reshapes the rows it gets back, so any change to which accounts appear in a picker
    /// lives in the procedure named inside the method, not in C#.
    /// </summary>
    public class AccountPickerService : BaseService
    {
        /// <summary>
        /// Passes false to the BaseService constructor and sets nothing else. Every method below
        /// relies on the _dBContext member, which comes from BaseService rather than from this
        /// class, so this class keeps no state of its own between calls.
        /// </summary>
        public AccountPickerService()
            : base(false)
        {
        }
        #region TPIncPostingMap.aspx
        /// <summary>
        /// Gets the List of available Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetAllAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            // The try wraps the whole call, so any exception from the context, from Save or from
            // the scope goes to the catch below. In that case no result is returned, and the
            // caller never receives a partial list.
            try
            {
                // The parameterless TransactionScope constructor joins the caller's ambient
                // transaction if there is one, and otherwise starts a new one. If the block is
                // left before tx.Complete runs, for example because the procedure call throws,
                // disposing the scope rolls the transaction back.
                using (TransactionScope tx = new TransactionScope())
                {
                    // Every method in this class writes to the same context, so each call sets the
                    // procedure name again at its start rather than relying on a value set
                    // earlier. It is assigned before the parameters are built and before the
                    // command is requested.
                    _dBContext.ProcedureName = "GetAllAccountsForAccountPickerCY";
                    // Each method calls this after naming the procedure and before its first
                    // AddParameters. Keep that order when adding a new lookup, so the values added
                    // next are the ones later read back through _dBContext.Parameters.
                    _dBContext.CreateParameters();
                    // The first argument of each AddParameters call is the name sent to the
                    // procedure, and the second is the value. The C# argument can be renamed
                    // freely, but the quoted string has to stay in step with the procedure's own
                    // parameter name.
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    // The caller's user name is passed on unchanged. This method does not check it
                    // for null or empty before sending it.
                    _dBContext.AddParameters("strUserName", userName);
                    // currency and homeCurrency are sent as two separate strings. Nothing here
                    // compares them, so passing the same code for both is allowed and reaches the
                    // procedure as is.
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Only the nine-argument lookups add this and the next three values. The
                    // five-argument ones, such as GetAssetAccountsCY, stop after strHomeCurrency.
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    // GridAccountList goes to the procedure as one string, exactly as the caller
                    // built it. It is not split, trimmed or validated here, so any separator
                    // format is the caller's and the procedure's concern.
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // This form always sends RevaluationDate, so the call always carries nine
                    // parameters. The cast runs only after HasValue is true, and it sends the text
                    // from CommonFunctions.ConvertToUniversalDateFormat. A null date sends an
                    // empty string instead: RevaluationDate = null gives the parameter the value
                    // "".
                    _dBContext.AddParameters("RevaluationDate", RevaluationDate.HasValue ? CommonFunctions.ConvertToUniversalDateFormat((DateTime)RevaluationDate) : string.Empty);
                    // The command and the parameter array are both read from the same context
                    // after every AddParameters has run. Each returned row is mapped to an
                    // AccountPickerDisplayEntity, and the sequence is passed back without further
                    // processing.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Save runs inside the scope, so anything it writes commits or rolls back
                    // together with the procedure call above.
                    _dBContext.Save();
                    // Complete has to come after Save and before the using block ends. Without it,
                    // disposal rolls the transaction back even though the rows were already read.
                    tx.Complete();
                    // Returning from inside the using block still disposes tx after result has
                    // been captured. Disposal is the point where the completed scope finishes.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller. By the time control reaches here, the using block has
                // been left without tx.Complete, so the scope has already rolled back.
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same nine arguments as GetAllAccountsCY and handles them the same way,
        /// including the always-sent, string-formatted RevaluationDate. Only the procedure chosen
        /// below is different.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            try
            {
                // The scope is created per call, so two consecutive lookups never share a
                // transaction unless the caller has opened an ambient one around both.
                using (TransactionScope tx = new TransactionScope())
                {
                    // The LY name is the only difference from the CY method, so a caller picks the
                    // procedure by picking the method and keeps all nine values the same.
                    _dBContext.ProcedureName = "GetAllAccountsForAccountPickerLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // As in the CY method, a missing date goes out as an empty string and a
                    // present one as formatted text. Parameters therefore has nine entries on
                    // every call.
                    _dBContext.AddParameters("RevaluationDate", RevaluationDate.HasValue ? CommonFunctions.ConvertToUniversalDateFormat((DateTime)RevaluationDate) : string.Empty);
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Save sits between the query and tx.Complete. Moving it after Complete or
                    // outside the using block would take it out of this transaction.
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from Save or Complete, reaches the caller from here
                // and no rows are returned.
                throw ex;
            }
        }


        /// <summary>
        /// Gets the List of available Linked Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetAllLinkedAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            // Builds the same nine-value call as GetAllAccountsCY but runs the linked-account
            // procedure. A failure anywhere inside lands in the catch below after the scope has
            // rolled back.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only this name separates the linked-account lookup from GetAllAccountsCY;
                    // the arguments and the order they are added in are identical.
                    _dBContext.ProcedureName = "GetAllLinkedAccountsForAccountPickerCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    // isGridAccount is a plain bool sent as is. The C# side never combines it with
                    // GridAccountList, so the two values can disagree and both still reach the
                    // procedure.
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // Uses the always-sent string form of the date, so a null date becomes ""
                    // rather than a missing parameter.
                    _dBContext.AddParameters("RevaluationDate", RevaluationDate.HasValue ? CommonFunctions.ConvertToUniversalDateFormat((DateTime)RevaluationDate) : string.Empty);
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // The context is saved before the scope is completed, which keeps Save inside
                    // the same unit of work as the procedure call.
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Passes the exception on; the partially built parameter list stays on the shared
                // context until the next method calls CreateParameters.
                throw ex;
            }
        }

        /// <summary>
        /// Mirror of GetAllLinkedAccountsCY with the LY procedure. The same nine arguments are
        /// added in the same order.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllLinkedAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the procedure name changes. The XML summary on the CY method covers
                    // this one as well, since nothing else differs.
                    _dBContext.ProcedureName = "GetAllLinkedAccountsForAccountPickerLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // The nine-parameter count holds here too: the date parameter is always added,
                    // as text or as an empty string.
                    _dBContext.AddParameters("RevaluationDate", RevaluationDate.HasValue ? CommonFunctions.ConvertToUniversalDateFormat((DateTime)RevaluationDate) : string.Empty);
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    // The result sequence is returned exactly as ExecWithStoreProcedure produced
                    // it.
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Gets all the list of account with no currency applied 
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="userName">caller UserName</param>
        public IEnumerable<AccountPickerDisplayEntity> GetAllAccountsAllCurrencyCY(bool glAccountAccess, string userName)
        {
            // Sends only two values, the GL access flag and the user name. With no currency
            // arguments, this lookup cannot be narrowed by currency from the C# side.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // The procedure name has no CY-style "ForAccountPicker" infix but still ends
                    // in CY, matching the method name.
                    _dBContext.ProcedureName = "GetAllAccountsAllCurrencyCY";
                    _dBContext.CreateParameters();
                    // The bit-prefixed name is shared by every method in this class, so the same
                    // bool reaches each procedure under one name.
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("strUserName", userName);
                    // With only two parameters added, the array passed here has two entries,
                    // against five or nine for most other lookups.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    // Like every other method, this returns only after Save and Complete have both
                    // succeeded.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow path; the two-parameter list built above is left on the shared context.
                throw ex;
            }
        }

        /// <summary>
        /// Two-argument LY counterpart of GetAllAccountsAllCurrencyCY. No currency or date values
        /// are involved.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllAccountsAllCurrencyLY(bool glAccountAccess, string userName)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Switching from CY to LY here changes only the procedure; the flag and user
                    // name are sent the same way.
                    _dBContext.ProcedureName = "GetAllAccountsAllCurrencyLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("strUserName", userName);
                    // Runs with the two-entry parameter array built just above.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Same rethrow behaviour as the CY method: the scope has rolled back before this
                // line runs.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the List of available Asset Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetAssetAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // The five-argument form: the GL access and show-all flags, the user and the two
            // currency strings. None of the revaluation or grid values appear, so the parameter
            // list ends at strHomeCurrency.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // The asset-account procedure receives exactly five parameters; adding a sixth
                    // here would need a matching parameter on the procedure.
                    _dBContext.ProcedureName = "GetAssetAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    // showAllCurrency is sent alongside currency rather than replacing it, so both
                    // reach the procedure and any choice between them is made there.
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with the five-entry array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    // The return is reached only after Save and Complete, so a failure in either
                    // means no rows are returned.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception reaches the caller after the scope has rolled back.
                throw ex;
            }
        }

        /// <summary>
        /// Identical to GetAssetAccountsCY apart from the procedure name. Both take the
        /// five-argument form.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAssetAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // LY selection for asset accounts, with the five values added in the same
                    // order as the CY method.
                    _dBContext.ProcedureName = "GetAssetAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same execution step as the CY method; the returned sequence is not changed
                    // here.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow; nothing from this call is kept apart from the values left on the shared
                // context.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the List of available Equity Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetEquityAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Equity lookup in the five-argument form, with the same order of steps as the asset
            // lookup.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the equity procedure for this call. The name is the only thing that
                    // distinguishes this method from the other five-argument lookups.
                    _dBContext.ProcedureName = "GetEquityAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Runs with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    // Returned after the scope is completed, and finished when tx is disposed on
                    // the way out.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures go to the caller with no rows returned.
                throw ex;
            }
        }
        /// <summary>
        /// LY twin of GetEquityAccountsCY, with the same five values.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetEquityAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix of the procedure name changes between the equity pair.
                    _dBContext.ProcedureName = "GetEquityAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // The five-entry array produced by the calls above is executed here.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after the scope has rolled back.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the List of available Expense Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetExpenseAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            // Nine-argument expense lookup. Unlike GetAllAccountsCY, it sends RevaluationDate only
            // when a date is present.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Names the expense procedure; the order of the steps after this matches every
                    // other method.
                    _dBContext.ProcedureName = "GetExpenseAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    // Up to this line the parameters are the same eight as in GetAllAccountsCY.
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // The date is added only when present, and it goes in as the DateTime? value
                    // itself rather than formatted text. With RevaluationDate null, the array has
                    // eight entries instead of nine.
                    if (RevaluationDate != null)
                    {
                        // Passes the nullable value directly; ConvertToUniversalDateFormat is not
                        // used on this path.
                        _dBContext.AddParameters("RevaluationDate", RevaluationDate);
                    }
                    // The parameter count here depends on the date: nine with a date, eight
                    // without.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    // Returned after Save and Complete, as in every other method.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow; the scope was disposed without completion first.
                throw ex;
            }
        }

        /// <summary>
        /// Same nine arguments as GetExpenseAccountsCY, but the date is handled the other way.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetExpenseAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // LY expense procedure.
                    _dBContext.ProcedureName = "GetExpenseAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // Unlike GetExpenseAccountsCY, this method always sends RevaluationDate, as
                    // ConvertToUniversalDateFormat text or as "". The two expense methods
                    // therefore pass different parameter counts and types for the same null date.
                    _dBContext.AddParameters("RevaluationDate", RevaluationDate.HasValue ? CommonFunctions.ConvertToUniversalDateFormat((DateTime)RevaluationDate) : string.Empty);
                    // Always nine parameters here, whatever the date.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the caller with no rows.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the List of available Liablity Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetLiabilityAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument liability lookup; no date or grid values are sent.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the liability procedure.
                    _dBContext.ProcedureName = "GetLiabilityAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with the five values added above.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }

        /// <summary>
        /// LY counterpart of GetLiabilityAccountsCY; the five arguments are unchanged.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetLiabilityAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the LY suffix changes.
                    _dBContext.ProcedureName = "GetLiabilityAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five-entry parameter array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Passes failures on unchanged.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the List of available Revenue Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetRevenueAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            // Nine-argument revenue lookup that uses the conditional date form, like
            // GetExpenseAccountsCY.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Names the revenue procedure for this call.
                    _dBContext.ProcedureName = "GetRevenueAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // A null date means no RevaluationDate parameter at all, so the array holds
                    // eight entries. A present date is sent as the nullable value, not as text.
                    if (RevaluationDate != null)
                    {
                        _dBContext.AddParameters("RevaluationDate", RevaluationDate);
                    }
                    // The array passed here has eight or nine entries depending on the branch
                    // above.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The caller sees the failure after the scope has rolled back.
                throw ex;
            }
        }
        /// <summary>
        /// LY revenue lookup with the same nine arguments.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetRevenueAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the procedure name differs from GetRevenueAccountsCY.
                    _dBContext.ProcedureName = "GetRevenueAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // Unlike the expense pair, both revenue methods use the same conditional date
                    // handling, so CY and LY here always send the same parameter count for the
                    // same input.
                    if (RevaluationDate != null)
                    {
                        _dBContext.AddParameters("RevaluationDate", RevaluationDate);
                    }
                    // Executes with eight or nine parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        #endregion

        #region GLEntry.aspx and GLEntryBatch.aspx
        /// <summary>
        /// Gets the List available No Linked Accounts which will be used by GL Entry Main Grid.
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetAllNoLinkedAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument lookup for non-linked accounts. It takes no grid list or date, unlike
            // the nine-argument GetAllGLEntryAccountsCY further down.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the no-linked procedure.
                    _dBContext.ProcedureName = "GetAllNoLinkedAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Five values go to the procedure.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    // Returned only after the scope has been completed.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures reach the caller with nothing returned.
                throw ex;
            }
        }

        /// <summary>
        /// LY twin of GetAllNoLinkedAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllNoLinkedAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only this procedure name differs from the CY method.
                    _dBContext.ProcedureName = "GetAllNoLinkedAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five-entry array as the CY method.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the List of Revenue and Expense Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetRevenueExpenseAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Revenue-and-expense lookup in the five-argument form. It has no revaluation inputs,
            // although the separate revenue and expense methods above take them.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // A single procedure serves both account kinds here; the C# side does not
                    // merge two result sets.
                    _dBContext.ProcedureName = "GetRevenueExpenseAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Passes the exception on.
                throw ex;
            }
        }

        /// <summary>
        /// LY form of GetRevenueExpenseAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetRevenueExpenseAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix changes.
                    _dBContext.ProcedureName = "GetRevenueExpenseAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five values as the CY method.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the List available Inventory Asset Accounts.
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">selected Currency</param>
        /// <param name="homeCurrency">Home Currency</param>
        public IEnumerable<AccountPickerDisplayEntity> GetInventoryAssetsAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Inventory-asset lookup in the five-argument form.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the inventory-asset procedure, which is separate from the one
                    // GetAssetAccountsCY uses.
                    _dBContext.ProcedureName = "GetInventoryAssetsAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with the five parameters added above.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures are returned to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// LY counterpart of GetInventoryAssetsAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetInventoryAssetsAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the procedure name differs.
                    _dBContext.ProcedureName = "GetInventoryAssetsAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Five-entry array, the same as in the CY method.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// Gets all the allowed Accounts to be used by GL Entry Batch Grid Accounts
        /// </summary>
        /// <param name="glAccountAccess">bool if user has glAccess</param>
        /// <param name="showAllCurrency">bool if user has show all Currency</param>
        /// <param name="userName">Caller UserName</param>
        /// <param name="currency">Currency</param>
        /// <param name="homeCurrency">local currency</param>
        /// <param name="GridAccountList">Current GL Batch Accounts</param>
        public IEnumerable<AccountPickerDisplayEntity> GetAllGLEntryAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            // Nine-argument GL entry lookup. The date is sent only when present, like the revenue
            // and bank methods.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the GL entry procedure.
                    _dBContext.ProcedureName = "GetAllGLEntryAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    // GridAccountList is passed through as the caller's string; any exclusion or
                    // matching against it happens in the procedure.
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // With a null date this call sends eight parameters, and with a date it sends
                    // nine, the last being the nullable value itself.
                    if (RevaluationDate != null)
                    {
                        _dBContext.AddParameters("RevaluationDate", RevaluationDate);
                    }
                    // Executes with the eight or nine values built above.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the caller after the scope has rolled back.
                throw ex;
            }
        }
        /// <summary>
        /// LY form of GetAllGLEntryAccountsCY, with the same conditional date handling.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllGLEntryAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the LY procedure name changes.
                    _dBContext.ProcedureName = "GetAllGLEntryAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // Same rule as the CY method: the parameter is omitted when the date is null.
                    if (RevaluationDate != null)
                    {
                        _dBContext.AddParameters("RevaluationDate", RevaluationDate);
                    }
                    // Executes with eight or nine parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        /// <summary>
        /// Gets the list of account that will be used by the Recon Only mode in GL Entry Grid
        /// </summary>
        /// <param name="glAccountAccess">bool if has GL access</param>
        /// <param name="userName">caller userName</param>
        public IEnumerable<AccountPickerDisplayEntity> GetReconOnlyCY(bool glAccountAccess, string userName)
        {
            // Two-argument lookup taking only the GL access flag and user name, the same shape as
            // GetAllAccountsAllCurrencyCY.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the recon-only procedure.
                    _dBContext.ProcedureName = "GetReconOnlyCY";
                    _dBContext.CreateParameters();
                    // The flag and user name are the only inputs, so no currency narrowing is
                    // possible from here.
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("strUserName", userName);
                    // Runs with a two-entry parameter array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures reach the caller with no rows.
                throw ex;
            }
        }
        /// <summary>
        /// LY counterpart of GetReconOnlyCY, also with two arguments.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetReconOnlyLY(bool glAccountAccess, string userName)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix changes.
                    _dBContext.ProcedureName = "GetReconOnlyLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("strUserName", userName);
                    // Same two-entry array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }

        #region BankDepositBatch.aspx
        /// <summary>
        /// Payment account type and charges
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetPaymentAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument payment-account lookup.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the payment procedure; the remaining steps match the other
                    // five-argument methods.
                    _dBContext.ProcedureName = "GetPaymentAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on after rollback.
                throw ex;
            }
        }
        /// <summary>
        /// LY twin of GetPaymentAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetPaymentAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the procedure name differs.
                    _dBContext.ProcedureName = "GetPaymentAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five values as the CY method.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow.
                throw ex;
            }
        }
        /// <summary>
        /// Receipts and deposits
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetReceiptsAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument receipts lookup, sitting in the same region as the payment lookups.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the receipts procedure.
                    _dBContext.ProcedureName = "GetReceiptsAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures reach the caller.
                throw ex;
            }
        }
        /// <summary>
        /// LY form of GetReceiptsAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetReceiptsAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix changes.
                    _dBContext.ProcedureName = "GetReceiptsAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Five-entry array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Function to get the Bank Accounts
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetBankAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            // Nine-argument bank-account lookup with the conditional date form.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the bank procedure. The blank line that follows has no effect on the
                    // order of steps.
                    _dBContext.ProcedureName = "GetBankAccountsCY";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);

                    // From here the revaluation and grid values follow the five shared ones, in
                    // the same order as the other nine-argument methods.
                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // Omitted when null, so a call without a date sends eight parameters; with a
                    // date, the DateTime? itself is sent.
                    if (RevaluationDate != null)
                    {
                        _dBContext.AddParameters("RevaluationDate", RevaluationDate);
                    }
                    // Executes with eight or nine values.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the caller after the scope has rolled back.
                throw ex;
            }
        }
        /// <summary>
        /// LY counterpart of GetBankAccountsCY, with the same conditional date handling.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetBankAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency, bool isForeignCurrencyRevaluation, bool isGridAccount, string GridAccountList, DateTime? RevaluationDate)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only this name differs from the CY method.
                    _dBContext.ProcedureName = "GetBankAccountsLY";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);

                    _dBContext.AddParameters("isForeignCurrencyRevaluation", isForeignCurrencyRevaluation);
                    _dBContext.AddParameters("isGridAccount", isGridAccount);
                    _dBContext.AddParameters("GridAccountList", GridAccountList);
                    // As in the CY method, no RevaluationDate parameter is added for a null date.
                    if (RevaluationDate != null)
                    {
                        _dBContext.AddParameters("RevaluationDate", RevaluationDate);
                    }
                    // Executes with eight or nine parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow.
                throw ex;
            }
        }

        #region TPPayment.aspx
        /// <summary>
        ///  this is for general payment from TPPayment.aspx
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetPaymentsDirectAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument lookup in the TPPayment region.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the payments-direct procedure, which is separate from
                    // GetPaymentAccountsCY's.
                    _dBContext.ProcedureName = "GetPaymentsDirectAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures are returned to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// LY form of GetPaymentsDirectAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetPaymentsDirectAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix changes.
                    _dBContext.ProcedureName = "GetPaymentsDirectAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five-entry array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        #endregion
        #region TPBankTransfer.aspx
        /// <summary>
        /// This is for bank transfer payment form TPBankTransfer.aspx
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetBankTransferAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument bank-transfer lookup. It takes no revaluation inputs, unlike
            // GetBankAccountsCY.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the bank-transfer procedure.
                    _dBContext.ProcedureName = "GetBankTransferAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on.
                throw ex;
            }
        }
        /// <summary>
        /// LY twin of GetBankTransferAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetBankTransferAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the procedure name differs.
                    _dBContext.ProcedureName = "GetBankTransferAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Five-entry array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        #endregion
        #region TPTransfer.aspx
        /// <summary>
        /// Asset and Liability Accounts, no Bank Accounts from TPTransfer.aspx
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAssetLiabilityNoBankAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument lookup in the TPTransfer region.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Any exclusion of accounts is done by this procedure; the C# side sends the
                    // same five values as the other lookups.
                    _dBContext.ProcedureName = "GetAssetLiabilityNoBankAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures reach the caller.
                throw ex;
            }
        }
        /// <summary>
        /// LY form of GetAssetLiabilityNoBankAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAssetLiabilityNoBankAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix changes.
                    _dBContext.ProcedureName = "GetAssetLiabilityNoBankAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five values.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        #endregion
        #region Miscellenous ControlPanel
        /// <summary>
        /// Function to get VAT Accounts
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetVATAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument VAT lookup.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the VAT procedure.
                    _dBContext.ProcedureName = "GetVATAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// LY counterpart of GetVATAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetVATAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the procedure name differs.
                    _dBContext.ProcedureName = "GetVATAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Five-entry array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        /// <summary>
        /// Function to get POS Clearing Accounts
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetPOSClearingAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument POS clearing lookup.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the POS clearing procedure.
                    _dBContext.ProcedureName = "GetPOSClearingAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures are passed on.
                throw ex;
            }
        }
        /// <summary>
        /// LY form of GetPOSClearingAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetPOSClearingAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix changes.
                    _dBContext.ProcedureName = "GetPOSClearingAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five values.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        /// <summary>
        /// Function to get Landed Cost Accounts
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetLandedCostAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument landed-cost lookup.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the landed-cost procedure.
                    _dBContext.ProcedureName = "GetLandedCostAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception reaches the caller.
                throw ex;
            }
        }
        /// <summary>
        /// LY twin of GetLandedCostAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetLandedCostAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the procedure name differs.
                    _dBContext.ProcedureName = "GetLandedCostAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Five-entry array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback. The XML summary after the closing brace belongs to
                // GetServiceSetsAccountsCY below.
                throw ex;
            }
        }   /// <summary>
            /// Function to get Service Sets Accounts
            /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetServiceSetsAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument service-sets lookup.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the service-sets procedure.
                    _dBContext.ProcedureName = "GetServiceSetsAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures go to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// LY form of GetServiceSetsAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetServiceSetsAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix changes.
                    _dBContext.ProcedureName = "GetServiceSetsAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five values.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        /// <summary>
        /// Function to get All the accounts (asset, liability,revenue,expense,equity) with the exception of all bank accounts
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllAcctsNoBankAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument lookup whose exclusions are done by the procedure. The sent values
            // match every other five-argument method.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the no-bank procedure. This is a different one from the GL entry
                    // no-bank procedure used further down.
                    _dBContext.ProcedureName = "GetAllAcctsNoBankAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on.
                throw ex;
            }
        }
        /// <summary>
        /// LY counterpart of GetAllAcctsNoBankAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllAcctsNoBankAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the procedure name differs.
                    _dBContext.ProcedureName = "GetAllAcctsNoBankAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Five-entry array.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }
        /// <summary>
        /// Function to get the accounts that will be used by GLEntryBatch.aspx and INV_VE_GLEntry.aspx
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllGLEntryNoBankAccountsCY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            // Five-argument GL entry lookup that takes no grid list or date, unlike the
            // nine-argument GetAllGLEntryAccountsCY.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the GL entry no-bank procedure.
                    _dBContext.ProcedureName = "GetAllGLEntryNoBankAccountsCY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Executes with five parameters.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Failures reach the caller.
                throw ex;
            }
        }
        /// <summary>
        /// LY form of GetAllGLEntryNoBankAccountsCY.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAllGLEntryNoBankAccountsLY(bool glAccountAccess, bool showAllCurrency, string userName, string currency, string homeCurrency)
        {
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Only the suffix changes.
                    _dBContext.ProcedureName = "GetAllGLEntryNoBankAccountsLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("bitGLAccountAccess", glAccountAccess);
                    _dBContext.AddParameters("bitShowAllCurrency", showAllCurrency);
                    _dBContext.AddParameters("strUserName", userName);
                    _dBContext.AddParameters("strCurrency", currency);
                    _dBContext.AddParameters("strHomeCurrency", homeCurrency);
                    // Same five values.
                    IEnumerable<AccountPickerDisplayEntity> result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow after rollback.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the department from the GL Number
        /// </summary>
        /// <param name="glNumber"></param>
        public IEnumerable<DepartmentDisplayEntity> GetDepartmentFromAccount(string glNumber)
        {
            // The only method here that returns DepartmentDisplayEntity rows and has no CY or LY
            // twin. It sends a single parameter.
            try
            {
                using (TransactionScope tx = new TransactionScope())
                {
                    // Selects the department procedure. The same context and transaction steps
                    // apply as for the account lookups.
                    _dBContext.ProcedureName = "GetDepartmentFromAccount";
                    _dBContext.CreateParameters();
                    // glNumber is sent as the caller's string, under the name intGLNumber, with no
                    // parsing or conversion here.
                    _dBContext.AddParameters("intGLNumber", glNumber);
                    // The generic argument changes here, so rows are mapped to
                    // DepartmentDisplayEntity rather than the account entity.
                    IEnumerable<DepartmentDisplayEntity> result = _dBContext.ExecWithStoreProcedure<DepartmentDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    // Returned after Save and Complete, like the account lookups.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrow; the scope rolled back when the using block was left.
                throw ex;
            }
        }
        #endregion
    }
}
