/*
 * Reads and writes sales cycles for accounts receivable: a cycle row, its customer list and its
 * inventory lines with quantity and price. Simple reads project the cycle and cycle-item tables
 * through the shared _dBContext repository. The paged list, count, customer list, inventory lookup
 * and price list go through named stored procedures. Each stored-procedure call uses the same
 * order on the shared context: set ProcedureName, call CreateParameters, add the parameters, then
 * execute with GetExecuteSqlCommand and the Parameters array. Because these settings live on the
 * context and not in locals, two such calls must not overlap on one instance. Saving sends the
 * cycle's customers and inventory in one stored-procedure call, as two table-valued parameters
 * built by the private record generators.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Sales Cycle service
    /// </summary>
    public class SalesCyclesService : BaseService
    {
        #region Constructor

        /// <summary>
        /// Sales Cycle service constructor
        /// </summary>
        public SalesCyclesService() : base(false)
        {

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Gets sales cycle data
        /// </summary>
        /// <returns>Returns list of sales cycle data</returns>
        public IEnumerable<SalesCyclesEntity> GetSalesCycles()
        {
            try
            {
                // The Select is deferred, so no query runs here; it runs when the caller
                // enumerates the result. Every cycle row comes back with only its name, reference
                // and last processing date filled.
                return _dBContext.Repository<tblCycle>().Table().Select(salCycles => new SalesCyclesEntity
                {
                    CycName = salCycles.strCycName,
                    Reference = salCycles.strReference,
                    LastProcDate = salCycles.dteLastProcDate
                });
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Get inventory data
        /// </summary>
        /// <param name="partnumber">Part number of the Inventory</param>
        /// <returns>Returns inventory data data list</returns>
        public IEnumerable<InvEntity> GetInvData(string partnumber)
        {
            try
            {

                // Follows the class's stored-procedure order; the part number is passed as given,
                // with no DBNull substitution as is done for the search text in the paged methods.
                _dBContext.ProcedureName = "GetInventorylistforSalesCycle";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("partnumber", partnumber);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets sales cycle data
        /// </summary>
        /// <param name="pageNumber">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <param name="searchText">Search text</param>
        /// <returns>Returns list of sales cycle data</returns>
        public IEnumerable<SalesCyclesEntity> GetSalesCyclesData(int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // The read runs inside a TransactionScope. The result is materialized with ToList
                // before Complete, so the rows are fetched while the scope is still active.
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetSalesCyclesData";
                    _dBContext.CreateParameters();
                    // Casting an int to object never yields null, so these two parameters always
                    // carry the numbers given, for example page 2 with size 25. Only the search
                    // text can become DBNull.
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    // A null search text is sent as DBNull, so the procedure receives SQL NULL
                    // instead of a parameter with no value, which ADO.NET would treat as not
                    // supplied.
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    var salesCyclesList = _dBContext.ExecWithStoreProcedure<SalesCyclesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transaction.Complete();
                    return salesCyclesList;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets count of sales cycle data
        /// </summary>
        /// <param name="SearchText">Search text</param>
        /// <returns>Returns count for Sales Cycle Data</returns>
        public int GetSalesCyclesDataCount(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesCyclesDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);

                // The procedure's single result is mapped to int, and FirstOrDefault gives 0 when
                // no row comes back.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Gets customers sales cycle data 
        /// </summary>
        /// <param name="cycName">sales cycle name</param>
        /// <returns>Returns customers list</returns>
        public IEnumerable<UserPickerSalesCyclesEntity> GetCustomersSalesCycles(string cycName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerRecord";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CycName", cycName);
                // Returns whatever ExecWithStoreProcedure yields, without the ToList
                // materialization used in GetSalesCyclesData.
                return _dBContext.ExecWithStoreProcedure<UserPickerSalesCyclesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }

            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Gets inventory sales cycle data of the selected sales cycle
        /// </summary>
        /// <param name="cycName">sales cycle name</param>
        /// <returns>Returns inventory data list</returns>
        public IEnumerable<InventoryPickerSalesCyclesEntity> GetInventorySalesCycles(string cycName)
        {
            try
            {
                // Keeps only the given cycle's items, sorted by part number. Like GetSalesCycles,
                // the query is deferred until the result is enumerated.
                return _dBContext.Repository<tblCyclesI>().Table().Where(a => a.strCycName == cycName).OrderBy(x => x.strPartNumber).Select(invCycles => new InventoryPickerSalesCyclesEntity
                {
                    CycName = invCycles.strCycName,
                    Number = invCycles.strPartNumber,
                    Description = invCycles.strDesc,
                    Qty = invCycles.decQty,
                    Price = invCycles.decPrice,
                    Unit = invCycles.strUnit,


                });
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Deletes Sales cycle
        /// </summary>
        /// <param name="CycName"></param>
        /// <returns>Sales Cycle is deleted successfully</returns>
        public bool DeleteSalesCycle(string CycName)
        {
            try
            {
                bool result = false;
                // Looks the cycle up by its key first. A missing name returns false with nothing
                // deleted. A found one is deleted and saved, and true is returned.
                if (_dBContext.Repository<tblCycle>().GetByID(CycName) != null)
                {
                    _dBContext.Repository<tblCycle>().Delete(CycName);
                    result = true;
                    _dBContext.Save();
                }
                else
                {
                    return result;
                }
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Gets the price list from the sales cycle.
        /// </summary>
        /// <param name="partNumber">Part Number of the Inventory</param>
        /// <returns>Returns price list from sales cycle.</returns>
        public IEnumerable<InvPriceEntity> GetPriceListSalesCycles(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesCyclePriceList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // The transaction type is fixed to the literal Sales for this lookup.
                _dBContext.AddParameters("TransactionType", "Sales");
                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Save Sales Cycle
        /// </summary>
        /// <param name="oldCycName">Old Sales Cycle Name</param>
        /// <param name="salesCyclesEntity">Sales Cycle</param>
        /// <param name="userPickerSalesCyclesEntities">Customers of Sales Cycle</param>
        /// <param name="inventoryPickerSalesCyclesEntities">Inventory of Sales Cycle</param>
        /// <param name="isEdit">Is Edit</param>
        /// <returns>Success</returns>
        public string SaveSalesCycle(string oldCycName, SalesCyclesEntity salesCyclesEntity, List<UserPickerSalesCyclesEntity> userPickerSalesCyclesEntities, List<InventoryPickerSalesCyclesEntity> inventoryPickerSalesCyclesEntities, bool isEdit)
        {
            try
            { 
                using (var transaction = new TransactionScope())
                {
                    // The stored procedure is called only for the SqlServer provider. For any other
                    // provider, the scope completes and "Done" is returned without writing
                    // anything.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // ToList throws ArgumentNullException if either list is null, so callers
                        // must pass empty lists rather than null.
                        var cycusttable = userPickerSalesCyclesEntities.ToList();
                        IEnumerable<InventoryPickerSalesCyclesEntity> CycItemtable = inventoryPickerSalesCyclesEntities.ToList();

                        SqlParameter cusparam = new SqlParameter("@CyclesCTable", SqlDbType.Structured);
                        // An empty list becomes null because SqlClient rejects a table-valued
                        // parameter whose record enumeration yields no rows. A null value sends
                        // the table parameter without rows instead.
                        cusparam.Value = cycusttable.Count() > 0 ? CreateSqlDataRecordsForCustomers(cycusttable, salesCyclesEntity.CycName) : null;
                        // TypeName names the server-side table type, and the generated records
                        // must match it column for column.
                        cusparam.TypeName = "CyclesCTableType";

                        SqlParameter invparam = new SqlParameter("@cyclesITable", SqlDbType.Structured);
                        // Uses the same null-for-empty rule as the customer parameter. The
                        // entity's CycName is stamped on every item row.
                        invparam.Value = CycItemtable.Count() > 0 ? CreateSqlDataRecordsForInventory(CycItemtable, salesCyclesEntity.CycName) : null;
                        invparam.TypeName = "CyclesITableType";

                        // The command text is positional: old name, new name, reference, last
                        // processing date, edit flag and the two tables are bound in that order.
                        // LastProcDate is always sent as NULL, whatever the entity holds.
                        _dBContext.ExecuteWithStoreProcedure("SalesCyclesSaveData @OldCycName, @CycName, @Reference, @LastProcDate, @isEdit, @CyclesCTable, @CyclesITable", new object[]
                        {
                        new SqlParameter("OldCycName", SqlDbType.NVarChar)
                                {
                                  Value = oldCycName
                                },
                                     new SqlParameter("CycName", SqlDbType.NVarChar)
                                {
                                  Value = salesCyclesEntity.CycName
                                },
                                     new SqlParameter("Reference", SqlDbType.NVarChar)
                                {
                                  Value = salesCyclesEntity.Reference
                                },
                                     new SqlParameter("LastProcDate", SqlDbType.DateTime)
                                {
                                  Value = DBNull.Value
                                },                                     
                                     new SqlParameter("isEdit", SqlDbType.Bit)
                                {
                                  Value =isEdit
                                },
                                     cusparam,

                                      invparam

                       });

                        _dBContext.Save();
                        _dBContext.ClearParameters();
                    }

                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        #region Privata Methods

        /// <summary>
        /// Create sql data records
        /// </summary>
        /// <param name="userPickerSalesCyclesEntities">user picker sales cycles entities</param>
        /// <param name="cycName">Sales Cycle name</param>
        /// <returns>Returns list of the SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomers(IEnumerable<UserPickerSalesCyclesEntity> userPickerSalesCyclesEntities, string cycName)
        {
            // One record object is reused for every row, and each yield overwrites its two fields.
            // This works because SqlClient reads each row before asking for the next. Buffering
            // the results into a list would leave every entry showing the last customer.
            var lineRow = new SqlDataRecord(new SqlMetaData("strCycName", SqlDbType.NVarChar, 50),
                new SqlMetaData("strCustName", SqlDbType.NVarChar, 50));

            // The iterator body runs lazily, when SqlClient streams the parameter during
            // execution, not when SaveSalesCycle builds it.
            foreach (var cust in userPickerSalesCyclesEntities.ToList())
            {
                lineRow.SetSqlString(0, cycName);
                lineRow.SetSqlString(1, cust.CustName);

                yield return lineRow;
            }
        }

        /// <summary>
        /// Create sql data records
        /// </summary>
        /// <param name="inventoryPickerSalesCyclesEntities">inventory picker sales cycles entities</param>
        /// <param name="cycName">Sales Cycle name</param>
        /// <returns>Returns list of the SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInventory(IEnumerable<InventoryPickerSalesCyclesEntity> inventoryPickerSalesCyclesEntities, string cycName)
        {
            // The column order, types and lengths here must match CyclesITableType on the server.
            // Quantity and price are sent as money.
            var lineRow = new SqlDataRecord(new SqlMetaData("strCycName", SqlDbType.NVarChar, 50),
                new SqlMetaData("strPartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("strDesc", SqlDbType.NVarChar, 500),
                new SqlMetaData("decQty", SqlDbType.Money),
                new SqlMetaData("decPrice", SqlDbType.Money),
                new SqlMetaData("strUnit", SqlDbType.NVarChar, 50)


                );

            foreach (var inv in inventoryPickerSalesCyclesEntities.ToList())
            {
                // Items without a part number are skipped. For example, three items of which one
                // has an empty Number produce two rows.
                if (!string.IsNullOrEmpty(inv.Number))
                {
                    lineRow.SetSqlString(0, cycName);
                    lineRow.SetSqlString(1, inv.Number);
                    lineRow.SetSqlString(2, inv.Description);
                    lineRow.SetSqlMoney(3, Convert.ToDecimal(inv.Qty));
                    lineRow.SetSqlMoney(4, Convert.ToDecimal(inv.Price));
                    lineRow.SetSqlString(5, inv.Unit);

                    yield return lineRow;
                }

            }
        }

        #endregion
    }
}
