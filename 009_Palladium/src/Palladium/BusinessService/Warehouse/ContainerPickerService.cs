/*
 * Reads container-picker rows and marks containers as shipped through stored procedures, using the
 * database context inherited from BaseService. GetContainerPickerData runs one procedure and maps
 * its rows to ContainerEntity. MarkAsShippedContainer works inside one transaction scope. It reads
 * the highest stored MS number and gives each container the next number as an MS code. On SQL
 * Server it inserts all containers in one table-valued call, elsewhere it makes one procedure call
 * per container, and then it records the last number used. CreateSqlDataRecords builds the rows
 * sent as the table-valued parameter.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Warehouse
{
    public class ContainerPickerService : BaseService
    {
        public ContainerPickerService() : base(false)
        {
        }

        /// <summary>
        /// Runs the picker procedure with the given filters and returns its rows as ContainerEntity
        /// objects.
        /// </summary>
        public IEnumerable<ContainerEntity> GetContainerPickerData(string id, bool isCustomer, string UserName, bool isAdjusting = false, string adjustingDocnumber = "")
        {
            try
            {
                _dBContext.ProcedureName = "GetContainerPickerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", id);

                _dBContext.AddParameters("IsCustomer", isCustomer);
                _dBContext.AddParameters("IsAdjusting", isAdjusting);
                // A null or empty adjustingDocnumber is sent as database NULL, not as an empty
                // string.
                _dBContext.AddParameters("AdjustingDocnumber", !string.IsNullOrEmpty(adjustingDocnumber) ? (object)adjustingDocnumber : System.DBNull.Value);
                _dBContext.AddParameters("IsZenteRiaMode", Common.Shared.SystemVariables.IsZenteRiaMode);
                _dBContext.AddParameters("UserName", UserName);
                return _dBContext.ExecWithStoreProcedure<ContainerEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string MarkAsShippedContainer(List<ContainerEntity> containerList, string userMSNumber, string userName, string customerName, DateTime sessionDate)
        {
            try
            {
                // The inserts and the last-number update commit together only when Complete is
                // reached; an exception thrown before that leaves the scope uncompleted, so
                // disposing it rolls the work back.
                using (var ts = new TransactionScope())
                {
                    // msMax starts as the highest lngMSNumber in tblLastID, and new codes count up
                    // from it.
                    var msMax = _dBContext.Repository<tblLastID>().Table().Max(l => l.lngMSNumber);


                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        SqlParameter tableValues = new SqlParameter();
                        tableValues.ParameterName = "ContainerList";
                        tableValues.SqlDbType = System.Data.SqlDbType.Structured;
                        // The records are produced lazily when the command runs, numbered from
                        // msMax + 1 for each container in list order.
                        tableValues.Value = CreateSqlDataRecords(containerList, userMSNumber, msMax);
                        tableValues.TypeName = "ContainerPickerTableType";
                        _dBContext.ExecuteWithStoreProcedure("ContainersInsert @ContainerList, @SystemDate, @SessionDate, @UserName, @CustomerName",
                            new object[]
                            {
                                tableValues,
                                new SqlParameter("SystemDate", System.Data.SqlDbType.DateTime) { Value = DateTime.Today },
                                new SqlParameter("SessionDate", System.Data.SqlDbType.DateTime) { Value = sessionDate },
                                new SqlParameter("UserName", System.Data.SqlDbType.NVarChar) { Value = userName },
                                new SqlParameter("CustomerName", System.Data.SqlDbType.NVarChar) { Value = customerName}
                            });
                        _dBContext.Save();
                        // CreateSqlDataRecords advances only its own copy of the number, so msMax
                        // is moved forward by the count here to match the last code used. For
                        // example, msMax 120 with 3 containers gives codes 121 to 123, and 123 is
                        // stored.
                        msMax += containerList.Count;
                    }
                    else
                    {
                        // Non-SQL Server providers insert one container per procedure call, and
                        // each call builds its MS code the same way CreateSqlDataRecords does.
                        string newMsCode = string.Empty;
                        foreach (var container in containerList)
                        {
                            msMax = msMax + 1;
                            newMsCode = msMax.ToString();
                            string prefix = "";
                            // Left-pads the number with zeros to nine digits, so 123 becomes
                            // "000000123". Numbers of nine or more digits get no padding.
                            for (int i = 0; i < (9 - (newMsCode.Length)); i++)
                            { prefix = prefix + "0"; }
                            if (userMSNumber != null)
                            {
                                // With a user MS number such as "7", the code becomes
                                // "MS-7-000000123"; without one, it is "MS-000000123".
                                prefix = userMSNumber + "-" + prefix;
                            }
                            newMsCode = "MS-" + prefix + newMsCode;

                            _dBContext.ProcedureName = "ContainersInsert";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("CntDocID", newMsCode);
                            _dBContext.AddParameters("ShpDocID", container.ShpDocID);
                            _dBContext.AddParameters("SystemDate", DateTime.Today);
                            _dBContext.AddParameters("SessionDate", sessionDate);
                            _dBContext.AddParameters("UserName", userName);
                            _dBContext.AddParameters("CustName", customerName);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    // Stores msMax, the last number assigned in this call, so the next call
                    // continues numbering after it. Any exception from this step is caught here
                    // and does not stop the transaction from completing.
                    try
                    {
                        _dBContext.ProcedureName = "UpdateLastMSNumber";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("MSNumber", msMax);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    catch (Exception)
                    {
                    }

                    ts.Complete();
                    return "Done";
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Yields one (CntDocID, ShpDocID) row per container. nextMSNumber is the highest existing
        /// number, so the first code uses nextMSNumber + 1.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<ContainerEntity> containerList, string userMSNumber, long nextMSNumber)
        {
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("CntDocID", System.Data.SqlDbType.VarChar, 100),
                new SqlMetaData("ShpDocID", System.Data.SqlDbType.VarChar, 100)
            };

            // A single record object is reused and overwritten for every yielded row, so each row
            // must be consumed before the next one is requested, as table-valued parameter
            // streaming does.
            SqlDataRecord sqlRow = new SqlDataRecord(metaData);
            string newMsCode = string.Empty;
            foreach (var container in containerList)
            {
                nextMSNumber++;
                newMsCode = nextMSNumber.ToString();
                string prefix = "";
                for (int i = 0; i < (9 - (newMsCode.Length)); i++)
                { prefix = prefix + "0"; }
                if (userMSNumber != null)
                {
                    prefix = userMSNumber + "-" + prefix;
                }
                newMsCode = "MS-" + prefix + newMsCode;
                sqlRow.SetSqlString(0, newMsCode);
                sqlRow.SetSqlString(1, container.ShpDocID);
                yield return sqlRow;
            }
        }
    }
}
