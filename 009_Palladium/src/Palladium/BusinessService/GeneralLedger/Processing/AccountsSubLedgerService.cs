/*
 * Writes, clears and reads the sub-ledger rows of one general ledger account by calling stored
 * procedures on the database context inherited from BaseService. Each method takes the same steps
 * on that shared context: set ProcedureName, call CreateParameters, add named parameters, then
 * execute. The GL number text is turned into the account key by
 * Settings.mSysFunctions.GetAccountNumber in every call. Insert runs one procedure call per
 * journal entry inside a TransactionScope, so the inserted rows are committed only when the whole
 * loop finishes and Complete is reached.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;

using Settings = NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.GeneralLedger.Processing
{
    public class AccountsSubLedgerService : BaseService
    {
        public AccountsSubLedgerService() : base(false)
        {
        }
        /// <summary>
        /// Fills in missing values on each entry in place, so the caller's objects are changed,
        /// then inserts each entry with its own procedure call. A null or empty collection inserts
        /// nothing but still completes the scope and returns "Done".
        /// </summary>
        public string InsertIntoTblAccountsSL(string glNumber, ObservableCollection<JournalEntEntity> ItemEntities)
        {
            try
            {
                using (TransactionScope Scope = new TransactionScope())
                {
                    if (ItemEntities != null)
                    {
                        if (ItemEntities.Count > 0)
                        {
                            // Entries are handled in collection order, one stored procedure call
                            // and one Save for each entry.
                            for (int i = 0; i <= ItemEntities.Count - 1; i++)
                            {
                                // An entry with no date takes the current session date from the
                                // system settings, so every inserted row has a date.
                                if (!ItemEntities.ElementAt(i).EntDate.HasValue)
                                {
                                    ItemEntities.ElementAt(i).EntDate = Settings.mSysVariables.dteSessionDate;
                                }
                                // Null text fields become empty strings before insertion, so the
                                // procedure gets "" rather than a null for Source, Comment,
                                // Description and Asset.
                                if (ItemEntities.ElementAt(i).Source == null)
                                {
                                    ItemEntities.ElementAt(i).Source = "";
                                }
                                if (ItemEntities.ElementAt(i).Comment == null)
                                {
                                    ItemEntities.ElementAt(i).Comment = "";
                                }
                                if (ItemEntities.ElementAt(i).Description == null)
                                {
                                    ItemEntities.ElementAt(i).Description = "";
                                }
                                if (ItemEntities.ElementAt(i).Asset == null)
                                {
                                    ItemEntities.ElementAt(i).Asset = "";
                                }
                                if (ItemEntities.ElementAt(i).Debits == 0M)
                                {
                                    ItemEntities.ElementAt(i).Debits = 0M;
                                }
                                if (ItemEntities.ElementAt(i).Credits == 0M)
                                {
                                    ItemEntities.ElementAt(i).Credits = 0M;
                                }
                                if (ItemEntities.ElementAt(i).Amount == 0M)
                                {
                                    ItemEntities.ElementAt(i).Amount = 0M;
                                }
                                // The procedure name and parameter list are set again on every
                                // pass, and the GL number is converted again each time even though
                                // it is the same for every entry.
                                this._dBContext.ProcedureName = "InsertIntoTblAccountsSL";
                                this._dBContext.CreateParameters();
                                // A null account number is sent as DBNull.Value rather than as a
                                // missing parameter.
                                this._dBContext.AddParameters("SQintGLNumber", (object)Settings.mSysFunctions.GetAccountNumber(glNumber) ?? DBNull.Value);
                                this._dBContext.AddParameters("SQdteEntDate", (object)ItemEntities[i].EntDate ?? DBNull.Value);
                                this._dBContext.AddParameters("SQstrSource", ItemEntities[i].Source ?? "");
                                this._dBContext.AddParameters("SQstrComment", ItemEntities[i].Comment ?? "");
                                this._dBContext.AddParameters("SQstrDesc", ItemEntities[i].Description ?? "");
                                this._dBContext.AddParameters("SQstrAsset", ItemEntities[i].Asset ?? "");
                                this._dBContext.AddParameters("SQdecDebits", (object)ItemEntities[i].Debits ?? 0);
                                this._dBContext.AddParameters("SQdecCredits", (object)ItemEntities[i].Credits ?? 0);
                                this._dBContext.AddParameters("SQdecAmount", (object)ItemEntities[i].Amount ?? 0);
                                // The entry is executed and then saved before the next entry is
                                // processed, all within the same transaction scope.
                                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                                this._dBContext.Save();
                            }
                        }
                    }
                    // This is reached only if no entry threw. If an exception skips this step, the
                    // scope is disposed without Complete, the transaction is rolled back, and the
                    // exception is rethrown below.
                    Scope.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Removes the sub-ledger rows for the given GL number with one procedure call. This call
        /// runs outside any TransactionScope and returns "Done" on success.
        /// </summary>
        public string DeleteFromTblAccountsSL(string glNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "DeleteFromTblAccountsSL";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQGLNumber", (object)Settings.mSysFunctions.GetAccountNumber(glNumber) ?? DBNull.Value);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the currency values that the procedure yields for the account as strings. Only
        /// the first parameter is passed, and here that is the single GL number parameter.
        /// </summary>
        public IEnumerable<string> GetCurrencyByGLNumber(string glNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetCurrencyByGLNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQGLNumber", (object)Settings.mSysFunctions.GetAccountNumber(glNumber) ?? DBNull.Value);
                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), new object[] { this._dBContext.Parameters.ToArray().FirstOrDefault<System.Data.IDbDataParameter>() });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the procedure's rows for the account, mapped to JournalEntEntity.
        /// </summary>
        public IEnumerable<JournalEntEntity> GetAllByGLNumber(string glNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetAllByGLNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQGLNumber", (object)Settings.mSysFunctions.GetAccountNumber(glNumber) ?? DBNull.Value);
                return this._dBContext.ExecWithStoreProcedure<JournalEntEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Follows the same steps as GetAllByGLNumber, but calls the transactions-in-account
        /// procedure.
        /// </summary>
        public IEnumerable<JournalEntEntity> GetTransactionsInAccountByGLNumber(string glNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetTransactionsInAccountByGLNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQGLNumber", (object)Settings.mSysFunctions.GetAccountNumber(glNumber) ?? DBNull.Value);
                return this._dBContext.ExecWithStoreProcedure<JournalEntEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
