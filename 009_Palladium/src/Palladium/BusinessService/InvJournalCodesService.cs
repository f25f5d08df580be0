/*
 * Maintains inventory journal codes: a paged listing with a separate count, insert, update,
 * delete, tax-name and exemption lookups, account descriptions, and a bulk builder save. Most
 * methods drive the shared _dBContext in one order: set ProcedureName, CreateParameters, add named
 * parameters, execute, then Save. Each call therefore resets the parameter set, and calls on one
 * instance must not overlap. GL numbers from callers pass through mSysFunctions.GetAccountNumber
 * before they are stored or looked up. Writes run inside a TransactionScope that commits only when
 * Complete is reached, and errors are rethrown to the caller.
 */
using Palladium.BusinessService;
using Palladium.Common.Enums;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using NorreLio.Obberen.Common.Settings;
using System.Data.SqlClient;
using System.Data;

namespace Palladium.BusinessService
{
    public class InvJournalCodesService : BaseService
    {
        public InvJournalCodesService() : base(false)
        {
        }

        /// <summary>
        /// Returns one page of journal codes for the given flag and search text; the procedure does
        /// the paging itself. Pair it with GetAllInvJournalCodesCount, called with the same flag
        /// and text, to size the pager. For example, 45 matches with pageSize 20 gives three pages.
        /// </summary>
        public IEnumerable<InvJournalCodesEntity> GetAllInvJournalCodes(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetAllInvJournalCodes";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", isActive == null ? (object)DBNull.Value : isActive);
                    _dBContext.AddParameters("PageNumber", pageNumber == null ? (object)DBNull.Value : pageNumber);
                    _dBContext.AddParameters("PageSize", pageSize == null ? (object)DBNull.Value : pageSize);
                    // A null search text reaches the procedure as SQL NULL rather than an empty
                    // string.
                    _dBContext.AddParameters("Search", searchText == null ? (object)DBNull.Value : searchText);
                    // ToList runs the procedure inside the scope, before Complete, so all rows are
                    // read before the transaction closes.
                    var result = _dBContext.ExecWithStoreProcedure<InvJournalCodesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transaction.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetAllInvJournalCodesCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetAllInvJournalCodesCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive == null ? (object)DBNull.Value : isActive);
                _dBContext.AddParameters("Search", SearchText == null ? (object)DBNull.Value : SearchText);
                // The count procedure yields one integer; FirstOrDefault returns 0 if it yields no
                // row.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts a new code as an Expense item with MatrixType InvJournal. Null text fields are
        /// sent as empty strings. The glNumber text is converted before it goes in as ExpAcct, and
        /// inventoryExemptList is passed whole as the single TaxNames string.
        /// </summary>
        public string AddInvJournal(InvEntity inventoryEntity, string glNumber, string inventoryExemptList)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "JournalCodeInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", inventoryEntity.PartNumber ?? string.Empty);
                    _dBContext.AddParameters("Description", inventoryEntity.Desc ?? string.Empty);
                    _dBContext.AddParameters("InvItemType", InvItemTypeEnum.Expense);
                    _dBContext.AddParameters("ExpAcct", mSysFunctions.GetAccountNumber(glNumber));
                    _dBContext.AddParameters("Notes", inventoryEntity.AddInfo ?? string.Empty);
                    _dBContext.AddParameters("IsInactive", inventoryEntity.IsInactive);
                    _dBContext.AddParameters("Field1", inventoryEntity.Field1 ?? string.Empty);
                    _dBContext.AddParameters("Field2", inventoryEntity.Field2 ?? string.Empty);
                    _dBContext.AddParameters("Field3", inventoryEntity.Field3 ?? string.Empty);
                    _dBContext.AddParameters("Field4", inventoryEntity.Field4 ?? string.Empty);
                    _dBContext.AddParameters("Field5", inventoryEntity.Field5 ?? string.Empty);
                    _dBContext.AddParameters("Field6", inventoryEntity.Field6 ?? string.Empty);
                    _dBContext.AddParameters("TaxNames", inventoryExemptList ?? string.Empty);
                    _dBContext.AddParameters("MatrixType", MatrixTypesEnum.InvJournal);
                    _dBContext.AddParameters("IsExclCommission", inventoryEntity.IsExclCommission);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends both the current PartNumber and oldPartNumber to the update procedure. Unlike
        /// AddInvJournal it sends no InvItemType or MatrixType, and null text fields still become
        /// empty strings.
        /// </summary>
        public string EditInvJournal(InvEntity inventoryEntity, string oldPartNumber, string glNumber, string inventoryExemptList)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "JournalCodeUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", inventoryEntity.PartNumber ?? string.Empty);
                    _dBContext.AddParameters("OldPartNumber", oldPartNumber ?? string.Empty);
                    _dBContext.AddParameters("Description", inventoryEntity.Desc ?? string.Empty);
                    _dBContext.AddParameters("ExpAcct", mSysFunctions.GetAccountNumber(glNumber));
                    _dBContext.AddParameters("Notes", inventoryEntity.AddInfo ?? string.Empty);
                    _dBContext.AddParameters("IsInactive", inventoryEntity.IsInactive);
                    _dBContext.AddParameters("Field1", inventoryEntity.Field1 ?? string.Empty);
                    _dBContext.AddParameters("Field2", inventoryEntity.Field2 ?? string.Empty);
                    _dBContext.AddParameters("Field3", inventoryEntity.Field3 ?? string.Empty);
                    _dBContext.AddParameters("Field4", inventoryEntity.Field4 ?? string.Empty);
                    _dBContext.AddParameters("Field5", inventoryEntity.Field5 ?? string.Empty);
                    _dBContext.AddParameters("Field6", inventoryEntity.Field6 ?? string.Empty);
                    _dBContext.AddParameters("TaxNames", inventoryExemptList ?? string.Empty);
                    _dBContext.AddParameters("IsExclCommission", inventoryEntity.IsExclCommission);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteInvJournal(string partNumber)
        {
            try
            {
                // Passes the part number to the tblInv repository's Delete, outside any
                // transaction scope, then calls Save.
                _dBContext.Repository<Model.tblInv>().Delete(partNumber);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<string> GetAllTaxDefNames()
        {
            try
            {
                // Returns a query that has not run yet, ordered by tax name. It executes when the
                // caller enumerates it, so database errors surface there, outside this try block.
                return _dBContext.Repository<Model.tblTaxDef>().Table().OrderBy(t => t.strTaxName).Select(t => t.strTaxName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<string> GetInvExempts(string partNumber)
        {
            try
            {
                // Also deferred: the exempt tax names for the part are fetched only when the
                // caller enumerates the result.
                return _dBContext.Repository<Model.tblInvEx>().Table().Where(i => i.strPartNumber == partNumber).Select(i => i.strTaxName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvEntity GetJournalCodeData(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalCodeData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetAccountDescription(string account)
        {
            try
            {
                // The account text is converted first, and the first tblAccount row with that GL
                // number supplies the description. No match returns null, unlike the empty string
                // returned by the email lookups.
                string glNumber = mSysFunctions.GetAccountNumber(account);
                var accountModel = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == glNumber).FirstOrDefault();
                if (accountModel == null)
                {
                    return null;
                }
                else
                    return accountModel.strDesc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<AccountEntity> GetInvJournalCodeBuilderData()
        {
            try
            {
                // Fetches the account rows offered to the builder; the procedure is called with no
                // parameters.
                _dBContext.ProcedureName = "GetInvJournalCodeBuilderData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SaveInvJournalCodeBuilderData(List<AccountEntity> accountData)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    // On SQL Server all rows go in one call as a table-valued parameter; other
                    // providers fall back to one procedure call per row. Both paths send
                    // MatrixType InvJournal.
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        var par1 = new SqlParameter();
                        par1.ParameterName = "@InventoryData";
                        par1.SqlDbType = SqlDbType.Structured;
                        par1.Value = CreateSqlDataRecords(accountData);
                        // TypeName must name the table type defined in the database, and
                        // CreateSqlDataRecords must produce columns in that type's order.
                        par1.TypeName = "InvenoryTableType";
                        // The command text names both parameters; MatrixType is sent as a Bit
                        // parameter holding the enum value.
                        _dBContext.ExecuteWithStoreProcedure("JournalCodeBuilderSave @InventoryData, @MatrixType "
                            , par1, new SqlParameter("MatrixType", SqlDbType.Bit) { Value = MatrixTypesEnum.InvJournal });
                        _dBContext.Save();
                    }
                    else
                    {
                        foreach (var path in accountData)
                        {
                            _dBContext.ProcedureName = "JournalCodeBuilderSave";
                            _dBContext.CreateParameters();
                            // In the per-row path the row's GL number serves as the part number,
                            // and its converted form as ExpAcct. For example, a row with GLNumber
                            // g goes in as PartNumber g and ExpAcct GetAccountNumber(g).
                            _dBContext.AddParameters("PartNumber", path.GLNumber);
                            _dBContext.AddParameters("Description", path.Description);
                            _dBContext.AddParameters("ExpAcct", mSysFunctions.GetAccountNumber(path.GLNumber));
                            _dBContext.AddParameters("MatrixType", MatrixTypesEnum.InvJournal);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    // Complete runs only after every row has succeeded; a failure on any row skips
                    // it, and the scope rolls back the enlisted work.
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Yields rows lazily while the command executes, reusing one SqlDataRecord with the
        /// columns GLNumber, Description and the converted ExpAcct. Each yield overwrites that same
        /// record, so a consumer must read a row before advancing. Collecting the sequence into a
        /// list would hold repeated references to the last row.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecords(
            List<AccountEntity> accountData)
        {
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(new Microsoft.SqlServer.Server.SqlMetaData("GLNumber", System.Data.SqlDbType.NVarChar, 50),
                    new Microsoft.SqlServer.Server.SqlMetaData("Description", System.Data.SqlDbType.NVarChar, 500),
                    new Microsoft.SqlServer.Server.SqlMetaData("ExpAcct", System.Data.SqlDbType.NVarChar, 30));
            foreach (var row in accountData)
            {
                fileRow.SetSqlString(0, row.GLNumber);
                fileRow.SetSqlString(1, row.Description);
                fileRow.SetSqlString(2, mSysFunctions.GetAccountNumber(row.GLNumber));
                yield return fileRow;
            }
        }

        /// <summary>
        /// Changes only the commission-exclusion flag for one part; a null part number is sent as
        /// an empty string.
        /// </summary>
        public string ExcludeJournalFromCommission(string partNumber, bool isExcludeFromCommission)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ExcludeJournalFromCommission";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber ?? "");
                    _dBContext.AddParameters("IsExclCommission", isExcludeFromCommission == null ? (object)DBNull.Value : isExcludeFromCommission);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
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
