/*
 * Reads and writes cost-center allocations for journal entries, using either the current-year
 * tables or their last-year counterparts depending on the isLastYear flag. Simple lookups and
 * deletes go through the repository. The other methods run stored procedures: each one sets
 * ProcedureName and the parameters on the shared _dBContext and then calls ExecWithStoreProcedure,
 * so every call rebuilds that state before it executes. CentersEntInsert and RecordCenters write a
 * list of allocation lines inside a TransactionScope. On SQL Server the whole list goes in one
 * call as a table-valued parameter built by CreateSqlDataRecordsForCenterEnt, while other
 * providers get one procedure call per line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Common;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    public class CenterAllocationService : BaseService
    {
        public CenterAllocationService() : base(false) { }

        /// <summary>
        /// Counts the rows in tblCenterEntLY or tblCenterEnt whose lngJourID matches the journal
        /// and returns true when there is at least one. A journal with no allocation rows gives a
        /// count of 0 and so returns false.
        /// </summary>
        public bool CheckForCenterAllocatedTransaction(long journalEntry, bool isLastYear)
        {
            try
            {
                int centersAllocatedTransCount;
                if (isLastYear)
                {
                    centersAllocatedTransCount = _dBContext.Repository<tblCenterEntLY>().Table().Where(c => c.lngJourID == journalEntry).Count();
                }
                else
                {
                    centersAllocatedTransCount = _dBContext.Repository<tblCenterEnt>().Table().Where(c => c.lngJourID == journalEntry).Count();
                }
                return centersAllocatedTransCount > 0;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Runs the CheckForCenterAllocationAmount procedure and returns the first int it yields.
        /// FirstOrDefault makes an empty result come back as 0.
        /// </summary>
        public int CheckForCenterAllocationAmount(long journalEntry, bool isLastYear)
        {
            try
            {
                _dBContext.ProcedureName = "CheckForCenterAllocationAmount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalEntry", journalEntry);
                _dBContext.AddParameters("IsLastYear", isLastYear);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the template names of tblCentersT rows whose inactive flag is false, in
        /// alphabetical order. The query is only built here; it runs when the caller enumerates the
        /// result.
        /// </summary>
        public IEnumerable<string> GetActiveCentersTemplates()
        {
            try
            {
                return _dBContext
                .Repository<tblCentersT>()
                .Table()
                .Where(c => c.bitInactive == false)
                .OrderBy(c => c.strTemplate)
                .Select(c => c.strTemplate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetCenterLinesForJournal with the journal ID. The isLastYear flag is passed under
        /// the procedure's IsCurrentYearAdjust parameter name.
        /// </summary>
        public IEnumerable<CenterLinesEntity> GetCenterLinesForJournal(long journalEntry, bool isLastYear)
        {
            try
            {
                _dBContext.ProcedureName = "GetCenterLinesForJournal";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalID", journalEntry);
                _dBContext.AddParameters("IsCurrentYearAdjust", isLastYear);
                return _dBContext.ExecWithStoreProcedure<CenterLinesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Turns each detail row of the named template into a CenterLineEntity that carries only
        /// the center ID and its percentage. CenterDesc is set to string.Empty and Amount to 0. As
        /// with the template list, the query runs only when the result is enumerated.
        /// </summary>
        public IEnumerable<CenterLineEntity> GetCentersTemplatesDetails(string template)
        {
            try
            {
                return _dBContext
                              .Repository<tblCentersTDT>()
                              .Table()
                              .Where(c => c.strTemplate == template)
                              .Select(centerTemplate => new CenterLineEntity
                              {
                                  CenterID = centerTemplate.uidCenterID,
                                  CenterDesc = string.Empty,
                                  Amount = 0.00M,
                                  Percent = centerTemplate.decPct
                              });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the whole uidCenterIds string to GetLinesCheckSecurity as a single parameter, not
        /// one parameter per ID.
        /// </summary>
        public IEnumerable<CenterLineEntity> GetLinesCheckSecurity(string uidCenterIds)
        {
            try
            {
                _dBContext.ProcedureName = "GetLinesCheckSecurity";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UidCenterIds", uidCenterIds);
                return _dBContext.ExecWithStoreProcedure<CenterLineEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes allocation lines through the CentersEntInsert procedure inside a
        /// TransactionScope. If any call throws, Complete is never reached, and disposing the scope
        /// rolls the work back. On success the method returns the fixed text "Done".
        /// </summary>
        public string CentersEntInsert(List<CenterEntEntity> centerEntData, bool isLastYear)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // On SQL Server the list is sent in a single call as a table-valued parameter
                    // of type CentersEntTableType. When centerEntData is null nothing is executed,
                    // but the scope still completes and "Done" is returned.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter param = new SqlParameter();
                        param.ParameterName = "@CentersData";
                        param.SqlDbType = SqlDbType.Structured;
                        if (centerEntData != null)
                        {
                            // An empty list is sent as null because SqlClient rejects a
                            // SqlDataRecord enumeration that has no rows. A non-empty list is
                            // handed over as the iterator, which produces its rows only when the
                            // parameter is read.
                            param.Value =
                                centerEntData.Count() > 0 ? CreateSqlDataRecordsForCenterEnt(centerEntData) : null;
                            param.TypeName = "CentersEntTableType";
                            _dBContext.CreateParameters();
                            // The procedure is invoked through command text that names both
                            // parameters, and the last-year flag is sent as a bit.
                            _dBContext.ExecuteWithStoreProcedure("CentersEntInsert @CentersData, @IsUseLastYear", new object[] { param, new SqlParameter("IsUseLastYear", SqlDbType.Bit) { Value = isLastYear } });
                            _dBContext.Save();
                        }
                    }
                    else
                    {

                        // Other providers get one procedure call and one Save per line, all within
                        // the same scope. On this branch centerEntData must not be null, because
                        // it is enumerated without a check.
                        foreach (CenterEntEntity item in centerEntData)
                        {
                            _dBContext.ProcedureName = "CentersEntInsert";
                            _dBContext.CreateParameters();
                            // The seven values are added in the same order as the columns of the
                            // SQL Server table type built in CreateSqlDataRecordsForCenterEnt.
                            _dBContext.AddParameters("CenterID", item.CenterID);
                            _dBContext.AddParameters("JourID", item.JourID);
                            _dBContext.AddParameters("LineNumber", item.LineNumber);
                            _dBContext.AddParameters("Amount", item.Amount);
                            _dBContext.AddParameters("Debits", item.Debits);
                            _dBContext.AddParameters("Credits", item.Credits);
                            _dBContext.AddParameters("Comment", item.Comment);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();

                        }
                    }

                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps allocation entities to SqlDataRecord rows with seven columns in the order
        /// CentersEntTableType is filled above: a uniqueidentifier, a bigint, an int, three money
        /// values and an nvarchar of up to 200 characters.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCenterEnt(IEnumerable<CenterEntEntity> centerEntData)
        {
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("CenterID", SqlDbType.UniqueIdentifier),
                                                      new SqlMetaData("JourID", SqlDbType.BigInt),
                                                      new SqlMetaData("LineNumber", SqlDbType.Int),
                                                      new SqlMetaData("Amount", SqlDbType.Money),
                                                      new SqlMetaData("Debits", SqlDbType.Money),
                                                      new SqlMetaData("Credits", SqlDbType.Money),
                                                      new SqlMetaData("Comment", SqlDbType.NVarChar, 200));
            // A single record object is reused. Each entity overwrites its fields before it is
            // yielded, so each row must be consumed before the next one is requested. Because this
            // is an iterator, centerEntData is not read until enumeration starts.
            foreach (CenterEntEntity lines in centerEntData)
            {
                lineRow.SetSqlGuid(0, lines.CenterID);
                lineRow.SetSqlInt64(1, lines.JourID);
                lineRow.SetSqlInt32(2, lines.LineNumber);
                lineRow.SetSqlMoney(3, lines.Amount);
                lineRow.SetSqlMoney(4, lines.Debits);
                lineRow.SetSqlMoney(5, lines.Credits);
                lineRow.SetSqlString(6, lines.Comment);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Takes the same journal ID and year-flag pair as CheckForCenterAllocationAmount, but maps
        /// the procedure's rows to CenterLinesEntity instead of reading a single int.
        /// </summary>
        public IEnumerable<CenterLinesEntity> GetCentersJournalData(long journalEntry, bool isLastYear)
        {
            try
            {
                _dBContext.ProcedureName = "GetCentersJournalData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalEntry", journalEntry);
                _dBContext.AddParameters("IsLastYear", isLastYear);
                return _dBContext.ExecWithStoreProcedure<CenterLinesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetCentersAllocatedTransaction with the journal ID and year flag and maps its rows
        /// to the partial CentersPartialEntity shape.
        /// </summary>
        public IEnumerable<CentersPartialEntity> GetCentersAllocatedTransaction(long journalEntry, bool isLastYear)
        {
            try
            {
                _dBContext.ProcedureName = "GetCentersAllocatedTransaction";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalEntry", journalEntry);
                _dBContext.AddParameters("IsLastYear", isLastYear);
                return _dBContext.ExecWithStoreProcedure<CentersPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every allocation row for the journal, matched by lngJourID, from the last-year
        /// or the current-year table, then saves. RecordCenters calls this to clear a journal
        /// before rewriting it on non-SQL Server providers.
        /// </summary>
        public string RemoveCentersAllocations(long journalEntry, bool isLastYear)
        {
            try
            {
                if (isLastYear)
                {
                    _dBContext.Repository<tblCenterEntLY>().Delete(c => c.lngJourID == journalEntry);
                }
                else
                {
                    _dBContext.Repository<tblCenterEnt>().Delete(c => c.lngJourID == journalEntry);
                }
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Works like CentersEntInsert but uses the CentersRecord procedure, which also receives
        /// isAdjusting. All writes happen in one TransactionScope, and "Done" is returned only
        /// after Complete.
        /// </summary>
        public string RecordCenters(List<CenterEntEntity> centerEntData, bool isLastYear, bool isAdjusting)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // On SQL Server no rows are removed from C#; the adjusting flag is passed to
                    // the procedure as a bit.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter param = new SqlParameter();
                        param.ParameterName = "@CentersData";
                        param.SqlDbType = SqlDbType.Structured;
                        if (centerEntData != null)
                        {
                            // Applies the same null-for-empty rule as CentersEntInsert, and a null
                            // list skips execution entirely.
                            param.Value = centerEntData.Count() > 0 ? CreateSqlDataRecordsForCenterEnt(centerEntData) : null;
                            param.TypeName = "CentersEntTableType";
                            _dBContext.CreateParameters();
                            _dBContext.ExecuteWithStoreProcedure("CentersRecord @CentersData, @IsUseLastYear, @IsAdjusting", new object[] { param, new SqlParameter("IsUseLastYear", SqlDbType.Bit) { Value = isLastYear }, new SqlParameter("IsAdjusting", SqlDbType.Bit) { Value = isAdjusting } });
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        //Delete centers allocation if journal is in adjusting period
                        if (isAdjusting)
                        {
                            // Clears existing rows only for the JourID of the first line, so every
                            // line is expected to belong to that journal. The list must hold at
                            // least one line here. The delete runs inside this method's
                            // TransactionScope, before any insert.
                            RemoveCentersAllocations(centerEntData.FirstOrDefault().JourID, isLastYear);
                        }

                        // Each line is passed as seven scalar parameters in the table type's
                        // column order, with a Save after every call.
                        foreach (CenterEntEntity item in centerEntData)
                        {
                            _dBContext.ProcedureName = "CentersRecord";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("CenterID", item.CenterID);
                            _dBContext.AddParameters("JourID", item.JourID);
                            _dBContext.AddParameters("LineNumber", item.LineNumber);
                            _dBContext.AddParameters("Amount", item.Amount);
                            _dBContext.AddParameters("Debits", item.Debits);
                            _dBContext.AddParameters("Credits", item.Credits);
                            _dBContext.AddParameters("Comment", item.Comment);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();

                        }
                    }

                    tranScope.Complete();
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
