using Palladium.BusinessService.PointOfSale;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Data;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    /// <summary>
    /// class for handling all the web API calls related to Terminal Setup 
    /// </summary>
    /// <seealso cref="Palladium.WebAPI.Controllers.Common.ApiController" />
    public class TerminalSetupController : Common.ApiController
    {
        #region Fields
        /// <summary>
        /// The base type is written as Common.ApiController because both the
        /// Palladium.WebAPI.Controllers.Common import and System.Web.Http bring an ApiController
        /// into scope, and the bare name would be ambiguous. The field is readonly and set once in
        /// the constructor.
        /// </summary>
        private readonly TerminalSetupService _terminalSetupService;
        #endregion
        #region Constructor

        /// <summary>
        /// Intiatializes class 
        /// </summary>
        public TerminalSetupController()
        {
            _terminalSetupService = new TerminalSetupService();
        }
        #endregion
        #region HTTPGET
        /// <summary>
        /// Terminal setup API call to data send to client - GET 
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetTerminalSetup()
        {
            return HandleException(() =>
            {
                return _terminalSetupService.GetTerminalSetups();
            });
        }

        /// <summary>
        /// Terminal setup API call to data send to client - GET 
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetNextTerminalId()
        {
            return HandleException(() =>
            {
                return _terminalSetupService.GetNextTerminalId();
            });
        }

        /// <summary>
        /// Gets the next document numbers pos sales.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetNextDocNumbersPosSales()
        {
            return HandleException(() =>
            {
                return _terminalSetupService.GetNextDocNumbersPosSales();
            });
        }

        #endregion

        #region HTTPDELETE
        /// <summary>
        /// Deletes the terminal setups.
        /// </summary>
        /// <param name="TerminalId">The terminal identifier.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage DeleteTerminalSetups(int TerminalId)
        {
            return HandleException(() =>
            {
                // This is reached by GET. DeleteTerminalSetup further down reaches the same
                // service method name over HTTP DELETE and also passes a connection string.
                return _terminalSetupService.DeleteTerminalSetups(TerminalId);
            });
        }
        #endregion

        [HttpGet]
        public HttpResponseMessage UpdatePOSDrsStatusByTerminalId(int terminalId, int status)
        {
            return HandleException(() =>
            {
                // status is an int forwarded without any range check here.
                return _terminalSetupService.UpdatePOSDrsStatusByTerminalId(terminalId, status);
            });
        }

        #region Post
        /// <summary>
        /// Adds the terminal setup.
        /// </summary>
        /// <param name="terminalSetupEntity">The terminal setup entity.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage AddTerminalSetup(TerminalSetupEntity terminalSetupEntity)
        {
            return HandleException(() =>
            {
                // terminalSetupEntity is a complex type, so Web API binds it from the request
                // body.
                return _terminalSetupService.AddTerminalSetup(terminalSetupEntity);
            });
        }

        /// <summary>
        /// Restores the database.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage RestorePOSDatabase(string path, TerminalSetupEntity terminalSetupEntity)
        {
            return HandleException(() =>
            {
                // path is a simple type and comes from the query string, while terminalSetupEntity
                // is read from the body. Web API binds at most one parameter from the body.
                return _terminalSetupService.RestorePOSDatabase(path, terminalSetupEntity);
            });
        }

        /// <summary>
        /// Pos terminal data cleanup.
        /// </summary>
        /// <param name="terminalSetupEntity">The terminal setup entity.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage POSTerminalCleanUp(TerminalSetupEntity terminalSetupEntity)
        {
            return HandleException(() =>
            {
                return _terminalSetupService.POSTerminalCleanUp(terminalSetupEntity);
            });
        }

        /// <summary>
        /// Updates the last IDs.
        /// </summary>
        /// <param name="terminalSetupEntity">The terminal setup entity.</param>
        /// <param name="nextDocNumbersPosSalesEntity">The entity.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateLastIDs(TerminalSetupEntity terminalSetupEntity, [FromUri] NextDocNumbersPosSalesEntity nextDocNumbersPosSalesEntity)
        {
            return HandleException(() =>
            {
                // FromUri moves nextDocNumbersPosSalesEntity to the query string because
                // terminalSetupEntity already takes the body, and Web API reads the body for only
                // one parameter.
                return _terminalSetupService.UpdateLastIDs(terminalSetupEntity, nextDocNumbersPosSalesEntity);
            });
        }

        /// <summary>
        /// Updates the sales sync status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdatePOSSyncStatus(string status, string errorMessage, DateTime synDateTime, string tableName)
        {
            return HandleException(() =>
            {
                // All four parameters are simple types, so even on POST they come from the query
                // string. The ArrayList overload below carries a terminal entity as well as these
                // values.
                return _terminalSetupService.UpdatePOSSyncStatus(status, errorMessage, synDateTime, tableName);
            });
        }

        /// <summary>
        /// Gets the terminal server configuration.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetTerminalServerConfiguration()
        {
            var objSalesHelperEntity = _terminalSetupService.GetTerminalServerConfiguration();
            return HandleException(() =>
            {
                return objSalesHelperEntity;
            });
        }

        #region Offline terminal setup

        /// <summary>
        /// Deletes the terminal setup.
        /// </summary>
        /// <param name="TerminalId">The terminal identifier.</param>
        /// <param name="connectionString">The connection string.</param>
        /// <returns></returns>
        [HttpDelete]
        public HttpResponseMessage DeleteTerminalSetup(int TerminalId, string connectionString)
        {
            return HandleException(() =>
            {
                // Unlike DeleteTerminalSetups above, this passes connectionString to the
                // two-argument service overload.
                return _terminalSetupService.DeleteTerminalSetups(TerminalId, connectionString);
            });
        }

        /// <summary>
        /// Ares the sync invoice pending.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage IsSyncInvoicePending()
        {
            return HandleException(() =>
            {
                return _terminalSetupService.IsSyncInvoicePending();
            });
        }

        /// <summary>
        /// Checks the database exists.
        /// </summary>
        /// <param name="paramList">The parameter list.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage CheckDatabaseExists(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first list element is the terminal entity as JSON text.
                // DeleteTerminalSetupDb, CreateOfflinePOSDb and AddServerConnectionString unpack
                // it the same way, and an empty list throws ArgumentOutOfRangeException in each.
                TerminalSetupEntity terminalSetupEntity = JsonConvert.DeserializeObject<TerminalSetupEntity>(Convert.ToString(paramList[0]));
                return _terminalSetupService.CheckDatabaseExists(terminalSetupEntity);
            });
        }

        /// <summary>
        /// Deletes the delete terminal setup database.
        /// </summary>
        /// <param name="paramList">The parameter list.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage DeleteTerminalSetupDb(ArrayList paramList)
        {
            return HandleException(() =>
            {
                TerminalSetupEntity terminalSetupEntity = JsonConvert.DeserializeObject<TerminalSetupEntity>(Convert.ToString(paramList[0]));
                return _terminalSetupService.DeleteTerminalSetupDb(terminalSetupEntity);
            });
        }

        /// <summary>
        /// Creates the offline POS database.
        /// </summary>
        /// <param name="paramList">The parameter list.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage CreateOfflinePOSDb(ArrayList paramList)
        {
            return HandleException(() =>
            {
                TerminalSetupEntity terminalSetupEntity = JsonConvert.DeserializeObject<TerminalSetupEntity>(Convert.ToString(paramList[0]));
                return _terminalSetupService.CreateOfflinePOSDb(terminalSetupEntity);
            });
        }

        #region sync default data from main ro local server

        /// <summary>
        /// SQLs the server list.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage SQLServerList()
        {
            return HandleException(() =>
            {
                return _terminalSetupService.SQLServerList();
            });
        }

        /// <summary>
        /// Gets the sync default data table names.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetSyncDefaultDataTableNames()
        {
            return HandleException(() =>
            {
                return _terminalSetupService.GetSyncDefaultDataTableNames();
            });
        }

        /// <summary>
        /// Gets the sync default data by table name.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="tableType">Type of the table.</param>
        /// <param name="fromRow">From row.</param>
        /// <param name="toRow">To row.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetSyncDefaultDataByTableName(string tableName, string tableType, int fromRow, int toRow)
        {
            return HandleException(() =>
            {
                // The fifth service argument is always null from this endpoint. fromRow and toRow
                // are forwarded exactly as given.
                return _terminalSetupService.GetSyncDefaultDataByTableName(tableName, tableType, fromRow, toRow, null);
            });
        }

        /// <summary>
        /// Syncs the default data main server to local server.
        /// </summary>
        /// <param name="paramList">The parameter list.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SyncDefaultDataMainServerToLocalServer(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 is the terminal entity and element 1 the table, each as JSON text.
                // Json.NET rebuilds the DataTable from that text, so its column types follow what
                // Json.NET infers from the values.
                TerminalSetupEntity terminalSetupEntity = JsonConvert.DeserializeObject<TerminalSetupEntity>(Convert.ToString(paramList[0]));
                DataTable dataTable = JsonConvert.DeserializeObject<DataTable>(Convert.ToString(paramList[1]));
                return _terminalSetupService.SyncDefaultDataMainServerToLocalServer(terminalSetupEntity, dataTable);
            });
        }

        /// <summary>
        /// This has the same action name as the ArrayList overload above. It receives only the
        /// DataTable, bound from the body, and calls the single-argument service method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SyncDefaultDataMainServerToLocalServer(DataTable dataTable)
        {
            return HandleException(() =>
            {
                return _terminalSetupService.SyncDefaultDataMainServerToLocalServer(dataTable);
            });
        }

        /// <summary>
        /// Updates the pos sync status.
        /// </summary>
        /// <param name="paramList">The parameter list.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdatePOSSyncStatus(ArrayList paramList)
        {
            // The list order is entity, tableName, status, sync date, then error message. This
            // differs from the parameter order of the query-string overload above.
            return HandleException(() =>
            {
                TerminalSetupEntity terminalSetupEntity = JsonConvert.DeserializeObject<TerminalSetupEntity>(Convert.ToString(paramList[0]));
                // These are direct casts, not Convert calls, so each element must already be a
                // string or a boxed DateTime. A null element casts to a null string but throws at
                // the DateTime unboxing for index 3.
                string tableName = (string)paramList[1];
                string status = (string)paramList[2];
                DateTime synDateTime = (DateTime)paramList[3];
                string errorMessage = (string)paramList[4];

                return _terminalSetupService.UpdatePOSSyncStatus(terminalSetupEntity, tableName, status, synDateTime, errorMessage);
            });
        }

        /// <summary>
        /// Adds the server connection string.
        /// </summary>
        /// <param name="paramList">The parameter list.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage AddServerConnectionString(ArrayList paramList)
        {
            return HandleException(() =>
            {
                TerminalSetupEntity terminalSetupEntity = JsonConvert.DeserializeObject<TerminalSetupEntity>(Convert.ToString(paramList[0]));

                return _terminalSetupService.AddServerConnectionString(terminalSetupEntity);
            });
        }
        #endregion
        #endregion
        #endregion

        [HttpGet]
        public HttpResponseMessage GetPOSSyncDate(string id)
        {
            return HandleException(() =>
            {
                // id is forwarded as a string without parsing.
                return _terminalSetupService.GetPOSSyncDate(id);
            });
        }
    }
}
