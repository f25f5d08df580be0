/*
 * Lists invoice and order documents for print batches, and updates print batch state for a list of
 * document IDs. On SQL Server the whole ID list goes to UpdatePrintBatch in one call as a
 * table-valued parameter streamed from CreateSqlDataRecords. On any other provider each ID goes to
 * UpdatePrintBatchForUpdate in its own call, followed by its own Save.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class PirntBatchesRECService: BaseService
    {
        public PirntBatchesRECService() : base(false)
        {
        }

        #region SP LoadInvoiceOrderDetails
        public IEnumerable<InvoiceOrderDetailsEntity> GetInvoiceOrderDetails(byte selectedDocType, byte selectedStatus, DateTime startDate, DateTime endDate, string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceOrderDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SelectedDocType", selectedDocType);
                _dBContext.AddParameters("SelectedStatus", selectedStatus);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                // A null customerName is sent as an empty string rather than as a database NULL.
                _dBContext.AddParameters("CustomerName", customerName ?? string.Empty);
                _dBContext.Save();
                return _dBContext.ExecWithStoreProcedure<InvoiceOrderDetailsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SP UpdatePrintBatch

        public string RemoverSelectedPrintBatch(List<string> printBatchIDList, byte documentType)
        {
            try
            {
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    // A null list skips the update entirely, and the method still returns "Done".
                    if (printBatchIDList != null)
                    {
                        SqlParameter sqlPara = new SqlParameter();
                        sqlPara.ParameterName = "@PrintBatchIDParameter";
                        sqlPara.SqlDbType = System.Data.SqlDbType.Structured;
                        // An empty list sends null, because ADO.NET rejects a table-valued
                        // parameter whose SqlDataRecord enumeration yields no rows.
                        sqlPara.Value = (printBatchIDList.Count() > 0) ? CreateSqlDataRecords(printBatchIDList) : null;
                        // TypeName must name the server's table type, whose single column matches
                        // the NVarChar(50) metadata built in CreateSqlDataRecords.
                        sqlPara.TypeName = "InvoiceOrderDetailsTableType";
                        _dBContext.ExecuteWithStoreProcedure("UpdatePrintBatch @PrintBatchIDParameter,@DocumentType", new SqlParameter[] {
                            sqlPara,
                            new SqlParameter("DocumentType", System.Data.SqlDbType.TinyInt) { Value = documentType }});
                        _dBContext.Save();
                    }
                }
                else
                {
                    // In this branch a null list throws NullReferenceException, and documentType
                    // is not sent to the procedure.
                    foreach (string invOrdDocID in printBatchIDList)
                    {
                        _dBContext.ProcedureName = "UpdatePrintBatchForUpdate";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvOrdDocID", invOrdDocID);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region
        /// <summary>
        /// Nothing in this iterator runs until ADO.NET enumerates it during command execution. One
        /// SqlDataRecord is reused for every row, which works because each row is sent before the
        /// next one is requested. A caller that kept the yielded records would see the last ID in
        /// all of them.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<string> printBatchIDLists)
        {
            SqlMetaData[] metaData = {
                                           new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50)
                                     };

            var row = new SqlDataRecord(metaData);
            foreach (var printBatchID in printBatchIDLists)
            {
                row.SetSqlString(0, printBatchID);
                yield return row;
            }
        }
        #endregion
        #endregion
    }
}
