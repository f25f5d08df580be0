/*
 * Gives the journal-entry service its read lookups and its document (attachment) search, save and
 * delete, all run against the shared _dBContext. Most methods run a stored procedure in the same
 * order: set ProcedureName, call CreateParameters to start a fresh parameter list, add named
 * parameters, then execute with GetExecuteSqlCommand() and the parameter array. Because the
 * procedure name and parameters live on _dBContext between these calls, each method must finish
 * that sequence before another starts. The count and description lookups instead query repository
 * tables with LINQ. Single-row lookups return the first row, or the type's default (null or 0)
 * when nothing matches.
 */
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
      {
        #region GetVendTransDoc
        /// <summary>
        /// Finds the vendor transaction linked to one user-data row of a journal entry: i picks the
        /// entry in EntriesList and j picks the row in that entry's UserData. For example, i = 0
        /// and j = 2 reads the third UserData row of the first entry.
        /// </summary>
        public long GetVendTransDoc(JournalEntryHelperEntity journalEntryHelperEntity, int i, int j)
        {
            try
            {
                // ElementAt throws if i or j is past the end of its sequence, so callers must pass
                // indexes within range.
                var DocNo = journalEntryHelperEntity.EntriesList.ElementAt(i).UserData.ElementAt(j).Document;
                // CreateParameters must follow the procedure name and come before any
                // AddParameters, so the parameters of an earlier call are not reused.
                _dBContext.ProcedureName = "GetVendTransDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", DocNo);
                _dBContext.AddParameters("VendName", journalEntryHelperEntity.EntriesList.ElementAt(i).Account);
                // The entry's Account is sent as the vendor name; FirstOrDefault on a long yields
                // 0 when the procedure returns no row, so callers see 0 rather than an exception
                // for "not found".
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region GetCustTransDoc
        /// <summary>
        /// Customer version of GetVendTransDoc: the same i and j indexing, with the entry's Account
        /// sent as CustName to a different procedure.
        /// </summary>
        public long GetCustTransDoc(JournalEntryHelperEntity journalEntryHelperEntity, int i, int j)
        {
            try
            {
                // As in GetVendTransDoc, an out-of-range i or j throws here before any database
                // call is made.
                var DocNo = journalEntryHelperEntity.EntriesList.ElementAt(i).UserData.ElementAt(j).Document;
                _dBContext.ProcedureName = "GetCustTransDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", DocNo);
                _dBContext.AddParameters("CustName", journalEntryHelperEntity.EntriesList.ElementAt(i).Account);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region Documents

        /// <summary>
        /// Searches stored documents using every field of documentEntity as a procedure parameter
        /// and returns the matching rows as DocumentEntity objects.
        /// </summary>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity)
        {
            try
            {
                // The procedure runs inside a TransactionScope; a scope disposed without Complete
                // rolls back, so Complete is reached only when the call succeeds.
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSearch";
                    _dBContext.CreateParameters();
                    // Each nullable field falls back to Convert.DBNull, so an unset value reaches
                    // the procedure as database NULL rather than as a CLR null.
                    _dBContext.AddParameters("DocumentID", documentEntity.DocumentID ?? Convert.DBNull);
                    _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber ?? Convert.DBNull);
                    _dBContext.AddParameters("FileName", documentEntity.FileName ?? Convert.DBNull);
                    _dBContext.AddParameters("Description", documentEntity.Description ?? Convert.DBNull);
                    _dBContext.AddParameters("Extension", documentEntity.Extension ?? Convert.DBNull);
                    // The explicit DbType.Binary keeps the parameter typed as binary even when its
                    // value is DBNull, which carries no type of its own.
                    _dBContext.AddParameters("File", documentEntity.File ?? Convert.DBNull, DbType.Binary);
                    _dBContext.AddParameters("Modified", documentEntity.Modified ?? Convert.DBNull);
                    _dBContext.AddParameters("Type", documentEntity.Type ?? Convert.DBNull);
                    _dBContext.AddParameters("Size", documentEntity.Size ?? Convert.DBNull);
                    _dBContext.AddParameters("UserName", documentEntity.UserName ?? Convert.DBNull);
                    _dBContext.AddParameters("IsEnc", documentEntity.IsEnc ?? Convert.DBNull);
                    _dBContext.AddParameters("AttachOn", documentEntity.AttachOn ?? Convert.DBNull);
                    // LineNo, IsItemLine and IsPosted are passed as they are, with no DBNull
                    // fallback.
                    _dBContext.AddParameters("LineNo", documentEntity.LineNo);
                    _dBContext.AddParameters("IsItemLine", documentEntity.ItemLine);
                    _dBContext.AddParameters("IsPosted", documentEntity.IsPosted);

                    var doc = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Completing the scope before leaving the using block lets its work commit
                    // when the scope is disposed.
                    ts.Complete();
                    return doc;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Deletes one document by its ID through the DocumentsDelete procedure; unlike save and
        /// search, this call is not wrapped in a TransactionScope.
        /// </summary>
        public String DocumentDelete(long DocumentID)
        {
            try
            {
                _dBContext.ProcedureName = "DocumentsDelete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", DocumentID);

                // Runs the procedure without reading rows back; an exception from it skips the
                // return below.
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // "Done" is returned only after the procedure call returns without throwing.
                return "Done";

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Saves a document through the DocumentSave procedure, then calls _dBContext.Save(), both
        /// inside one TransactionScope.
        /// </summary>
        public String DocumentSave(DocumentEntity documentEntity)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", documentEntity.DocumentID ?? Convert.DBNull);
                    // DocumentNumber, Extension, File, Modified and Size are passed as they are,
                    // with no DBNull fallback; the other nullable fields become database NULL when
                    // unset.
                    _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber);
                    _dBContext.AddParameters("FileName", documentEntity.FileName ?? Convert.DBNull);
                    _dBContext.AddParameters("Description", documentEntity.Description ?? Convert.DBNull);
                    _dBContext.AddParameters("Extension", documentEntity.Extension);
                    _dBContext.AddParameters("File", documentEntity.File);
                    _dBContext.AddParameters("Modified", documentEntity.Modified);
                    _dBContext.AddParameters("Type", documentEntity.Type ?? Convert.DBNull);
                    _dBContext.AddParameters("Size", documentEntity.Size);
                    _dBContext.AddParameters("UserName", documentEntity.UserName ?? Convert.DBNull);
                    _dBContext.AddParameters("IsEnc", documentEntity.IsEnc ?? Convert.DBNull);
                    _dBContext.AddParameters("AttachOn", documentEntity.AttachOn ?? Convert.DBNull);
                    _dBContext.AddParameters("IsItemLine", documentEntity.ItemLine);
                    _dBContext.AddParameters("LineNo", documentEntity.LineNo);
                    _dBContext.AddParameters("IsPosted", documentEntity.IsPosted);


                    // The procedure writes the row; nothing is read back, so the saved document's
                    // ID is not returned.
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    // Save() is called before ts.Complete(), so it takes part in the same scope as
                    // the procedure call.
                    _dBContext.Save();


                    // Returns the lowercase literal "done", unlike the "Done" from DocumentDelete;
                    // callers that compare these strings need the exact case.
                    ts.Complete();
                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Utility


        /// <summary>
        /// Counts rows in tblAccountsDeptLY that match both the GL number and the department; 0
        /// means no such pairing exists.
        /// </summary>
        public int GetCountFromAccountsDeptLY(string intAccount, int intDepartment)
        {
            try
            {
                // The Select before Count does not change the result; the count equals the number
                // of rows that pass the Where filter.
                return _dBContext.Repository<tblAccountsDeptLY>().Table().Where(x => x.intGLNumber == intAccount && x.intDept == intDepartment).Select(c => c.intGLNumber).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same count as GetCountFromAccountsDeptLY, but against tblAccountsDept.
        /// </summary>
        public int GetCountFromAccountsDept(string intAccount, int intDepartment)
        {
            try
            {
                return _dBContext.Repository<tblAccountsDept>().Table().Where(x => x.intGLNumber == intAccount && x.intDept == intDepartment).Select(c => c.intGLNumber).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Counts tblAccount rows whose intGLNumber equals the given string; a result above 0 means
        /// the account exists.
        /// </summary>
        public int GetCountFromAccounts(string intAccount)
        {
            try
            {
                return _dBContext.Repository<tblAccount>().Table().Where(x => x.intGLNumber == intAccount).Select(c => c.intGLNumber).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Despite its parameter name, intAccount is compared with the vendor name, strVendName.
        /// </summary>
        public int GetCountFromVendors(string intAccount)
        {
            try
            {
                return _dBContext.Repository<tblVendor>().Table().Where(x => x.strVendName == intAccount).Select(c => c.strVendName).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Counts customers whose strCustName equals intAccount, in the same way as
        /// GetCountFromVendors.
        /// </summary>
        public int GetCountFromCustomers(string intAccount)
        {
            try
            {
                return _dBContext.Repository<tblcustomers>().Table().Where(x => x.strCustName == intAccount).Select(c => c.strCustName).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Counts accounts with this GL number only when intGroupCode is below 3.
        /// </summary>
        public int GetGLNumberCountFromAccounts(string intAccount)
        {
            try
            {
                // For example, a matching account with intGroupCode 2 adds 1, while one with 3 or
                // more adds 0 even though the GL number matches.
                return _dBContext.Repository<tblAccount>().Table().Where(c => c.intGLNumber == intAccount && c.intGroupCode < 3).Select(s => s.intGLNumber).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the description of the account whose GL number equals GLContraAcc, or null when
        /// no account matches.
        /// </summary>
        public string GetDescFromAccounts(string GLContraAcc)
        {
            try
            {
                return _dBContext.Repository<tblAccount>().Table().Where(x => x.intGLNumber == GLContraAcc).Select(c => c.strDesc).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Looks up the vendor's extension row and returns a VendorExEntity holding only TaxName,
        /// or null when the vendor has none.
        /// </summary>
        public VendorExEntity GetTaxNameFromVendorEx(string vendor)
        {
            try
            {
                // The projection sets only TaxName; any other members of the returned entity keep
                // their default values.
                return _dBContext.Repository<tblVendorEx>().Table().Where(x=>x.strVendName== vendor).Select(items => new VendorExEntity {TaxName = items.strTaxName }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Customer version of GetTaxNameFromVendorEx: returns only TaxName from tblCustomerEx, or
        /// null when no row matches.
        /// </summary>
        public CustomerExEntity GetTaxNameFromCustomerEx(string customer)
        {
            try
            {
                return _dBContext.Repository<tblCustomerEx>().Table().Where(x=>x.strCustName== customer).Select(items => new CustomerExEntity { TaxName = items.strTaxName }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs a procedure with ModuleAP as SQTaxDef and returns its first row as a
        /// TaxCodeExtEntity, or null when it returns none.
        /// </summary>
        public TaxCodeExtEntity GetDataForPL_JournalEntryModules_AP(string ModuleAP)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataForPL_JournalEntryModules_AP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQTaxDef", ModuleAP);
                return _dBContext.ExecWithStoreProcedure<TaxCodeExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Passes ModuleAR as SQTaxDef and returns the first row as a TaxCodeExtEntity, or null
        /// when nothing comes back.
        /// </summary>
        public TaxCodeExtEntity GetDataForPL_JournalEntryModules_AR(string ModuleAR)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataForPL_JournalEntryModules_AP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQTaxDef", ModuleAR);
                return _dBContext.ExecWithStoreProcedure<TaxCodeExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns intAccClass of the account whose GL number matches glContraAmount.
        /// </summary>
        public int GetAccClassFromAccountsForGLContaAccount(string glContraAmount)
        {
            try
            {
                // FirstOrDefault on an int gives 0 when no account matches, so 0 cannot be told
                // apart from a class stored as 0.
                return _dBContext.Repository<tblAccount>().Table().Where(c => c.intGLNumber == glContraAmount).Select(s => s.intAccClass).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends the GL contra account and both module values to the GetTopFromTaxDef procedure and
        /// returns the first row, or null.
        /// </summary>
        public TaxDefEntity GetTopFromTaxDef(string GLContrAccount, int ModuleAP, int ModuleAR)
        {
            try
            {
                _dBContext.ProcedureName = "GetTopFromTaxDef";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLContrAccount", GLContrAccount);
                _dBContext.AddParameters("SQModuleAP", ModuleAP);
                _dBContext.AddParameters("SQModuleAR", ModuleAR);
                return _dBContext.ExecWithStoreProcedure<TaxDefEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns department rows for an account and department, both passed as strings.
        /// </summary>
        public IEnumerable<DepartmentsEntity> GetDataFromDepartments(string intAccount, string intDepartment)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataFromDepartments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQintDept", intDepartment);
                _dBContext.AddParameters("SQAccount", intAccount);
                // The procedure result is returned as ExecWithStoreProcedure gives it, whereas
                // GetTaxCodeExtData and the tax-name lookups copy their results into a List first.
                return _dBContext.ExecWithStoreProcedure<DepartmentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first AccountsLYEntity row for the GL number, or null; blnAllowLinkedJE is
        /// passed to the procedure as a parameter.
        /// </summary>
        public AccountsLYEntity GetDataFromAccountsLYForGLContaAccount(bool blnAllowLinkedJE, string intAccount)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataFromAccountsLYForGLContaAccount";
                _dBContext.CreateParameters();
                // The names blnAllowLinkedJE and SQGLNumber must match this procedure's
                // parameters; the sibling method for the current accounts uses IsAllowLinkedJE and
                // GLNumber.
                _dBContext.AddParameters("blnAllowLinkedJE", blnAllowLinkedJE);
                _dBContext.AddParameters("SQGLNumber", intAccount);
                return _dBContext.ExecWithStoreProcedure<AccountsLYEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Counterpart of GetDataFromAccountsLYForGLContaAccount that reads through
        /// GetDataFromAccountsForGLContaAccount and returns an AccountsEntity or null.
        /// </summary>
        public AccountsEntity GetDataFromAccountsForGLContaAccount(bool blnAllowLinkedJE, string intAccount)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataFromAccountsForGLContaAccount";
                _dBContext.CreateParameters();
                // The parameter names here differ from the LY version, so the two methods cannot
                // share one parameter-building step.
                _dBContext.AddParameters("IsAllowLinkedJE", blnAllowLinkedJE);
                _dBContext.AddParameters("GLNumber", intAccount);
                return _dBContext.ExecWithStoreProcedure<AccountsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads one AccountsLYEntity for the GL number, giving the procedure both a home and a
        /// foreign currency code.
        /// </summary>
        public AccountsLYEntity GetDataFromAccountsLY(bool PL_MulticurrencyEnabled, bool blnAllowLinkedJE, string intAccount, string PL_HomeCurrencyCode, string SelectedCurrencyCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataFromAccountsLY";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("blnAllowLinkedJE", blnAllowLinkedJE); 
                _dBContext.AddParameters("SQGLNumber", intAccount);
                _dBContext.AddParameters("SQHomeCurrency", PL_HomeCurrencyCode);
                // With multicurrency off, the foreign code is set to the home code: for home "USD"
                // and selected "EUR", both parameters become "USD" unless PL_MulticurrencyEnabled
                // is true.
                if (PL_MulticurrencyEnabled)
                {
                    _dBContext.AddParameters("SQForeignCurrency", SelectedCurrencyCode);
                }
                else
                {
                    _dBContext.AddParameters("SQForeignCurrency", PL_HomeCurrencyCode);
                }
                return _dBContext.ExecWithStoreProcedure<AccountsLYEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same parameter rules as GetDataFromAccountsLY, but reads through GetDataFromAccounts and
        /// returns an AccountsEntity, or null.
        /// </summary>
        public AccountsEntity GetDataFromAccounts(bool PL_MulticurrencyEnabled, bool blnAllowLinkedJE, string intAccount, string PL_HomeCurrencyCode, string SelectedCurrencyCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataFromAccounts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("blnAllowLinkedJE", blnAllowLinkedJE);
                _dBContext.AddParameters("SQGLNumber", intAccount);
                _dBContext.AddParameters("SQHomeCurrency", PL_HomeCurrencyCode);
                // SelectedCurrencyCode is used only when multicurrency is on; otherwise it is
                // ignored and the home code is sent twice.
                if (PL_MulticurrencyEnabled)
                {
                    _dBContext.AddParameters("SQForeignCurrency", SelectedCurrencyCode);
                }
                else
                {
                    _dBContext.AddParameters("SQForeignCurrency", PL_HomeCurrencyCode);
                }
                return _dBContext.ExecWithStoreProcedure<AccountsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first VendorEntity row for the vendor name, or null when the procedure
        /// returns none.
        /// </summary>
        public VendorEntity GetVendorDataByVendors(string vendor)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorDataByVendors";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Vendor", vendor);
                return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first CustomerEntity row for the customer name, or null when none is
        /// returned.
        /// </summary>
        public CustomerEntity GetCustomerDataByCustomers(string customer)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerDataByCustomers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Customer", customer);
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns every tax-code row for TaxDef, filtered by the Included flag that is sent to the
        /// procedure.
        /// </summary>
        public IEnumerable<TaxCodeExtEntity> GetTaxCodeExtData(string TaxDef, bool Included)
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxCodeExtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQTaxDef", TaxDef);
                _dBContext.AddParameters("Included", Included);
                // ToList copies the rows into a list before returning, so callers can enumerate
                // the result more than once.
                return _dBContext.ExecWithStoreProcedure<TaxCodeExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the tax names found for a vendor, copied into a list; an empty list means none.
        /// </summary>
        public IEnumerable<string> GetTaxNameByVendor(string Vendor)
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxNameByVendor";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendName", Vendor);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the journal entry rows for a document ID as the procedure gives them.
        /// </summary>
        public IEnumerable<JournalEntryEntity> GetJournalEntryDocData(string DocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalEntryDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocID);
                return _dBContext.ExecWithStoreProcedure<JournalEntryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Customer version of GetTaxNameByVendor, sending the name as SQCustName.
        /// </summary>
        public IEnumerable<string> GetTaxNameByCustomer(string Customer)
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxNameByCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCustName",Customer);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Takes the same SQDocID input as GetJournalEntryDocData but reads through the
        /// GetJournalEntryDocDTData procedure.
        /// </summary>
        public IEnumerable<JournalEntryEntity> GetJournalEntryDocDTData(string DocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalEntryDocDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocID);
                return _dBContext.ExecWithStoreProcedure<JournalEntryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs GetAccountsListForJE for a GL number and returns the first integer in its result,
        /// or 0 when there is none.
        /// </summary>
        public int GetAccountsData(string GLNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountsListForJE";
                _dBContext.CreateParameters();
                // A null GLNum is sent as database NULL here, unlike GetAccountsLYData, which
                // passes its value as it is.
                _dBContext.AddParameters("SQGLNumber", GLNum ?? Convert.DBNull);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first integer from the GetAccountsLYData procedure for the GL number, or 0
        /// when no row comes back.
        /// </summary>
        public int GetAccountsLYData(string GLNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountsLYData";
                _dBContext.CreateParameters();
                // GLNum is passed without a DBNull fallback, so a null value reaches AddParameters
                // as a CLR null.
                _dBContext.AddParameters("SQGLNumber", GLNum);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
