/*
 * Moves proof-of-delivery documents and related report data through stored procedures on the
 * `_dBContext` inherited from `BaseService`. Each method first sets that context's procedure name
 * and parameter list, then executes, so two calls on one instance cannot overlap without
 * overwriting each other's setup. The invoice POD and customer reads run inside a
 * `TransactionScope` and call `Save` before completing it. Saving sends the documents to SQL
 * Server as one table-valued parameter, whose rows are produced lazily from the entity list. The
 * management report query returns a `DataTable` and uses no transaction scope.
 */
using Palladium.Common.Shared;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common;
using Palladium.Model;
using System.Transactions;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class PODImportDocumentService : BaseService
    {
        public PODImportDocumentService()
            : base(false)
        {

        }


        #region Public Methods


        /// <summary>
        /// Sends the date range, user name and BP tools mode flag to `PODsSalectAll` and maps each
        /// result row to an `InvoiceDocEntity`.
        /// </summary>
        public IEnumerable<InvoiceDocEntity> GetInvoicePODsData(DateTime startDate, DateTime finishDate, string UserName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "PODsSalectAll";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StartDate", startDate);
                    _dBContext.AddParameters("FinishDate", finishDate);
                    _dBContext.AddParameters("UserName", UserName);
                    _dBContext.AddParameters("BPToolsMode", SystemVariables.IsBPToolsMode);


                    IEnumerable<InvoiceDocEntity> obj = _dBContext.ExecWithStoreProcedure<InvoiceDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // If anything throws before `Complete`, disposing the scope rolls the
                    // transaction back instead of committing it.
                    scope.Complete();

                    return obj;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        public string PODImportDocumentSave(List<DocumentEntity> invPODList, DateTime startDate, DateTime finishDate)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    //Use TVP in Save PODs..
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        // Work is done only for the SQL Server provider; with any other provider
                        // the scope still completes and the method still returns "Success" without
                        // writing anything.
                        IEnumerable<DocumentEntity> tblDocumentsList = invPODList;

                        var tblDocuments = new SqlParameter
                        {
                            ParameterName = "@tblDocuments",
                            SqlDbType = System.Data.SqlDbType.Structured
                        };

                        if (tblDocumentsList != null)
                        {
                            // SQL Server rejects a structured parameter whose record sequence is
                            // empty, so an empty list is sent as null. When the list itself is
                            // null, neither `Value` nor `TypeName` is set.
                            tblDocuments.Value = tblDocumentsList.Count() > 0 ? CreateSqlDataRecordsForPODDocuments(tblDocumentsList) : null;


                            //Make sure you change the connection string to point to the correct data base instance (Either a test or production instance); otherwise, you will 
                            // get an error indicating that the type does not exist or you do not have permission to use it.
                            tblDocuments.TypeName = "InvDocumentsTableType";
                        }

                        _dBContext.CreateParameters();
                        // The placeholders in the command text are bound by name, so `@startDate`
                        // and `@endDate` must match the two `SqlParameter` names given here.
                        _dBContext.ExecuteWithStoreProcedure("InvImportDocSave @tblDocuments,@startDate,@endDate",
                            tblDocuments, new SqlParameter("startDate", System.Data.SqlDbType.DateTime)
                            { Value = startDate }, new SqlParameter("endDate", System.Data.SqlDbType.DateTime) { Value = finishDate });

                        _dBContext.Save();
                        _dBContext.ClearParameters();

                    }

                    scope.Complete();



                    // A fixed string is returned on every path that reaches here; failures surface
                    // only as exceptions.
                    return "Success";

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Builds the rows for the `InvDocumentsTableType` parameter. The ordinals 0 to 11 used
        /// below must follow this metadata order, and that order must match the table type's
        /// columns.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPODDocuments(IEnumerable<DocumentEntity> invPODList)
        {
            SqlMetaData[] metaData =
                             new SqlMetaData[] {
                                           new SqlMetaData("DocumentID", SqlDbType.BigInt),
                                           new SqlMetaData("DocumentNumber", SqlDbType.NVarChar, 50),
                                           new SqlMetaData("FileName", SqlDbType.NVarChar, 200),
                                           new SqlMetaData("Description", SqlDbType.NVarChar, 200),
                                           new SqlMetaData("Extension", SqlDbType.NVarChar, 10),
                                           new SqlMetaData("File", SqlDbType.VarBinary, SqlMetaData.Max),
                                           new SqlMetaData("Modified", SqlDbType.DateTime),
                                           new SqlMetaData("Type", SqlDbType.NVarChar, 100),
                                           new SqlMetaData("Size", SqlDbType.BigInt),
                                           new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                                           new SqlMetaData("Enc", SqlDbType.Bit),
                                           new SqlMetaData("AttachOn", SqlDbType.Int)
                                        };

            // A single record is reused and overwritten for every entity, so each yielded row must
            // be consumed before the next is requested. Collecting the sequence, for example with
            // `ToList`, would give N references that all hold the last entity's values.
            var invPODRow = new SqlDataRecord(metaData);

            var documentsList = invPODList.ToList();

            // Because the method uses `yield`, this loop runs only when the SQL client enumerates
            // the parameter value during execution, not when the method is called.
            foreach (var entity in documentsList)
            {

                // `Convert` turns a null into 0 for the numeric columns and into false for `Enc`,
                // rather than throwing.
                invPODRow.SetSqlInt64(0, Convert.ToInt64(entity.DocumentID));
                invPODRow.SetSqlString(1, entity.DocumentNumber);
                invPODRow.SetSqlString(2, entity.FileName);
                invPODRow.SetSqlString(3, entity.Description);
                invPODRow.SetSqlString(4, entity.Extension);
                invPODRow.SetSqlBinary(5, entity.File);
                invPODRow.SetSqlDateTime(6, Convert.ToDateTime(entity.Modified));
                invPODRow.SetSqlString(7, entity.Type);
                invPODRow.SetSqlInt64(8, Convert.ToInt64(entity.Size));
                invPODRow.SetSqlString(9, entity.UserName);
                invPODRow.SetSqlBoolean(10, Convert.ToBoolean(entity.IsEnc));
                invPODRow.SetSqlInt32(11, Convert.ToInt32(entity.AttachOn));

                yield return invPODRow;

            }
        }

        /// <summary>
        /// Uses the parameter name `IsBPToolsMode`, unlike `BPToolsMode` in `GetInvoicePODsData`;
        /// each name has to match its own procedure's parameter.
        /// </summary>
        public IEnumerable<CustomerEntity> GetActiveCustomers(string UserName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "CustomersSearch";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UserName", UserName);
                    _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsMode);

                    IEnumerable<CustomerEntity> customerObj = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    scope.Complete();

                    return customerObj;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// All selected customers are passed together as one string in `CustName`. This method has
        /// no transaction scope and no `Save`, and it passes the procedure name and the parameter
        /// list directly rather than a prepared command.
        /// </summary>
        public DataTable GetPODManagementData(string selectedCustomersList, int optionIndex, DateTime ReportStartDate, DateTime ReportFinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetPODManagementReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", selectedCustomersList);
                _dBContext.AddParameters("OptionIndex", optionIndex);
                _dBContext.AddParameters("StartDate", ReportStartDate);
                _dBContext.AddParameters("FinishDate", ReportFinishDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Public Methods
    }
}
