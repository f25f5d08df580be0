/*
 * Serves bank-manager mappings: looking up an account by a selector index and name, checking a
 * department number, listing mappings, and adding or removing mapping rows. Most methods set
 * ProcedureName and parameters on the inherited _dBContext and then execute a stored procedure,
 * while GetDepartmentID and DeleteBMMpping query or delete through repositories instead. None of
 * the writes runs inside a TransactionScope; each is persisted by a single Save call after the
 * command executes.
 */
using Palladium.Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Business.BankManager
{
    public class BankManagerMappingService : BaseService
    {
        public BankManagerMappingService() : base() { }

        /// <summary>
        /// Returns the first row from GetBankAccountData, or the default value when there is none.
        /// </summary>
        public Entities.Account GetBankAccountData(int index, string accountName)
        {
            try
            {
                _dBContext.ProcedureName = "GetBankAccountData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SelectedIndex", index);


                // For index 2 or 3 the Text parameter is the value mSysFunctions.GetAccountNumber
                // derives from accountName; for any other index the name is sent unchanged.
                if (index == 2 || index == 3)
                {
                    _dBContext.AddParameters("Text", NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(accountName));

                }
                else
                {
                    _dBContext.AddParameters("Text", accountName);
                }
                return _dBContext.ExecWithStoreProcedure<Entities.Account>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Selects the same intDept it filters on, so the result is dept itself when a matching
        /// tblDepartment row exists and 0 otherwise: with dept 5 present it returns 5, absent it
        /// returns 0, and dept 0 gives 0 either way.
        /// </summary>
        public int GetDepartmentID(int dept)
        {
            try
            {
                return _dBContext.Repository<tblDepartment>().Table().Where(a => a.intDept == dept).Select(b => b.intDept).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Has no try/catch, unlike most methods here, and returns the sequence from the execute
        /// call without ToList, after Save has run.
        /// </summary>
        public IEnumerable<Entities.Business.BMMappingsEntity> GetBMMappingData()
        {
            _dBContext.ProcedureName = "GetBankManagerMappingData";
            _dBContext.CreateParameters();

            var GetData = _dBContext.ExecWithStoreProcedure<Entities.Business.BMMappingsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return GetData;
        }

        /// <summary>
        /// Sends MappingName and DocumentType so the procedure returns the rows for one mapping and
        /// document type.
        /// </summary>
        public IEnumerable<Entities.Business.BMMappingsEntity> GetBankManagerMappingAddEditData(string mappingName, string documentType)
        {
            _dBContext.ProcedureName = "GetBankManagerMappingAddEditData";
            _dBContext.CreateParameters();

            _dBContext.AddParameters("MappingName", mappingName);
            _dBContext.AddParameters("DocumentType", documentType);
            var GetData = _dBContext.ExecWithStoreProcedure<Entities.Business.BMMappingsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return GetData;
        }

        /// <summary>
        /// Deletes tblBankManagerMapping rows by name; lowering both sides makes the match ignore
        /// case, so "Bank" and "BANK" are the same mapping.
        /// </summary>
        public string DeleteBMMpping(string mappingName)
        {
            try
            {
                _dBContext.Repository<tblBankManagerMapping>().Delete(i => i.strMappingName.ToLower() == mappingName.ToLower());

                _dBContext.Save();

                return "Done";

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Removes rows for one mapping name and document type through DeleteBMMppingAddEdit, then
        /// saves; the execution result is not used.
        /// </summary>
        public string DeleteBMMppingAddEdit(string mappingName, string documentType)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteBMMppingAddEdit";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MappingName", mappingName);
                _dBContext.AddParameters("DocumentType", documentType);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return "Done";

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts one mapping line; accountName is placed in exactly one of CustNameI, VendNameI
        /// or intGLNumberI, chosen by accountType, and the other two are sent as DBNull.
        /// </summary>
        public string InsertBankManagerMappingAddEditData(string mappingName, string documentType, string accountType, string accountName, string comment, string taxCode, long priority, bool isImportComment)
        {
            try
            {
                _dBContext.ProcedureName = "InsertBankManagerMappingAddEditData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MappingNameI", mappingName);
                _dBContext.AddParameters("DocumentTypeI", documentType);
                _dBContext.AddParameters("AccountTypeI", accountType);
                _dBContext.AddParameters("CommentI", comment);
                _dBContext.AddParameters("TaxCodeI", taxCode);
                _dBContext.AddParameters("PriorityI", priority);
                _dBContext.AddParameters("IsImportComment", isImportComment);
                // Customer and vendor types are compared with the shared system constants, while
                // "General Ledger" and "Bank Transfer" are literal strings and both put
                // accountName into intGLNumberI.
                if (accountType == Common.Shared.SystemVariables.PL_NameCustomer)
                {
                    _dBContext.AddParameters("CustNameI", accountName);
                    _dBContext.AddParameters("VendNameI", DBNull.Value);
                    _dBContext.AddParameters("intGLNumberI", DBNull.Value);
                }

                else if (accountType == Common.Shared.SystemVariables.PL_NameVendors)
                {
                    _dBContext.AddParameters("CustNameI", DBNull.Value);
                    _dBContext.AddParameters("VendNameI", accountName);
                    _dBContext.AddParameters("intGLNumberI", DBNull.Value);
                }
                else if (accountType == "General Ledger" || accountType== "Bank Transfer")
                {
                    _dBContext.AddParameters("CustNameI", DBNull.Value);
                    _dBContext.AddParameters("VendNameI", DBNull.Value);
                    _dBContext.AddParameters("intGLNumberI", accountName);
                }
               
                // When accountType matches none of the branches, none of the three account
                // parameters is added before this call.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";

            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
