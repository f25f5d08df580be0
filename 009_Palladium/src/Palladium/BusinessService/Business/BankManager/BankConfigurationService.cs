/*
 * Reads and writes Yodlee bank configuration, bank, country and statement-import data through
 * stored procedures on the inherited _dBContext. Each method runs the same steps in order: set
 * ProcedureName, call CreateParameters, add named parameters, execute, then call Save.
 * ProcedureName and the parameter list are held on the shared context rather than passed in, so
 * calls on one instance must not overlap, and each method sets both before it executes. Insert,
 * update and delete of a configuration all go to one procedure and differ only in the strAction
 * code I, U or D. The three configuration writes and the statement-import write run inside a
 * TransactionScope.
 */
using Palladium.Entities;
using NorreLio.Obberen.Common.Settings;
using Palladium.Model;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities.Yodlee;

namespace Palladium.BusinessService.Business.BankManager
{
    public class BankConfigurationService : BaseService
    {
        public BankConfigurationService() : base() { }

        /// <summary>
        /// Returns every row of GetYodleeBankConfig; no parameters are added after
        /// CreateParameters, and only the command text is passed to the execute call.
        /// </summary>
        public IEnumerable<BankConfigurationEntity> GetBankConfigurationList()
        {
            try
            {
                _dBContext.ProcedureName = "GetYodleeBankConfig";
                _dBContext.CreateParameters();
                // ToList reads all rows before Save runs, so the returned list does not depend on
                // the context afterwards.
                var GetData = _dBContext.ExecWithStoreProcedure<BankConfigurationEntity>(_dBContext.GetExecuteSqlCommand()).ToList();

                _dBContext.Save();

                return GetData;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// CountryISOCode is the only parameter; unlike GetBankConfigurationList, the parameter
        /// array is passed along with the command so the procedure receives it.
        /// </summary>
        public IEnumerable<Entities.Yodlee.BankEntity> GetBankList(string CountryISOCode)
        {
            try
            {
				_dBContext.ProcedureName = "GetYodleeBanks";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CountryISOCode", CountryISOCode);

                var GetData = _dBContext.ExecWithStoreProcedure<Entities.Yodlee.BankEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();				
                _dBContext.Save();

                return GetData;				

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Country rows come back as the same BankEntity type that GetBankList returns,
        /// materialized before Save.
        /// </summary>
        public IEnumerable<Entities.Yodlee.BankEntity> GetCountryList()
        {
            try
            {                
                _dBContext.ProcedureName = "GetCountryList";
                _dBContext.CreateParameters();
                var GetData = _dBContext.ExecWithStoreProcedure<Entities.Yodlee.BankEntity>(_dBContext.GetExecuteSqlCommand()).ToList();

                _dBContext.Save();

                return GetData;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends only Id and strAction D to the configuration procedure that also inserts and
        /// updates; called with no argument, id defaults to 0 and Id 0 is sent.
        /// </summary>
        public string DeleteBankConfiguration(int id = 0)
        {
            try
            {
                // If the procedure or Save throws, the scope is disposed without Complete and the
                // ambient transaction rolls back; returning inside the using block still disposes
                // the scope after Complete, which commits.
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateDeletetblYodleeBankConfig";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Id", Convert.ToInt32(id));
                    _dBContext.AddParameters("strAction", "D");
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string SaveBankConfiguration(Entities.Yodlee.BankConfigurationEntity entity)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateDeletetblYodleeBankConfig";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Id", entity.Id );
                    _dBContext.AddParameters("BankName", entity.BankName);
                    _dBContext.AddParameters("AccountId", entity.AccountId);
                    _dBContext.AddParameters("AccountNumber", entity.AccountNumber);
                    _dBContext.AddParameters("IsInactive", entity.IsInactive);
                    _dBContext.AddParameters("CreatedBy", entity.CreatedBy);
                    _dBContext.AddParameters("UpdatedBy", entity.UpdatedBy);
                    _dBContext.AddParameters("strAction", "I");
                    _dBContext.AddParameters("IdBank", entity.IdBank);
                    _dBContext.AddParameters("LastStatementDate", entity.LastStatementDate);	
                    _dBContext.AddParameters("PalladiumBankAccount", entity.PalladiumBankAccount);
					_dBContext.AddParameters("InactiveAccount", entity.InactiveAccount);
                    _dBContext.AddParameters("ProviderAccountId", entity.ProviderAccountId);
                    // Uses the DataTable variant, passing the procedure name and the parameter
                    // list itself rather than the command text and an array; whatever table it
                    // returns is discarded.
                    _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    

                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Passes bankID as BankId to GetYodleeBankConfigAccount and returns the configuration rows
        /// it yields as a materialized list.
        /// </summary>
        public IEnumerable<BankConfigurationEntity> GetBankAccountList(int bankID)
        {
            try
            {
                _dBContext.ProcedureName = "GetYodleeBankConfigAccount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BankId", bankID);

                var GetData = _dBContext.ExecWithStoreProcedure<BankConfigurationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();

                return GetData;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Stores one imported statement transaction through AddUpdateDeletetblStatementImport with
        /// strAction I, inside a transaction scope that rolls back if the procedure or Save throws.
        /// </summary>
        public string SaveAccountTransactions(StatementImportEntity entity)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateDeletetblStatementImport";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StatementDescription", Convert.ToString(entity.StatementDescription));
                    // If these fields are null, Convert gives DateTime.MinValue here and for
                    // RetrivedDate, 0 for Amount and false for IsProcessed, so the procedure
                    // receives those values rather than a database null.
                    _dBContext.AddParameters("TransactionDate", Convert.ToDateTime(entity.TransactionDate));
                    _dBContext.AddParameters("DocumentType", Convert.ToString(entity.DocumentType));
                    _dBContext.AddParameters("AccountType", Convert.ToString(entity.AccountType));
                    _dBContext.AddParameters("Amount", Convert.ToDecimal(entity.Amount));
                    _dBContext.AddParameters("Reference", Convert.ToString(entity.Reference));
                    _dBContext.AddParameters("YodleeAccountNumber", Convert.ToString(entity.YodleeAccountNumber));
                    _dBContext.AddParameters("PalladiumAccountNumber", Convert.ToString(entity.PalladiumAccountNumber));
                    _dBContext.AddParameters("RetrivedDate", Convert.ToDateTime(entity.RetrivedDate));
                    _dBContext.AddParameters("IsProcessed", Convert.ToBoolean(entity.IsProcessed));
                    _dBContext.AddParameters("strAction", "I");
                    // A null TransactionType is sent as an empty string instead of null.
                    _dBContext.AddParameters("TransactionType",  entity.TransactionType ?? string.Empty);
                    _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);

                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Updates a configuration row with the same parameter set as SaveBankConfiguration, with
        /// strAction U; the result is discarded and "Done" is returned once the scope completes.
        /// </summary>
        public string  UpdateBankConfiguration(Palladium.Entities.Yodlee.BankConfigurationEntity entity)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateDeletetblYodleeBankConfig";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Id", entity.Id);
                    _dBContext.AddParameters("BankName", entity.BankName);
                    _dBContext.AddParameters("AccountId", entity.AccountId);
                    _dBContext.AddParameters("AccountNumber", entity.AccountNumber);
                    _dBContext.AddParameters("IsInactive", entity.IsInactive);
                    _dBContext.AddParameters("CreatedBy", entity.CreatedBy);
                    _dBContext.AddParameters("UpdatedBy", entity.UpdatedBy);
                    _dBContext.AddParameters("strAction", "U");
                    _dBContext.AddParameters("IdBank", entity.IdBank);
                    _dBContext.AddParameters("LastStatementDate", entity.LastStatementDate);
                    _dBContext.AddParameters("PalladiumBankAccount", entity.PalladiumBankAccount);
                    _dBContext.AddParameters("InactiveAccount", entity.InactiveAccount);
                    _dBContext.AddParameters("ProviderAccountId", entity.ProviderAccountId);
                    // Like the insert, this goes through the DataTable variant with the raw
                    // parameter list.
                    _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);


                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
