/*
 * Reads and writes general-ledger account sets through stored procedures and a repository on the
 * _dBContext inherited from BaseService. Each stored-procedure call follows the same order: set
 * ProcedureName, call CreateParameters, add the named parameters, then run the command from
 * GetExecuteSqlCommand with those parameters. The count and list methods serve paged searches, the
 * insert/update call sends the entity's fields, and the delete removes the set and then clears the
 * inventory flag on linked GL accounts. Exceptions are rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;

namespace Palladium.BusinessService.GeneralLedger
{
    public class AccountSetsService : BaseService
    {
        public AccountSetsService() : base(false)
        {
        }

        /// <summary>
        /// Returns the number of account sets matching the flag and search text; FirstOrDefault
        /// yields 0 when the procedure returns no rows.
        /// </summary>
        public int GetAccountSetDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountSetDataCount";

                _dBContext.CreateParameters();
                // A boxed bool is never null, so the flag itself is always sent; only a null
                // search text becomes DBNull.
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("Search", (object)SearchText ?? DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                    .ToList().FirstOrDefault();
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one page of account sets; pageNumber and pageSize go straight to the procedure,
        /// which does the paging.
        /// </summary>
        public IEnumerable<AccountSetEntity> GetAccountSetList(bool isActive, int pageNumber, int pageSize, String searchText)
        {
            try
            {
                // Complete marks the scope to commit when the using block disposes it, which
                // happens only after Save succeeds.
                using (var transaction = new TransactionScope())
                {


                    _dBContext.ProcedureName = "GetAccountSetList";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", (object)searchText ?? DBNull.Value);
                    // ToList runs the query and holds the rows in memory before Save and before
                    // the scope ends.
                    var first = _dBContext.ExecWithStoreProcedure<AccountSetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList(); 
                   
                    _dBContext.Save();
                    transaction.Complete();
                    return first;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns false for a null entity without touching the database, otherwise true once the
        /// procedure has run and Save has finished.
        /// </summary>
        public bool InsertUpdateAccountSet(AccountSetEntity accountSet, string UpdateID)
        {
            try
            {
                if (accountSet != null)
                {
                    _dBContext.ProcedureName = "InsertUpdateAccountSet";
                    _dBContext.CreateParameters();
                    // A null or empty UpdateID is sent as an empty string, so the procedure never
                    // receives a null here.
                    _dBContext.AddParameters("updateID", string.IsNullOrEmpty(UpdateID) ? "" : UpdateID);
                    _dBContext.AddParameters("strAcctSet", accountSet.AcctSetID);
                    _dBContext.AddParameters("blnBuyout", accountSet.IsBuyout);
                    _dBContext.AddParameters("blnInactive", accountSet.IsInactive);
                    _dBContext.AddParameters("blnService", accountSet.IsService);
                    _dBContext.AddParameters("intGLAsset", accountSet.Asset);
                    _dBContext.AddParameters("intGLExpCOGS", accountSet.Expense);
                    _dBContext.AddParameters("intGLRevenue", accountSet.Revenue);
                    _dBContext.AddParameters("intGLVariance", accountSet.Variance);
                    _dBContext.AddParameters("strDesc", accountSet.Description);
                    // The row timestamp is the server's local time, not UTC.
                    _dBContext.AddParameters("dteRowUpdated", DateTime.Now);


                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Deletes the set by AcctSetID and saves, then updates GL accounts tied to the set's Asset
        /// number.
        /// </summary>
        public bool DeletAccountSet(AccountSetEntity accountSet)
        {
            try
            {
                if (accountSet != null)
                {
                  
                        _dBContext.Repository<tblAccountSet>().Delete(accountSet.AcctSetID);
                    
                    _dBContext.Save();

                    // The query is deferred and runs when the loop enumerates it; for example, an
                    // Asset of 1200 selects every account whose intGLNumber is 1200.
                    var gLAccounts = _dBContext.Repository<tblAccount>().Table().Where(a => (a.intGLNumber == accountSet.Asset)); 
                    foreach (var gLAccountToBeUpdated in gLAccounts)
                    {
                        // Each account is updated and saved on its own; an exception for one
                        // account is caught and ignored, so the loop goes on and the method still
                        // returns true.
                        try
                        {
                            gLAccountToBeUpdated.bitInventory = false;
                            _dBContext.Repository<tblAccount>().Update(gLAccountToBeUpdated);
                            _dBContext.Save();
                        }
                        catch (Exception)
                        {
                        }
                    }



                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
