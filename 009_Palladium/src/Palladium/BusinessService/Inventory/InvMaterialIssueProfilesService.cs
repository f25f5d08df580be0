/*
 * Persists and queries material issue profiles and their detail lines through stored procedures on
 * the shared _dBContext inherited from BaseService. Each method uses the same sequence on that
 * context: set ProcedureName, call CreateParameters, add named parameters, then execute the text
 * from GetExecuteSqlCommand with the parameter array. Write paths call Save afterwards. Header
 * rows go through EmpMaterialProfileSave. Detail rows arrive as a DataTable in
 * InsertEmpMaterialIssueProfileDT, which on SQL Server streams them as one table-valued parameter
 * and on other providers calls the procedure once per row, both inside one TransactionScope.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Microsoft.SqlServer.Server;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.Inventory
{
    public class InvMaterialIssueProfilesService : BaseService
    {
        /// <summary>
        /// Saves one profile header and returns the long from the procedure's first result row.
        /// FirstOrDefault yields 0 when no row comes back, so callers see 0 rather than an
        /// exception. The entity's ID is passed through unchanged as Id; the method itself makes no
        /// insert-or-update choice.
        /// </summary>
        public long EmpMaterialProfileSave(InvMaterialIssueProfileEntity empProfile)
        {
            try
            {
                _dBContext.ProcedureName = "EmpMaterialProfileSave";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("Id", empProfile.ID);
                _dBContext.AddParameters("Name", empProfile.Name);
                _dBContext.AddParameters("Description", empProfile.Description);
                _dBContext.AddParameters("Inactive", empProfile.bitInactive);
                var result = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Save runs only after the result has been read, and the value is returned only if
                // Save completes without throwing.
                _dBContext.Save();
                return result;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one page of profiles filtered by search text and the inactive flag.
        /// GetEmpMaterialsIssueProfileCount takes the same search and flag, so the page and the
        /// total it reports are built from matching filters.
        /// </summary>
        public IEnumerable<InvMaterialIssueProfileEntity> GetEmpMaterialIssueProfileList(string search, int PageNumber, int PageSize, bool isInactiveCheck)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmpMaterialIssueProfileList";
                _dBContext.CreateParameters();
                // A null, empty or whitespace-only search adds no SearchText parameter at all, so
                // the procedure receives no value for it rather than an empty string.
                if (!string.IsNullOrWhiteSpace(search))
                    _dBContext.AddParameters("SearchText", search);

                _dBContext.AddParameters("IsInactive", isInactiveCheck);
                _dBContext.AddParameters("PageNumber", (object)PageNumber ?? DBNull.Value);
                _dBContext.AddParameters("PageSize", (object)PageSize ?? DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<InvMaterialIssueProfileEntity>(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts profiles matching the same optional search and inactive filter as the list query.
        /// An empty result set yields 0 through FirstOrDefault.
        /// </summary>
        public int GetEmpMaterialsIssueProfileCount(string search, bool isInactiveCheck)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmpMaterialsIssueProfileCount";
                _dBContext.CreateParameters();
                if (!string.IsNullOrWhiteSpace(search))
                    _dBContext.AddParameters("SearchText", search);
                _dBContext.AddParameters("IsInactive", isInactiveCheck);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first int produced by GetEmpProfileCount for the given ID, or 0 when no row
        /// comes back.
        /// </summary>
        public int GetEmpProfileCount(long lngID)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmpProfileCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", lngID);
                var result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the delete procedure for one profile ID and returns the fixed string "Done".
        /// Failures surface as exceptions, never as a different return value.
        /// </summary>
        public string DeleteEmpMaterialProfile(long lngID)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteEmpMaterialProfile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", lngID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches header rows for one profile, passing the ID under the parameter name ProfileId.
        /// </summary>
        public IEnumerable<InvMaterialIssueProfileEntity> GetEmpMaterialProfile(long id)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmpMaterialProfile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProfileId", id);
                return _dBContext.ExecWithStoreProcedure<InvMaterialIssueProfileEntity>(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the detail lines of one profile, using the same ProfileId parameter as
        /// GetEmpMaterialProfile, so the two calls together give a header and its lines.
        /// </summary>
        public IEnumerable<EmpMaterialIssueProfileDT> GetEmpMaterialIssueProfileDT(long id)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmpMaterialIssueProfileDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProfileId", id);
                return _dBContext.ExecWithStoreProcedure<EmpMaterialIssueProfileDT>(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes every row of dtProfileDT inside one TransactionScope. If any step throws before
        /// Complete, work enlisted in the ambient transaction is rolled back when the scope is
        /// disposed. The table needs the columns lngProfileID, strPartNumber, intBudgetFrequency
        /// and decBudgetQty, because both branches read them by those names.
        /// </summary>
        public string InsertEmpMaterialIssueProfileDT(DataTable dtProfileDT)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // On SQL Server the rows travel as one structured parameter in a single
                    // procedure call. TypeName names the server table type, whose columns are
                    // matched by position to the metadata built in CreateSqlDataRecords.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter tblEmpMatIssueProfileDT = new SqlParameter();
                        tblEmpMatIssueProfileDT.ParameterName = "@tblEmpMaterialIssueProfileDT";
                        tblEmpMatIssueProfileDT.SqlDbType = System.Data.SqlDbType.Structured;
                        // A null table sends a null structured value instead of calling
                        // CreateSqlDataRecords. Otherwise the records are produced lazily while
                        // the command reads the parameter.
                        tblEmpMatIssueProfileDT.Value = dtProfileDT != null ? CreateSqlDataRecords(dtProfileDT) : null;
                        tblEmpMatIssueProfileDT.TypeName = "SaveEmpMaterialIssueProfileDTTableType";
                        _dBContext.ExecuteWithStoreProcedure("InsertEmpMaterialIssueProfileDT @tblEmpMaterialIssueProfileDT", tblEmpMatIssueProfileDT);
                        _dBContext.Save();
                    }
                    else
                    {
                        // For other providers the procedure is called once per row, with the
                        // parameter set rebuilt on each pass. dtProfileDT must not be null here
                        // because Rows is read directly. With zero rows, no call is made.
                        foreach (DataRow dr in dtProfileDT.Rows)
                        {
                            _dBContext.ProcedureName = "InsertEmpMaterialIssueProfileDT";
                            _dBContext.CreateParameters();

                            _dBContext.AddParameters("ProfileId", dr["lngProfileID"]);
                            _dBContext.AddParameters("PartNumber", dr["strPartNumber"]);
                            _dBContext.AddParameters("BudgetFrequency", dr["intBudgetFrequency"]);
                            _dBContext.AddParameters("BudgetQty", dr["decBudgetQty"]);

                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            // Save runs after each row rather than once at the end; the
                            // surrounding scope still makes the batch succeed or fail as a whole.
                            _dBContext.Save();
                        }
                    }

                    // Complete is reached only when every insert and Save returned normally. Any
                    // exception skips it, and the scope rolls back on dispose.
                    scope.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams the DataTable as SqlDataRecord values for the table-valued parameter. A single
        /// record object is reused: each pass overwrites its four fields and yields the same
        /// instance, which relies on the consumer reading each record before asking for the next. A
        /// DBNull in the profile ID, frequency or quantity column makes the Convert call throw
        /// during enumeration, that is, inside the procedure call.
        /// </summary>
        static private IEnumerable<SqlDataRecord> CreateSqlDataRecords(DataTable dtProfileDT)
        {
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData("ProfileId", SqlDbType.BigInt),
                                                          new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                                          new SqlMetaData("BudgetFrequency", SqlDbType.Int),
                                                       new SqlMetaData("BudgetQty", SqlDbType.Decimal, 18, 4));
            foreach (DataRow dr in dtProfileDT.Rows)
            {
                // Ordinals 0 to 3 follow the SqlMetaData order above, so adding or reordering a
                // column means changing both places.
                fileRow.SetSqlInt64(0, System.Convert.ToInt64(dr["lngProfileID"]));
                fileRow.SetSqlString(1, dr["strPartNumber"].ToString());
                fileRow.SetSqlInt32(2, System.Convert.ToInt32(dr["intBudgetFrequency"]));
                fileRow.SetSqlDecimal(3, System.Convert.ToDecimal(dr["decBudgetQty"]));
                yield return fileRow;
            }
        }

        /// <summary>
        /// Looks up inventory by search text and returns only the first matching row, or null when
        /// none matches. Unlike the list methods, SearchText is sent even when blank.
        /// </summary>
        public InventoryEntity GetInventoryForEmpIssueMaterialsProfile(string search)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryForEmpIssueMaterialsProfile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", search);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(),
                                     _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
