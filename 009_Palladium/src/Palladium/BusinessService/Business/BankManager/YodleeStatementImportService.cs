/*
 * Wraps stored procedures for imported bank statements, account balances and review flags, and
 * also supplies one fixed list of transaction types. Every database method follows the same
 * sequence on the inherited _dBContext: set ProcedureName, call CreateParameters, add named
 * parameters, execute, then call Save. ProcedureName and Parameters live on that shared context,
 * so within a call those steps must run in that order, and each call overwrites what the previous
 * one set. The read methods turn their rows into lists with ToList. The two update methods run
 * inside a TransactionScope and return the fixed text "Done".
 */
namespace Palladium.BusinessService.Business.BankManager
{
    #region NameSpace
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Palladium.Entities.Yodlee;
    #endregion
    /// <summary>
    /// Class YodleeStatementImportService.
    /// </summary>
    public class YodleeStatementImportService : BaseService
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="YodleeStatementImportService"/> class.
        /// </summary>
        public YodleeStatementImportService() : base(false)
        {
        }

        /// <summary>
        /// Gets the yodlee bank import statement.
        /// </summary>
        /// <param name="YodleeAccountNumber">The yodlee account number.</param>
        /// <param name="PalladiumAccountNumber">The palladium account number.</param>
        /// <param name="IsProcessed">if set to <c>true</c> [is processed].</param>
        /// <returns>Palladium.Entities.Yodlee.StatementImportEntity.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<StatementImportEntity> GetYodleeBankImportStatement(string YodleeAccountNumber, string PalladiumAccountNumber, int IsProcessed,DateTime FromDate,DateTime ToDate,decimal OpeningBalance)
        {
            try
            {
                // GetExecuteSqlCommand takes no arguments, so the procedure name and parameters
                // must be in place on _dBContext before it is called below.
                _dBContext.ProcedureName = "GetYodleeBankImportStatement";
                _dBContext.CreateParameters();
                // The names passed to AddParameters must match the procedure's parameter names,
                // not the C# argument names; for example, the opening balance goes in as
                // OpeningBalance2.
                _dBContext.AddParameters("YodleeAccountNumber", YodleeAccountNumber);
                _dBContext.AddParameters("PalladiumAccountNumber", PalladiumAccountNumber);
                // IsProcessed is passed as an int rather than a bool, and its range is not checked
                // here.
                _dBContext.AddParameters("IsProcessed", IsProcessed);
                _dBContext.AddParameters("FromDate", FromDate);
                _dBContext.AddParameters("ToDate", ToDate);
                _dBContext.AddParameters("OpeningBalance2", OpeningBalance);
                // ToList runs the procedure and reads every row at once. The query therefore
                // completes inside the try block and before Save is called, and the caller gets a
                // finished list rather than a deferred sequence.
                var Result = _dBContext.ExecWithStoreProcedure<StatementImportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return Result;
            }
            catch (Exception ex)
            {
                // Any failure in building parameters, running the procedure or saving is rethrown
                // to the caller; nothing is logged or swallowed here.
                throw ex;
            }
        }
        /// <summary>
        /// Gets the yodlee bank balance.
        /// </summary>
        /// <param name="PalladiumAccountNumber">The palladium account number.</param>
        /// <returns>Palladium.Entities.Yodlee.BankBalanceEntity.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<BankBalanceEntity> GetYodleeBankBalance(string PalladiumAccountNumber)
        {
            try
            {
                // This follows the same sequence as the statement query but sends only the account
                // number. The list is empty when the procedure returns no rows.
                _dBContext.ProcedureName = "GetYodleeBankBalance";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PalladiumAccountNumber", PalladiumAccountNumber);
                var Result = _dBContext.ExecWithStoreProcedure<BankBalanceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the yodlee bank last import statement.
        /// </summary>
        /// <param name="YodleeAccountNumber">The yodlee account number.</param>
        /// <param name="PalladiumAccountNumber">The palladium account number.</param>
        /// <returns>Palladium.Entities.Yodlee.StatementImportEntity.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<StatementImportEntity> GetYodleeBankLastImportStatement(string YodleeAccountNumber, string PalladiumAccountNumber)
        {
            try
            {
                // Only the two account numbers are sent, with no date range or processed flag.
                // Rows map to the same StatementImportEntity shape as the full statement query.
                _dBContext.ProcedureName = "GetYodleeBankLastImportStatement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("YodleeAccountNumber", YodleeAccountNumber);
                _dBContext.AddParameters("PalladiumAccountNumber", PalladiumAccountNumber);
                var Result = _dBContext.ExecWithStoreProcedure<StatementImportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the opening balance.
        /// </summary>
        /// <param name="palladiumAccountNumber">The palladium account number.</param>
        /// <returns>IEnumerable&lt;StatementImportEntity&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<StatementImportEntity> GetOpeningBalance(string palladiumAccountNumber)
        {
            try
            {
                // The stored procedure name differs from the method name. Rows map to
                // StatementImportEntity, the same type the statement queries return.
                _dBContext.ProcedureName = "GetYodleeAccountOpeningBalance";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PalladiumAccountNumber", palladiumAccountNumber);
                var Result = _dBContext.ExecWithStoreProcedure<StatementImportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the virctual opening balance.
        /// </summary>
        /// <param name="palladiumAccountNumber">The palladium account number.</param>
        /// <param name="DateTime">The date time.</param>
        /// <returns>IEnumerable&lt;StatementImportEntity&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<StatementImportEntity> GetVirctualOpeningBalance(string palladiumAccountNumber,DateTime DateTime)
        {
            try
            {
                // The single date argument is sent under the name FromDate, the same name the
                // statement query uses for the start of its range.
                _dBContext.ProcedureName = "GetYodleeAccountVirctualOpeningBalance";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PalladiumAccountNumber", palladiumAccountNumber);
                _dBContext.AddParameters("FromDate", DateTime);
                var Result = _dBContext.ExecWithStoreProcedure<StatementImportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the yodlee transaction type.
        /// </summary>
        /// <returns>Palladium.Entities.Yodlee.TransactionTypeEntity.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<TransactionTypeEntity> GetYodleeTransactionType()
        {
            try
            {
                // No database call is made. The list is built in memory on each call with two
                // entries, id 0 and then id 1, so callers always get exactly these two options in
                // that order.
                var result = new List<TransactionTypeEntity>();
                var entity = new TransactionTypeEntity { TransactionTypeId = 0, TransactionTypeName = "New Transaction" };
                result.Add(entity);
                entity = new TransactionTypeEntity { TransactionTypeId = 1, TransactionTypeName = "Reviewed Transaction" };
                result.Add(entity);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Updates the yodlee processed pending.
        /// </summary>
        /// <param name="StrIds">The string ids.</param>
        /// <param name="PalladiumAccountNumber">The palladium account number.</param>
        /// <param name="IsActiveTab">The is active tab.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="System.Exception"></exception>
        public string UpdateYodleeProcessedPending(string StrIds, string PalladiumAccountNumber, int IsActiveTab)
        {
            try
            {
                // The scope is completed only after the procedure and Save both succeed. If either
                // throws, Complete is skipped, and disposing the scope at the end of the using
                // block rolls back any work enlisted in it.
                using (var scope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateYodleeProcessedPending";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StrIds", StrIds);
                    _dBContext.AddParameters("PalladiumAccountNumber", PalladiumAccountNumber);
                    _dBContext.AddParameters("IsActiveTab", IsActiveTab);
                    // This update path passes ProcedureName and the Parameters list directly to
                    // ExecWithStoreProcedureDataTable instead of building a command with
                    // GetExecuteSqlCommand.
                    var Result = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    scope.Complete();
                    // "Done" is returned only when nothing above threw, so it carries no
                    // information beyond success; failures reach the caller as exceptions.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Updates the yodlee opening balance.
        /// </summary>
        /// <param name="openingBalance">The opening balance.</param>
        /// <param name="palladiumAccountNumber">The palladium account number.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="System.Exception"></exception>
        public string UpdateYodleeOpeningBalance(decimal openingBalance,string palladiumAccountNumber)
        {
            try
            {
                // This uses the same transactional pattern as the pending update: Complete runs
                // only after the procedure and Save succeed, and otherwise disposal rolls back the
                // enlisted work.
                using (var scope = new System.Transactions.TransactionScope())
                {
                    // Nothing here chooses between inserting and updating; the same two parameters
                    // are sent in either case, and any such choice is left to the procedure.
                    _dBContext.ProcedureName = "AddUpdateYodleeOpeningBalance";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PalladiumAccountNumber", palladiumAccountNumber);
                    _dBContext.AddParameters("OpeningBalance", openingBalance);
                    var Result = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
