/////////////////////////////////////////////////////////////////////////////
//Description: EmailBatchesREC Service

/////////////////////////////////////////////////////////////////////////////
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Serves the email batch screen in accounts receivable through the shared _dBContext. Document
    /// lists, batch updates and back orders go through stored procedures, while customer and form
    /// lookups are repository queries that return only the columns the caller needs.
    /// </summary>
    public class EmailBatchesRECService : BaseService
    {

        /// <summary>
        /// To get Invoice Order Detail List
        /// </summary>
        /// <param name="selectedDocType">0 : Invoice, 1 : Order, 2 : Quote</param>
        /// <param name="selectedStatus">0 : Open, 1 : Close</param>
        /// <param name="startDate">StartDate</param>
        /// <param name="endDate">EndDate</param>
        /// <param name="customerName">Customer Name</param>
        /// <returns>List of Invoice Order Detail</returns>
        public IEnumerable<InvoiceOrderDetailsEntity> GetInvoiceOrderDetails(byte selectedDocType, byte selectedStatus, DateTime startDate, DateTime endDate, string customerName)
        {
            try
            {
                // The context is driven in a fixed sequence: set ProcedureName, call
                // CreateParameters, add each parameter, then build the command with
                // GetExecuteSqlCommand and pass Parameters.ToArray(). GetSalesInvoiceBackOrders
                // follows the same sequence.
                _dBContext.ProcedureName = "GetInvoiceOrderDetailsForEmail";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SelectedDocType", selectedDocType);
                _dBContext.AddParameters("SelectedStatus", selectedStatus);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                // A null customer name is sent as an empty string, so the procedure never receives
                // a null CustomerName.
                _dBContext.AddParameters("CustomerName", customerName ?? string.Empty);

                _dBContext.Save();

                return _dBContext.ExecWithStoreProcedure<InvoiceOrderDetailsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To remove selected Email Batch
        /// </summary>
        /// <param name="emailBatchIDList">Email Batch ID List</param>
        /// <param name="documentType">Document Type</param>
        /// <returns>If completed</returns>
        public string RemoverSelectedEmailBatch(List<string> emailBatchIDList, byte documentType)
        {
            try
            {
                // SQL Server gets every ID in one call as a table-valued parameter. Any other
                // provider runs one procedure call per ID, and documentType is not passed on that
                // path.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // On the SQL Server path a null list skips all database work and the method
                    // still returns "Done". On the other path, a foreach over a null list throws
                    // NullReferenceException, which the catch rethrows.
                    if (emailBatchIDList != null)
                    {
                        // An empty list sends null instead of an empty record sequence, because
                        // ADO.NET rejects a structured parameter whose IEnumerable<SqlDataRecord>
                        // yields no rows. TypeName must name a server table type whose single
                        // NVarChar(50) column matches CreateSqlDataRecords.
                        var tvp = new SqlParameter
                        {
                            ParameterName = "@EmailBatchIDParameter",
                            SqlDbType = System.Data.SqlDbType.Structured,
                            Value = emailBatchIDList.Count() > 0 ? CreateSqlDataRecords(emailBatchIDList) : null,
                            TypeName = "InvoiceOrderDetailsTableType"
                        };

                        // The parameter names in the command text must match the names of tvp and
                        // the DocumentType parameter. DocumentType is declared TinyInt to fit the
                        // byte argument.
                        _dBContext.ExecuteWithStoreProcedure("UpdateEmailBatch @EmailBatchIDParameter,@DocumentType",
                               tvp, new SqlParameter("DocumentType", SqlDbType.TinyInt) { Value = documentType });

                        _dBContext.Save();
                    }
                }
                else
                {
                    foreach (var source in emailBatchIDList)
                    {
                        // The procedure name and parameters are rebuilt for every ID, so each call
                        // carries only that ID's InvOrdDocID.
                        _dBContext.ProcedureName = "UpdateEmailBatchForUpdate";

                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvOrdDocID", source);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        // Save runs after each ID, so IDs processed before a failure have already
                        // been saved when the exception propagates.
                        _dBContext.Save();
                    }

                }

                // The same constant comes back whatever the procedure changed.
                return "Done";

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To get Customer List
        /// </summary>
        /// <returns>List of Customer</returns>
        public IEnumerable<CustomerEntity> GetCustomerListForEmailBatch()
        {
            try
            {
                // ToList runs the query inside the try, so database errors surface here and not
                // later during enumeration.
                return _dBContext.Repository<tblCustomer>().Table().Select(a => new CustomerEntity()
                {
                    EmailInv = a.strEmailInv,
                    Email = a.strEmail,
                    CustomerName = a.strCustName
                }).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A single SqlDataRecord is reused and yielded once per ID, so each row must be read
        /// before the next iteration overwrites it. For ["A1","B2"] the same object is yielded
        /// twice, first holding A1 and then B2.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<string> emailBatchIDLists)
        {
            SqlMetaData[] metaData = new SqlMetaData[] { new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50) };
            SqlDataRecord row = new SqlDataRecord(metaData);

            foreach (string emailBatchID in emailBatchIDLists)
            {
                row.SetSqlString(0, emailBatchID);
                yield return row;
            }
        }

        public CustomerEntity GetCustomerForInvoiceEmailBatchesREC(string customerName)
        {
            try
            {

                // Returns null when no customer has this exact name. If several do, only the first
                // row returned is used.
                return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == customerName)
                    .Select(a => new CustomerEntity()
                    {
                        VAT = a.strVAT,
                        INVFormDocName = a.strINVFormDocName
                    })
                    .FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public string GetFormLocationForEmailBatchesREC(string iNVFormDocName, string machineName)
        {
            try
            {
                string formLocation = string.Empty;

                // Rows for this machine and rows with no machine both qualify. Ordering by
                // bitGlobal puts false before true, so a non-global row wins over a global one
                // with the same name.
                var formDoc = _dBContext.Repository<tblFormsDoc>().Table()
                        .Where(x => x.strName == iNVFormDocName && x.intType == 5 && (x.strMachine == machineName || x.strMachine == null)).OrderBy(x => x.bitGlobal).FirstOrDefault();

                // An empty string is returned when nothing matches or when the matched row's
                // strForm is null or empty. A caller cannot tell these two cases apart.
                if (formDoc is not null && !string.IsNullOrEmpty(formDoc.strForm))
                {
                    formLocation = formDoc.strForm;
                }
                return formLocation;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public CustomerEntity GetCustomerForOrderEmailBatchesREC(string customerName)
        {
            try
            {

                // Same lookup as GetCustomerForInvoiceEmailBatchesREC, but it projects
                // ORDFormDocName instead of INVFormDocName. It also returns null when no customer
                // matches.
                return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == customerName)
                    .Select(a => new CustomerEntity()
                    {
                        VAT = a.strVAT,
                        ORDFormDocName = a.strORDFormDocName
                    })
                    .FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string GetFormLocationForOrderEmailBatchesREC(string iNVFormDocName, string machineName)
        {
            try
            {
                string formLocation = string.Empty;

                // Identical to the invoice lookup except that it filters on intType 1;
                // iNVFormDocName carries the form name to match.
                var formDoc = _dBContext.Repository<tblFormsDoc>().Table()
                        .Where(x => x.strName == iNVFormDocName && x.intType == 1 && (x.strMachine == machineName || x.strMachine == null)).OrderBy(x => x.bitGlobal).FirstOrDefault();

                if (formDoc is not null && !string.IsNullOrEmpty(formDoc.strForm))
                {
                    formLocation = formDoc.strForm;
                }
                return formLocation;
            }

            catch (Exception)
            {
                throw;
            }
        }

        public string GetFormLocationForQuoteEmailBatchesREC(string iNVFormDocName, string machineName)
        {
            try
            {
                string formLocation = string.Empty;

                // Same as the two lookups above, with intType 2 as the only difference.
                var formDoc = _dBContext.Repository<tblFormsDoc>().Table()
                        .Where(x => x.strName == iNVFormDocName && x.intType == 2 && (x.strMachine == machineName || x.strMachine == null)).OrderBy(x => x.bitGlobal).FirstOrDefault();

                if (formDoc is not null && !string.IsNullOrEmpty(formDoc.strForm))
                {
                    formLocation = formDoc.strForm;
                }
                return formLocation;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To get sales invoice back orders details
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        public IEnumerable<GetSalesInvoiceBackOrdersEntity> GetSalesInvoiceBackOrders(string DocNumber)
        {
            try
            {
                // Unlike GetInvoiceOrderDetails, no Save call happens before the procedure
                // executes.
                _dBContext.ProcedureName = "GetSalesInvoiceBackOrders";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", DocNumber);

                // The result is whatever ExecWithStoreProcedure returns for the single DocNumber
                // parameter, mapped to GetSalesInvoiceBackOrdersEntity.
                return _dBContext.ExecWithStoreProcedure<GetSalesInvoiceBackOrdersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
