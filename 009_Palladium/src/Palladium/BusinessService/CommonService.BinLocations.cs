/*
 * Data-access methods of the shared service. Most of them run a named stored procedure through the
 * shared _dBContext and map its rows onto entities, a DataTable or a scalar. The usual sequence
 * is: set _dBContext.ProcedureName, call CreateParameters, add each parameter, then pass
 * GetExecuteSqlCommand and the parameter array to ExecWithStoreProcedure or
 * ExecuteWithStoreProcedure. The procedure name and parameter list live on that one context
 * object, so calls on the same service instance must not interleave. The bulk save and delete
 * methods instead build one structured SqlParameter and pass explicit command text, and
 * LoadDepartment queries a table through LINQ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        #region Invoice Document
        /// <summary>
        /// Returns the revision detail rows of an invoice document identified by document number,
        /// module and revision number. The rows are copied into a list before Save runs, so the
        /// caller gets a fully read result.
        /// </summary>
        public IEnumerable<InvoiceDocREVDTEntity> GetInvoiceDocREVDT(string docNumber, int module, int revisionNumber)
        {
            try
            {
                _dBContext.ProcedureName = Constants.StoreProcedureName.GetInvoiceDocREVDT;

                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.DocNumber, (object)docNumber ?? DBNull.Value);
                _dBContext.AddParameters(Constants.TableField.Module, (object)module ?? DBNull.Value);
                _dBContext.AddParameters(Constants.TableField.RevisionNumber, (object)revisionNumber ?? DBNull.Value);

                // ToList reads every row here, inside the try, so reader errors surface in this
                // method rather than during the caller's later enumeration.
                List<InvoiceDocREVDTEntity> lstInvREVDTData = _dBContext.ExecWithStoreProcedure<InvoiceDocREVDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return lstInvREVDTData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same three keys and flow as GetInvoiceDocREVDT, but it calls the sales variant of the
        /// procedure and maps the rows onto SalesEntity.
        /// </summary>
        public IEnumerable<SalesEntity> GetInvoiceDocREVDTSales(string docNumber, int module, int revisionNumber)
        {
            try
            {
                _dBContext.ProcedureName = Constants.StoreProcedureName.GetInvoiceDocREVDTSales;

                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.DocNumber, (object)docNumber ?? DBNull.Value);
                _dBContext.AddParameters(Constants.TableField.Module, (object)module ?? DBNull.Value);
                _dBContext.AddParameters(Constants.TableField.RevisionNumber, (object)revisionNumber ?? DBNull.Value);

                List<SalesEntity> lstInvREVDTSalesData = _dBContext.ExecWithStoreProcedure<SalesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return lstInvREVDTSalesData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Invoice Document

        #region Inventory
        /// <summary>
        /// Looks up one inventory record for a part and returns the first row the procedure yields,
        /// or null when it yields none. Nothing is saved on the context afterwards.
        /// </summary>
        public InvEntity GetInventoryDataContract(InventoryDataEntity inventoryData)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataContract";

                _dBContext.CreateParameters();

                _dBContext.AddParameters(Constants.TableField.Part, inventoryData.Part);
                // The barcode parameter is filled from Part as well, so both parameters carry the
                // same value.
                _dBContext.AddParameters(Constants.TableField.BarCode, inventoryData.Part);
                _dBContext.AddParameters(Constants.TableField.PriceList, (object)inventoryData.PriceList ?? DBNull.Value);
                _dBContext.AddParameters(Constants.TableField.GPCalcInvLevel, inventoryData.CalcInvLevel);
                _dBContext.AddParameters(Constants.TableField.GPCalcLPP, inventoryData.CalcLPP);
                // A missing location is sent as an empty string, not DBNull, whereas Unit and
                // PriceList below become DBNull when absent.
                _dBContext.AddParameters(Constants.TableField.LocName, inventoryData.InvLocation ?? string.Empty);
                _dBContext.AddParameters(Constants.TableField.UserName, inventoryData.UserName);
                _dBContext.AddParameters(Constants.TableField.IsBPToolsMode, inventoryData.IsBPToolsMode);

                // SQL Server datetime only covers 1753-01-01 through 9999-12-31, the SqlDateTime
                // range. An unset DateTime (0001-01-01) falls below it and is sent as DBNull
                // rather than failing the call.
                if (inventoryData.Date >= SqlDateTime.MinValue.Value && inventoryData.Date <= SqlDateTime.MaxValue.Value)
                {
                    _dBContext.AddParameters(Constants.TableField.Date, inventoryData.Date);
                }
                else
                {
                    _dBContext.AddParameters(Constants.TableField.Date, DBNull.Value);
                }

                // Whitespace-only units count as missing: a Unit of "  " is sent as DBNull, the
                // same as null.
                if (!string.IsNullOrWhiteSpace(inventoryData.Unit))
                {
                    _dBContext.AddParameters(Constants.TableField.Unit, inventoryData.Unit);
                }
                else
                {
                    _dBContext.AddParameters(Constants.TableField.Unit, DBNull.Value);
                }
                _dBContext.AddParameters(Constants.TableField.TransactionType, (object)inventoryData.TransactionType ?? DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion Inventory

        #region Journal
        /// <summary>
        /// Returns the rows of one journal entry for reporting. isCurrentYear is passed through so
        /// the procedure can decide which year's data to read. Parameter names here are literals
        /// rather than Constants.TableField entries.
        /// </summary>
        public IEnumerable<JournalEntryReportEntity> GetJournalEntryReportData(bool isCurrentYear, long journalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalEntryReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCurrentYear", isCurrentYear);
                _dBContext.AddParameters("JournalID", journalID);

                return _dBContext.ExecWithStoreProcedure<JournalEntryReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Report rows filtered by a single GL number. No Save is called, as this is a read.
        /// </summary>
        public IEnumerable<JournalEntryReportEntity> GetJournalEntryReportData2(string GLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalEntryReportData2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumber", GLNumber);

                return _dBContext.ExecWithStoreProcedure<JournalEntryReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Journal

        #region Reports
        /// <summary>
        /// Fills a DataTable from the query-segment report procedure with an empty parameter set.
        /// ProcedureName is not set here; the procedure constant is passed straight to
        /// ExecWithStoreProcedureDataTable.
        /// </summary>
        public DataTable ucRptLoadQuerySegmentData()
        {
            try
            {
                // CreateParameters is still called so that Parameters is present when handed to
                // the DataTable call.
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(Constants.StoreProcedureName.SPRptLoadQuerySegmentData, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as ucRptLoadQuerySegmentData: it reads the naming-convention report data
        /// into a DataTable, with no parameters.
        /// </summary>
        public DataTable ucRptFetchNamingConvention()
        {
            try
            {
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(Constants.StoreProcedureName.SPRptFetchNamingConvention, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the first on-load business-logic dataset as a DataTable, with no parameters.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_1()
        {
            try
            {
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(Constants.StoreProcedureName.SPRptBusinessLogicOnLoaded_1, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the integer column of the second on-load procedure.
        /// </summary>
        public IEnumerable<int> ucRptBusinessLogicOnLoaded_2()
        {
            try
            {
                _dBContext.ProcedureName = Constants.StoreProcedureName.SPRptBusinessLogicOnLoaded_2;
                _dBContext.CreateParameters();
                // The sequence is returned without ToList, so any error raised while the caller
                // enumerates it occurs outside this try block.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the currency list used by report screens, copied into a list.
        /// </summary>
        public IEnumerable<CurrencyEntity> GetCurrencyListForReport()
        {
            try
            {
                _dBContext.ProcedureName = "GetCurrencyListForReport";
                _dBContext.CreateParameters();

                // The procedure name itself is passed as the command text instead of
                // GetExecuteSqlCommand, with an empty parameter array.
                return _dBContext.ExecWithStoreProcedure<CurrencyEntity>(_dBContext.ProcedureName, _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads history-year report data for one fiscal year into a DataTable. The year arrives as
        /// a string and is bound as-is to the SQintFiscalYr parameter.
        /// </summary>
        public DataTable ucRptBusinessLogicHistoryYear_4(string SelectedHistoryYear)
        {
            try
            {
                _dBContext.ProcedureName = Constants.StoreProcedureName.SPRptBusinessLogicHistoryYear_4;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQintFiscalYr", SelectedHistoryYear);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns decimal values for one currency code. As in ucRptBusinessLogicOnLoaded_2, the
        /// sequence is not copied into a list here.
        /// </summary>
        public IEnumerable<decimal> ucRptBusinessLogicCurrency_5(string currencyCode)
        {
            try
            {
                _dBContext.ProcedureName = Constants.StoreProcedureName.SPRptBusinessLogicCurrency_5;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCurrCode", currencyCode);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the department list directly from tblDepartment rather than through a stored
        /// procedure. AsNoTracking means the entities are not attached to the context, and the rows
        /// are ordered by department number.
        /// </summary>
        public IEnumerable<DepartmentEntity> LoadDepartment()
        {
            try
            {
                // DeptDescription and DisplayName are the same composite. For example, department
                // 10 with description "Sales" becomes "10 Sales".
                return _dBContext.Repository<tblDepartment>().Table().AsNoTracking().OrderBy(x => x.intDept).Select(x => new DepartmentEntity()
                {
                    Dept = x.intDept,
                    Description = x.strDesc,
                    Inactive = x.bitInactive,
                    DeptDescription = x.intDept + " " + x.strDesc,
                    DisplayName = x.intDept + " " + x.strDesc
                }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Reports

        /// <summary>
        /// Runs the document search-and-delete procedure for a temporary GUID and saves the
        /// context. It returns the literal "Done" when no exception occurs.
        /// </summary>
        public string DocumentSearchAndDelete(string tempGuid, string type = "")
        {
            try
            {
                _dBContext.ProcedureName = Constants.StoreProcedureName.DocumentSearchAndDelete;
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.TempGuid, tempGuid);
                // The optional type defaults to an empty string and is sent as that empty string,
                // not as DBNull.
                _dBContext.AddParameters(Constants.TableField.Type, type);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Asks the procedure for a location criteria string for the given detail table, field,
        /// value and location handle, and returns only the first value.
        /// </summary>
        public string GetLocationCriteria(string detailTable, string detailField, string detailValue, string locationHandle)
        {
            try
            {
                _dBContext.ProcedureName = "GetLocationCriteria";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.LocationHandle, locationHandle);
                _dBContext.AddParameters(Constants.TableField.DetailTable, detailTable);
                _dBContext.AddParameters(Constants.TableField.DetailField, detailField);
                _dBContext.AddParameters(Constants.TableField.DetailValue, detailValue);


                var locationString = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // A null or empty result, including no rows at all, becomes string.Empty, so
                // callers never receive null.
                return string.IsNullOrEmpty(locationString) ? string.Empty : locationString.ToString();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Inventory Bin
        #region Bin
        /// <summary>
        /// Saves a bin definition via InvLocationBin_Save, passing Id and every bin field. It
        /// returns the first long the procedure yields, or 0 when it yields no rows. No Save is
        /// called on the context afterwards.
        /// </summary>
        public long SaveInvBinLocation(InvLocationBinEntity invLocationBin)
        {
            try
            {
                _dBContext.ProcedureName = "InvLocationBin_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.Id, invLocationBin.Id);
                _dBContext.AddParameters(Constants.TableField.LocationName, invLocationBin.LocName);
                _dBContext.AddParameters(Constants.TableField.BinCode, invLocationBin.BinCode);
                _dBContext.AddParameters(Constants.TableField.Description, invLocationBin.Description);
                _dBContext.AddParameters(Constants.TableField.Capacity, invLocationBin.Capacity);
                _dBContext.AddParameters(Constants.TableField.CapacityUnit, invLocationBin.CapacityUnit);
                _dBContext.AddParameters(Constants.TableField.PickingBin, invLocationBin.PickingBin);
                _dBContext.AddParameters(Constants.TableField.ReceivingBin, invLocationBin.ReceivingBin);
                _dBContext.AddParameters(Constants.TableField.ProductionBin, invLocationBin.ProductionBin);
                _dBContext.AddParameters(Constants.TableField.StockingBin, invLocationBin.StockingBin);
                _dBContext.AddParameters(Constants.TableField.Inactive, invLocationBin.Inactive);

                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Searches bins by location, bin code and free text, then copies the results into a list
        /// before Save runs.
        /// </summary>
        public List<InvLocationBinEntity> BinLocationSearch(InvLocationBinEntity invLocationBin, string searchText = "")
        {
            List<InvLocationBinEntity> invLocationBins = new List<InvLocationBinEntity>();
            try
            {
                _dBContext.ProcedureName = "InvLocationBin_Search";
                _dBContext.CreateParameters();
                // Each filter that is null, empty or whitespace is sent as DBNull. For example, an
                // empty BinCode with LocName "MAIN" filters by location only.
                _dBContext.AddParameters(Constants.TableField.LocationName, string.IsNullOrWhiteSpace(invLocationBin.LocName) ? DBNull.Value : (object)invLocationBin.LocName.ToString());
                _dBContext.AddParameters(Constants.TableField.BinCode, string.IsNullOrWhiteSpace(invLocationBin.BinCode) ? DBNull.Value : (object)invLocationBin.BinCode.ToString());
                _dBContext.AddParameters(Constants.TableField.SearchText, string.IsNullOrWhiteSpace(searchText) ? DBNull.Value : (object)searchText.ToString());
                invLocationBins = _dBContext.ExecWithStoreProcedure<InvLocationBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return invLocationBins;
        }

        /// <summary>
        /// Runs InvLocationBin_Search with only the LocName parameter and maps the first row onto
        /// InvExtBinEntity.
        /// </summary>
        public InvExtBinEntity GetTotalBinQtyByLocation(string locName)
        {
            InvExtBinEntity invExtBinEntity = new InvExtBinEntity();
            try
            {
                _dBContext.ProcedureName = "InvLocationBin_Search";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.LocName, locName);
                // FirstOrDefault replaces the entity created above, so the method returns null
                // when the procedure yields no rows.
                invExtBinEntity = _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return invExtBinEntity;
        }

        /// <summary>
        /// Asks CheckBinForDelete about one bin and reads its first integer. The bin may be deleted
        /// only when that value is zero or negative.
        /// </summary>
        public bool CanDeleteInvBinLocation(long binId)
        {
            bool result = false;
            try
            {
                _dBContext.ProcedureName = "CheckBinForDelete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.BinId, binId);
                int canDelete = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // If the procedure yields no rows, FirstOrDefault gives 0 and the result is true.
                // A returned 3 gives false.
                result = (canDelete <= 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Removes bins by location name only. It returns 1 whenever the procedure call completes
        /// without an exception; otherwise the exception propagates and no value is returned.
        /// </summary>
        public int DeleteInvBinLocation(string locName)
        {
            int result = 0;
            try
            {
                _dBContext.ProcedureName = "InvLocationBin_DeleteByLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.SQstrLocName, locName);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                result = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Deletes one bin identified by bin code and location name. It returns the first integer
        /// the procedure yields, or 0 if it yields none.
        /// </summary>
        public int DeleteInvBinLocation(string binCode, string locationName)
        {
            int result = 0;
            try
            {
                _dBContext.ProcedureName = "prInvLocationBin_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.SQstrBinCode, binCode);
                _dBContext.AddParameters(Constants.TableField.SQstrLocationName, locationName);

                result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion Bin

        #region Receiving Bin
        /// <summary>
        /// Searches receiving-bin assignments. Blank location, bin code, part number and search
        /// text become DBNull, while the IsAllowed and IsDefault flags are always sent as given.
        /// The results are listed before Save runs.
        /// </summary>
        public List<InvExtBinEntity> BinExtReceiving_Search(InvExtBinEntity invBinExt, string searchText = "")
        {
            List<InvExtBinEntity> invLocationBins = new List<InvExtBinEntity>();
            try
            {
                _dBContext.ProcedureName = "InvBinReceiving_Search";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.LocationName, string.IsNullOrWhiteSpace(invBinExt.LocName) ? DBNull.Value : (object)(invBinExt.LocName));
                _dBContext.AddParameters(Constants.TableField.BinCode, string.IsNullOrWhiteSpace(invBinExt.BinCode) ? DBNull.Value : (object)(invBinExt.BinCode));
                _dBContext.AddParameters(Constants.TableField.PartNumber, string.IsNullOrWhiteSpace(invBinExt.PartNumber) ? DBNull.Value : (object)(invBinExt.PartNumber));
                _dBContext.AddParameters(Constants.TableField.SearchText, string.IsNullOrWhiteSpace(searchText) ? DBNull.Value : (object)(searchText));
                _dBContext.AddParameters(Constants.TableField.IsAllowed, invBinExt.IsAllowed);
                _dBContext.AddParameters(Constants.TableField.IsDefault, invBinExt.IsDefault);
                invLocationBins = _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return invLocationBins;
        }

        /// <summary>
        /// Runs BinExt_Search with the same filter and text, then copies each result into a new
        /// InvExtBinEntity.
        /// </summary>
        public List<InvExtBinEntity> BinExt_SearchTrans(InvExtBinEntity invBinExt, string searchText = "")
        {
            List<InvExtBinEntity> invLocationBins = new List<InvExtBinEntity>();
            try
            {
                List<InvExtBinEntity> invBinExtList = new List<InvExtBinEntity>();

                invBinExtList = BinExt_Search(invBinExt, searchText);
                // An empty search result skips the loop, so the method returns an empty list,
                // never null.
                if (invBinExtList.Count > 0)
                {
                    foreach (var invBin in invBinExtList)
                    {
                        // Only the thirteen properties assigned below are copied. Any other
                        // property on the new entity keeps its default value.
                        InvExtBinEntity invBinEntity = new InvExtBinEntity();
                        invBinEntity.PartNumber = invBin.PartNumber;
                        invBinEntity.LocName = invBin.LocName;
                        invBinEntity.BinId = invBin.BinId;
                        invBinEntity.BinCode = invBin.BinCode;
                        invBinEntity.Description = invBin.Description;
                        invBinEntity.Avail = invBin.Avail;
                        invBinEntity.Alloc = invBin.Alloc;
                        invBinEntity.OnHand = invBin.OnHand;
                        invBinEntity.MaximumQty = invBin.MaximumQty;
                        invBinEntity.IsAllowed = invBin.IsAllowed;
                        invBinEntity.IsDefault = invBin.IsDefault;
                        invBinEntity.PickingBin = invBin.PickingBin;
                        invBinEntity.StockingBin = invBin.StockingBin;
                        invLocationBins.Add(invBinEntity);
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return invLocationBins;
        }

        public void GetItemsForInvLocationBin(string BinCode, string locName)
        {

        }

        /// <summary>
        /// Saves many bin-item rows in one call by sending them as a single table-valued parameter
        /// of type InvBinExtTableType. It returns 0 whatever the procedure does; failures surface
        /// only as exceptions.
        /// </summary>
        public int SaveInvBinExtItems(List<InvExtBinEntity> invBinExt)
        {
            int result = 0;
            try
            {
                SqlParameter sqlParameter = new SqlParameter("@InvBinExtTable", System.Data.SqlDbType.Structured);
                // An empty list sends null for the table parameter rather than calling
                // CreateSqlDataRecordInvBinExtTable with no rows. A null list throws at Count()
                // before any database call.
                sqlParameter.Value = invBinExt.Count() > 0 ? CreateSqlDataRecordInvBinExtTable(invBinExt) : null;
                sqlParameter.TypeName = "InvBinExtTableType";
                _dBContext.ExecuteWithStoreProcedure("InvBinExt_Save @InvBinExtTable", sqlParameter);
                _dBContext.Save();
                // ClearParameters runs after the command succeeds. If the call throws, this line
                // is skipped.
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Runs the per-item, per-location bin save procedure and then saves the context. It
        /// returns 0 on success, and failures propagate as exceptions.
        /// </summary>
        public int SaveInvBinExtByItemByLocation(string partNumber, string locName)
        {
            int result = 0;
            try
            {
                _dBContext.ProcedureName = "prSaveInvExtBin_ByItemByLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.SQstrPartNumber, partNumber);
                _dBContext.AddParameters(Constants.TableField.SQstrLocName, locName);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Mirrors SaveInvBinExtItems, with the same table type and empty-list handling, but runs
        /// the delete procedure. It always returns 0 when it does not throw.
        /// </summary>
        public int DeleteInvBinExtItem(List<InvExtBinEntity> invBinExt)
        {
            int result = 0;
            try
            {
                SqlParameter sqlParameter = new SqlParameter("@InvBinExtTable", System.Data.SqlDbType.Structured);
                sqlParameter.Value = invBinExt.Count() > 0 ? CreateSqlDataRecordInvBinExtTable(invBinExt) : null;
                sqlParameter.TypeName = "InvBinExtTableType";
                _dBContext.ExecuteWithStoreProcedure("InvBinExt_Delete @InvBinExtTable", sqlParameter);
                _dBContext.Save();
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Renames a location across the bin tables by passing the old and new names. It returns
        /// the first integer the procedure yields, or 0 when it yields none.
        /// </summary>
        public int UpdateLocationNameToInvBinTable(string oldLocationName, string newLocationName)
        {
            int result = 0;
            try
            {
                _dBContext.ProcedureName = Constants.StoreProcedureName.prUpdateLocationNameToInvBinTables;
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.SQstrOldLocationName, oldLocationName);
                _dBContext.AddParameters(Constants.TableField.SQstrNewLocationName, newLocationName);
                result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion Receiving Bin

        #region Issues Bin
        /// <summary>
        /// Lists the bins of a location for one part. searchText and binIds are optional filters
        /// that become DBNull when blank, while locationName, partNumber, zeroOnHand and UserName
        /// are always passed as given, UserName defaulting to an empty string.
        /// </summary>
        public IEnumerable<InvExtBinEntity> GetLocationBins(string locationName, string partNumber, string searchText = "", string binIds = "", bool zeroOnHand = false, string UserName = "")
        {
            try
            {
                _dBContext.ProcedureName = "GetLocationBins";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.LocationName, locationName);
                _dBContext.AddParameters(Constants.TableField.PartNumber, partNumber);
                _dBContext.AddParameters(Constants.TableField.SearchText, string.IsNullOrWhiteSpace(searchText) ? DBNull.Value : (object)searchText.ToString());
                _dBContext.AddParameters(Constants.TableField.BinIds, string.IsNullOrWhiteSpace(binIds) ? DBNull.Value : (object)binIds.ToString());
                _dBContext.AddParameters(Constants.TableField.ZeroOnHand, zeroOnHand);
                _dBContext.AddParameters(Constants.TableField.UserName, UserName);
                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads bin data for a whole location for the given user, copied into a list. No part
        /// filter is applied here.
        /// </summary>
        public IEnumerable<InvExtBinEntity> GetLocationBinsData(string locationName, string username)
        {

            try
            {
                _dBContext.ProcedureName = "GetLocationBinsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(Constants.TableField.LocationName, locationName);
                _dBContext.AddParameters(Constants.TableField.UserName, username);
                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Saves issue or requisition document bin lines as one InvDocDTBinTableType table
        /// parameter. An empty list is sent as null, and the method returns 0 unless it throws.
        /// </summary>
        public int SaveInvIssReqDocDTBin(List<InvDocDTBinEntity> invDocDTBin)
        {
            int result = 0;
            try
            {
                SqlParameter sqlParameter = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                sqlParameter.Value = invDocDTBin.Count() > 0 ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                sqlParameter.TypeName = "InvDocDTBinTableType";
                _dBContext.ExecuteWithStoreProcedure("InvIssReqDocDTBin_Save @InvDocDTBinTable", sqlParameter);
                _dBContext.Save();
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Uses the same table type and empty-list handling as SaveInvIssReqDocDTBin, but writes
        /// through the invoice document bin procedure.
        /// </summary>
        public int SaveInvoiceDocBin(List<InvDocDTBinEntity> invDocDTBin)
        {
            int result = 0;
            try
            {
                SqlParameter sqlParameter = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                sqlParameter.Value = invDocDTBin.Count() > 0 ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                sqlParameter.TypeName = "InvDocDTBinTableType";
                _dBContext.ExecuteWithStoreProcedure("InvoiceDocBin_Save @InvDocDTBinTable", sqlParameter);
                _dBContext.Save();
                // The parameters are cleared only on success; an exception leaves them as they
                // were and propagates.
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return result;
        }

        #endregion Issues Bin
        #endregion Inventory Bin
    }
}
