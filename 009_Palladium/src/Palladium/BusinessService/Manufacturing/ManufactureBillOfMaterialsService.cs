/*
 * Reads and writes manufacturing bills of materials, and the work centre, inventory, labour,
 * machinery and recovery-cost rows that hang off each one. Most methods run a stored procedure
 * through the shared _dBContext in a fixed order: set ProcedureName, call CreateParameters, add
 * parameters, then execute and read the rows. A few methods query entity tables directly through
 * Repository<T>().Table(). The BOM header row is written by InsertBOMItem inside a transaction
 * scope, while the child rows are written one at a time and saved after each row. Child line
 * numbers come from a counter that runs across all work centres of one call. Because the procedure
 * name and the parameter list live on the one context, a call must finish before the next call
 * starts on the same instance.
 */
#region Using

using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;

#endregion

namespace Palladium.BusinessService.Manufacturing
{
    /// <summary>
    /// Every public method wraps its work in a try block whose catch rethrows the caught exception.
    /// Database and argument failures therefore reach the caller as the same exception object, and
    /// no method here retries or swallows an error.
    /// </summary>
    public class ManufactureBillOfMaterialsService : BaseService
    {
        /// <summary>
        /// Company Setting Table
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;

        /// <summary>
        /// Common Service
        /// </summary>
        private CommonService _commonService;

        /// <summary>
        /// Connection String
        /// </summary>
        private string _connectionString = string.Empty;

        #region Constructors

        /// <summary>
        /// Default Constructor for ManufactureBillOfMaterialsService Class
        /// </summary>
        public ManufactureBillOfMaterialsService()
            : base(false)
        {

            // Passes an empty connection string to CommonService and does not assign _dBContext.
            // Methods on an instance built this way use the context left by the base constructor.
            _commonService = new CommonService("", false);
            // The field still holds its default null at this point, so GetCompanySetttings
            // receives null and the field keeps whatever that call returns.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

        }

        /// <summary>
        /// The same connection string is handed to both CommonService and the database context, so
        /// company settings and BOM data are read from one database.
        /// </summary>
        public ManufactureBillOfMaterialsService(string connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty connection string skips creating a context, which leaves _dBContext
            // as the base constructor set it, the same as with the default constructor.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        #endregion

        /// <summary>
        /// Returns one stored image for the part as a Base64 string, or null when the part has no
        /// image row.
        /// </summary>
        public string FetchImageData(string docNumber)
        {
            try
            {
                // Sorting descending on bitDefaultImage puts a row flagged as the default ahead of
                // unflagged rows, so FirstOrDefault picks the default image when there is one and
                // otherwise any image of that part. Only the imgData column is selected, so no
                // other column is read.
                byte[] imgData = _dBContext.Repository<tblInvImg>().Table().Where(p => p.strPartNumber == docNumber).OrderByDescending(p => p.bitDefaultImage).Select(p => p.imgData).FirstOrDefault();
                // The null check covers both cases: no matching row, and a row whose image bytes
                // are null. Either case returns null instead of an empty string.
                return imgData == null ? null : Convert.ToBase64String(imgData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the count that GetCountOfImage reports for the part. The result is 0 both when
        /// the procedure reports zero and when it returns no row, because FirstOrDefault on an
        /// empty int sequence gives 0.
        /// </summary>
        public int ImageButtonEnabled(string strPartNumber)
        {
            try
            {
                // The procedure name must be set and the parameter list recreated before any
                // AddParameters call, because both live on the shared context and the execute step
                // reads them. Every procedure call below repeats this order.
                _dBContext.ProcedureName = "GetCountOfImage";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", strPartNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get StockUnit
        /// </summary>
        /// <returns>StockUnit</returns>
        public string FetchStockUnit(string docNumber)
        {
            try
            {
                // docNumber is compared with both the part number and the bar code, so either
                // value finds the item. If several rows match, the first row the database returns
                // supplies the stock unit. The result is null when nothing matches.
                return _dBContext.Repository<tblInv>().Table().Where(p => p.strPartNumber == docNumber || p.strBarCode == docNumber).Select(p => p.strStockUnit).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetch Inventory Location
        /// </summary>
        /// <param name="partNumber">Part Number</param>
        /// <param name="location">Location</param>
        /// <returns>List of InventoryLocationEntity</returns>
        public IEnumerable<InventoryLocationEntity> FetchInvLocation(string partNumber, string location)
        {
            try
            {
                // The location argument is bound to the parameter named SQUserName, so the
                // procedure receives it under that name.
                _dBContext.ProcedureName = "FetchInvLocationBOM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("SQUserName", location);
                // Unlike most readers below, this result is returned without ToList, so callers
                // get whatever sequence ExecWithStoreProcedure produces.
                return _dBContext.ExecWithStoreProcedure<InventoryLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first row that GetUserNameforBOM yields for the BOM id, or null when the
        /// procedure returns no row.
        /// </summary>
        public CustomerPayEntity GetDataForUserForm(long BomID)
        {
            try
            {
                using (TransactionScope _transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetUserNameforBOM";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngManBOMID", (object)BomID ?? DBNull.Value);
                    return _dBContext.ExecWithStoreProcedure<CustomerPayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes one work centre row for each entry. Each row is executed and saved separately,
        /// with no transaction scope, so a failure partway through leaves the earlier rows stored.
        /// A null collection writes nothing and returns null, while an empty collection writes
        /// nothing and returns "Done", which lets callers tell these two cases apart.
        /// </summary>
        public string InsertBOMWorkCentreData(int BomID, System.Collections.ObjectModel.ObservableCollection<ManufactureWorkCentreEntity> workCentreEntites)
        {
            try
            {
                if (workCentreEntites != null)
                {
                    foreach (var item in workCentreEntites)
                    {
                        _dBContext.ProcedureName = "InsertBOMWorkCentreData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SQlngManBOMID", (object)BomID ?? DBNull.Value);
                        // A missing work centre code is sent as database null, while missing notes
                        // become an empty string, so this method never sends null for the notes
                        // parameter.
                        _dBContext.AddParameters("SQstrWCCode", item.WorkCentreCode ?? (object)DBNull.Value);
                        _dBContext.AddParameters("SQstrNotes", (item.Notes ?? string.Empty));
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    return "Done";
                }
                return null;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Deletes by part number and location inside a transaction scope. Complete is reached only
        /// after both the execute and the save succeed. An exception therefore leaves the scope
        /// uncompleted, and disposing it rolls the ambient transaction back.
        /// </summary>
        public string DeleteBOMItem(string Number, string SelectedLocation)
        {
            try
            {
                using (TransactionScope _transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteBOMItem";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQPartNumber", Number ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQLocation", SelectedLocation ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same transaction pattern as DeleteBOMItem, but the rows are chosen by BOM id alone.
        /// </summary>
        public string DeleteBOMItems(long BOMID)
        {
            try
            {
                using (TransactionScope _transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteBOMItems";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQlngManBOMID", (object)BOMID ?? DBNull.Value);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the first integer that the LngMaxID procedure yields, or 0 when it returns no
        /// row.
        /// </summary>
        public int LngMaxID()
        {
            try
            {
                _dBContext.ProcedureName = "LngMaxID";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception ex) { throw ex; }

        }

        /// <summary>
        /// Walks the work centres in collection order. For each centre it inserts every inventory
        /// item whose WCCode equals that centre's code. Items whose code matches no listed centre
        /// are never written, and a centre code listed twice writes its items twice, with new line
        /// numbers.
        /// </summary>
        public string InsertBOMInventoryData(int BOMID, System.Collections.ObjectModel.ObservableCollection<ManufactureWorkCentreEntity> WorkCenterEntities
             , string LocationName, System.Collections.ObjectModel.ObservableCollection<InventoryEntity> inventoryEntities)
        {
            try
            {
                // lineNo does not restart for each work centre. For example, if centre A has two
                // items and centre B has one, the rows get line numbers 1, 2 and 3 under the same
                // BOM id.
                int lineNo = 1;
                // A null WorkCenterEntities throws as soon as the foreach starts. A null
                // inventoryEntities skips every centre and still returns "Done".
                foreach (ManufactureWorkCentreEntity item in WorkCenterEntities)
                {
                    if (inventoryEntities != null)
                    {
                        // The Any check only avoids entering the inner loop, which would run zero
                        // times anyway when no item carries this centre's code.
                        if (inventoryEntities.Any(x => x.WCCode == item.WorkCentreCode))
                        {


                            foreach (InventoryEntity invItem in inventoryEntities.Where(x => x.WCCode == item.WorkCentreCode))
                            {
                                _dBContext.ProcedureName = "InsertBOMInventoryData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("SQlngManBOMID", (object)BOMID ?? DBNull.Value);
                                _dBContext.AddParameters("SQstrWCCode", item.WorkCentreCode ?? (object)DBNull.Value);
                                _dBContext.AddParameters("SQintLineNo", lineNo);
                                _dBContext.AddParameters("SQstrPartNumber", invItem.PartNumber ?? (object)DBNull.Value);
                                _dBContext.AddParameters("SQstrLocation", invItem.Location ?? (object)DBNull.Value);
                                _dBContext.AddParameters("SQdecQty", (object)invItem.BOMQty ?? DBNull.Value);
                                _dBContext.AddParameters("SQstrDesc", invItem.Description ?? (object)DBNull.Value);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                // Each line is saved as soon as it is executed, with no
                                // transaction scope, so lines already written stay when a later
                                // line fails.
                                _dBContext.Save();
                                lineNo++;
                            }
                        }
                    }
                }
                return "Done";
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Writes the BOM header row inside a transaction scope. revDate comes from the caller,
        /// while the system date is taken from the clock at the moment of the call.
        /// </summary>
        public string InsertBOMItem(long BOMID, string number, string desc, string location, DateTime revDate, decimal qty, string username, bool isInactiveChecked, bool bitRevision, bool bitPrintInv, bool bitPrintSO, bool bitPrintDN)
        {
            try
            {
                using (TransactionScope _transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertBOMItem";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQlngManBOMID", (object)BOMID ?? DBNull.Value);
                    _dBContext.AddParameters("SQstrPartNumber", number ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrDesc", desc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrLocation", location ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQdteRevDate", (object)revDate ?? DBNull.Value);
                    _dBContext.AddParameters("SQdecQty", (object)qty ?? DBNull.Value);
                    _dBContext.AddParameters("SQbitInactive", (object)isInactiveChecked ?? DBNull.Value);
                    // DateTime.Now is the local time of the machine running this service, not the
                    // time on the database server.
                    _dBContext.AddParameters("SQdteSystemDate", DateTime.Now);
                    _dBContext.AddParameters("SQstrUserName", username ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQbitRevision", bitRevision);
                    _dBContext.AddParameters("SQbitPrintInv", bitPrintInv);
                    _dBContext.AddParameters("SQbitPrintSO", bitPrintSO);
                    _dBContext.AddParameters("SQbitPrintDN", bitPrintDN);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete runs only after the execute and the save succeed. An exception
                    // skips Complete, and disposing the scope rolls the insert back.
                    _transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the location name for the user and part. When the procedure yields no name, a
        /// plain Exception without a message is thrown and the catch rethrows it. Callers must
        /// therefore handle an exception here, because they never receive null.
        /// </summary>
        public string GetLocationName(string username, string patnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetLocationName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQUserName", username ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", patnumber ?? (object)DBNull.Value);
                string name = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                if (name == null)
                    throw new Exception();
                else
                    return name;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first value that GetManufactureBOMID yields for the part, location and date,
        /// read as a string. The result is null when no row matches.
        /// </summary>
        public string GetManufactureBOMID(string number, string location, DateTime requiredDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetManufactureBOMID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", number ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrLocation", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdteRevDate", (object)requiredDate ?? DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same kind of lookup as GetManufactureBOMID, with the BOM id as an extra key. The
        /// parameters are added in the order id, part, date, location, which differs from the order
        /// of the method's arguments.
        /// </summary>
        public string GetLngManBOMID(long BOMID, string number, string location, DateTime RevDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetLngManBOMID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngManBOMID", (object)BOMID ?? DBNull.Value);
                _dBContext.AddParameters("SQstrPartNumber", number ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdteRevDate", (object)RevDate ?? DBNull.Value);
                _dBContext.AddParameters("SQstrLocation", location ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks NavigateBOMItemByCustomer for a neighbouring BOM id, with isPrevious choosing the
        /// direction. The result is 0, the default of long, when the procedure returns no row.
        /// </summary>
        public long NavigateDocumentNumberByCustomer(long BOMID, bool isPrevious)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateBOMItemByCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ManBOMID", BOMID);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the long value that the LineNumber procedure yields for the BOM, or 0 when it
        /// returns no row.
        /// </summary>
        public long LineNumber(long BOMID)
        {
            try
            {
                _dBContext.ProcedureName = "LineNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ManBOMID", BOMID);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same LineNumber procedure as the method above but reads the result as a string.
        /// When there is no row it returns "0" instead of null, so both methods report zero when
        /// nothing is found.
        /// </summary>
        public string GetLngManBOMIDs(long BOMID)
        {
            try
            {
                _dBContext.ProcedureName = "LineNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ManBOMID", (object)BOMID ?? DBNull.Value);
                string name = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                if (name == null)
                    return "0";
                else
                    return name;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same walk as InsertBOMInventoryData: each work centre's labour entries are
        /// inserted in turn, and entries matching no centre are skipped. A null labour collection
        /// writes nothing and returns "Done".
        /// </summary>
        public string InsertLabourData(int BomID, System.Collections.ObjectModel.ObservableCollection<ManufactureWorkCentreEntity> WorkCenterEntities, System.Collections.ObjectModel.ObservableCollection<LabourEntity> labourEntities)
        {
            try
            {
                // Line numbers run across all centres of this call. For example, if centre A has
                // one labour entry and centre B has two, the rows are numbered 1, 2 and 3.
                int lineNo = 1;
                foreach (ManufactureWorkCentreEntity item in WorkCenterEntities)
                {
                    if (labourEntities != null)
                    {
                        if (labourEntities.Any(x => x.WCCode == item.WorkCentreCode))
                        {


                            foreach (LabourEntity labItem in labourEntities.Where(x => x.WCCode == item.WorkCentreCode))
                            {
                                _dBContext.ProcedureName = "InsertLabourData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("SQlngManBOMID", (object)BomID ?? DBNull.Value);
                                _dBContext.AddParameters("SQstrWCCode", item.WorkCentreCode ?? (object)DBNull.Value);
                                _dBContext.AddParameters("SQintLineNo", lineNo);
                                _dBContext.AddParameters("SQstrLabCode", labItem.LabourCode ?? (object)DBNull.Value);
                                // Hours and rates are sent as three pairs: variable, setup and
                                // breakdown. Each value is passed through as the entity holds it.
                                _dBContext.AddParameters("SQdecVariableHours", (object)labItem.VariableHourly ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecVariableRate", (object)labItem.VariableRate ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecSetupHours", (object)labItem.SetupHours ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecSetupRate", (object)labItem.SetupRate ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecBreakdownHours", (object)labItem.BreakdownHours ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecBreakdownRate", (object)labItem.BreakdownRate ?? DBNull.Value);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                // Each labour line is saved as soon as it is executed, outside any
                                // transaction scope.
                                _dBContext.Save();
                                lineNo++;
                            }
                        }
                    }
                }
                return "Done";
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same walk and cross-centre line numbering as the labour insert, applied to machinery
        /// entries. The same six hour and rate parameters are sent, with the machine code in place
        /// of the labour code.
        /// </summary>
        public string InsertMachineryData(int BomID, System.Collections.ObjectModel.ObservableCollection<ManufactureWorkCentreEntity> WorkCenterEntities, System.Collections.ObjectModel.ObservableCollection<ManufactureMachineryEntity> manufactureMachineryEntities)
        {
            try
            {
                int lineNo = 1;
                foreach (ManufactureWorkCentreEntity item in WorkCenterEntities)
                {
                    if (manufactureMachineryEntities != null)
                    {
                        if (manufactureMachineryEntities.Any(x => x.WCCode == item.WorkCentreCode))
                        {


                            // Machinery entries are matched to a centre by WCCode in the same way,
                            // so entries for an unlisted centre are never written.
                            foreach (ManufactureMachineryEntity machinItem in manufactureMachineryEntities.Where(x => x.WCCode == item.WorkCentreCode))
                            {
                                _dBContext.ProcedureName = "InsertMachineryData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("SQlngManBOMID", (object)BomID ?? DBNull.Value);
                                _dBContext.AddParameters("SQstrWCCode", item.WorkCentreCode ?? (object)DBNull.Value);
                                _dBContext.AddParameters("SQintLineNo", lineNo);
                                _dBContext.AddParameters("SQstrMachCode", machinItem.MachCode ?? (object)DBNull.Value);
                                _dBContext.AddParameters("SQdecVariableHours", (object)machinItem.VariableHourly ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecVariableRate", (object)machinItem.VariableRate ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecSetupHours", (object)machinItem.SetupHours ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecSetupRate", (object)machinItem.SetupRate ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecBreakdownHours", (object)machinItem.BreakdownHours ?? DBNull.Value);
                                _dBContext.AddParameters("SQdecBreakdownRate", (object)machinItem.BreakdownRate ?? DBNull.Value);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                                lineNo++;
                            }
                        }
                    }
                }
                return "Done";
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same walk and cross-centre line numbering as the other child inserts. Each recovery
        /// cost's GLNumber is split through mSysFunctions into an account part and a department
        /// part before the row is inserted.
        /// </summary>
        public string InsertRecoveryCostData(int BOMID, System.Collections.ObjectModel.ObservableCollection<ManufactureWorkCentreEntity> WorkCenterEntities, System.Collections.ObjectModel.ObservableCollection<AccountPickerDisplayEntity> RecoveryCostEntities)
        {
            try
            {
                int lineNo = 1;
                foreach (ManufactureWorkCentreEntity item in WorkCenterEntities)
                {
                    if (RecoveryCostEntities != null)
                    {
                        if (RecoveryCostEntities.Any(x => x.WCCode == item.WorkCentreCode))
                        {


                            foreach (AccountPickerDisplayEntity recoItem in RecoveryCostEntities.Where(x => x.WCCode == item.WorkCentreCode))
                            {
                                _dBContext.ProcedureName = "InsertRecoveryCostData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("SQlngManBOMID", (object)BOMID ?? DBNull.Value);
                                _dBContext.AddParameters("SQstrWCCode", item.WorkCentreCode ?? (object)DBNull.Value);
                                _dBContext.AddParameters("SQintLineNo", lineNo);
                                // When GetAccountNumber returns null, the account parameter is
                                // sent as database null.
                                _dBContext.AddParameters("SQintGLNumber", mSysFunctions.GetAccountNumber(recoItem.GLNumber) ?? (object)DBNull.Value);
                                // A department number of 0 is sent as database null rather than as
                                // 0, so rows without a department store no department value. For
                                // any non-zero department, GetDepartmentNumber is called a second
                                // time to supply the value.
                                if (mSysFunctions.GetDepartmentNumber(recoItem.GLNumber) == 0)
                                {
                                    _dBContext.AddParameters("SQintDept", (object)DBNull.Value);
                                }
                                else
                                {
                                    _dBContext.AddParameters("SQintDept", (object)mSysFunctions.GetDepartmentNumber(recoItem.GLNumber) ?? DBNull.Value);
                                }
                                _dBContext.AddParameters("SQuidCenterID", (object)recoItem.CenterID ?? DBNull.Value);
                                // The entity's Balance is what gets stored as the recovery amount.
                                _dBContext.AddParameters("SQdecAmount", (object)recoItem.Balance ?? DBNull.Value);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                                lineNo++;
                            }
                        }
                    }
                }
                return "Done";
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Runs UpdateBOMItemStatus for the id, part and location inside a transaction scope.
        /// Completion and rollback work as in the other scoped writes.
        /// </summary>
        public string UpdateBOMItemStatus(long BOMID, string number, string location)
        {
            try
            {
                using (TransactionScope _transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateBOMItemStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQlngManBOMID", (object)BOMID ?? DBNull.Value);
                    _dBContext.AddParameters("SQstrPartNumber", number ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrLocation", location ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Gets Labour Data
        /// </summary>
        /// <param name="BOMID">BOMID</param>
        /// <returns>List of LabourEntity</returns>
        public IEnumerable<LabourEntity> GetBOMLabourData(int BOMID)
        {
            try
            {
                // This reader and the ones after it call ToList, so the caller receives a fully
                // read list before the method returns. A procedure that yields no rows gives an
                // empty list.
                _dBContext.ProcedureName = "GetBOMLabours";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQManBOMID", BOMID);
                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns all rows that GetBOMItems yields for the BOM id.
        /// </summary>
        public IEnumerable<ManufactureBillOfMaterialsEntity> GetBOMItems(int BOMID)
        {
            try
            {
                _dBContext.ProcedureName = "GetBOMItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQManBOMID", BOMID);
                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Get BOMWorkCenter Data
        /// </summary>
        /// <param name="BOMID">BOMID</param>
        /// <returns>List of ManufactureWorkCentreEntity</returns>
        public IEnumerable<ManufactureWorkCentreEntity> GetBOMWorkCenterData(int BOMID)
        {
            try
            {
                // Returns the BOM's work centres. The entries in this list carry the codes that
                // the child readers' WCCode values refer to.
                _dBContext.ProcedureName = "GetBOMWorkCenterData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQManBOMID", BOMID);
                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        public IEnumerable<ManufactureMachineryEntity> GetBOMMachineryData(int BOMID)
        {
            try
            {
                // Returns the BOM's machinery lines, in whatever row order the procedure yields
                // them.
                _dBContext.ProcedureName = "GetBOMMachineryData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQManBOMID", BOMID);
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        public IEnumerable<AccountPickerDisplayEntity> GetBOMRecoveryCostData(int BOMID)
        {
            try
            {
                // Recovery cost rows come back as AccountPickerDisplayEntity, the same type that
                // InsertRecoveryCostData writes.
                _dBContext.ProcedureName = "GetBOMRecoveryCostData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQManBOMID", BOMID);
                return _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }


        public IEnumerable<InventoryEntity> GetBOMInventoryData(int BOMID)
        {
            try
            {
                // Returns the BOM's inventory lines as InventoryEntity, the same type that
                // InsertBOMInventoryData writes.
                _dBContext.ProcedureName = "GetBOMInventoryData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQManBOMID", BOMID);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        public InventoryEntity GetBOMSelectedItem(int BOMID)
        {
            try
            {
                _dBContext.ProcedureName = "GetBOMSelectedItemData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQManBOMID", BOMID);
                // Only the first row is kept, and the result is null when the procedure returns
                // none.
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex) { throw ex; }
        }

        public IEnumerable<ManufactureBillOfMaterialsEntity> GetExplodeBOMData(string number)
        {
            try
            {
                // Reads the exploded structure for a part number through GetExplodeBOMData.
                _dBContext.ProcedureName = "GetExplodeBOMData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", number);
                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ManufactureBillOfMaterialsEntity> GetExplodeBOMData2(long BomId, decimal ManuQty)
        {
            try
            {
                // Sends the BOM id together with a manufacture quantity. Both values are passed to
                // the procedure unchanged.
                _dBContext.ProcedureName = "GetExplodeBOMData2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BOMID", BomId);
                _dBContext.AddParameters("ManuQty", ManuQty);
                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DateTime GetExplodeBOMDataDate(string ChildstrPartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetExplodeBOMDataDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ChildstrPartNumber", ChildstrPartNumber);
                // Returns the first date that the procedure yields. When there is no row it
                // returns DateTime.MinValue, the default of DateTime, rather than null, so callers
                // must test for that value.
                return _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ManufactureBillOfMaterialsEntity> GetBOMID(string number, string loctation)
        {
            try
            {
                // Returns every row that GetManBOMID yields for the part and location, possibly an
                // empty list. These parameter names carry no SQ prefix, unlike most calls here.
                _dBContext.ProcedureName = "GetManBOMID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", number);
                _dBContext.AddParameters("Location", loctation);
                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ManufactureBillOfMaterialsEntity> GetExplodeBOMDataChild(string number)
        {
            try
            {
                // Reads child rows of the exploded structure for the part number.
                _dBContext.ProcedureName = "GetExplodeBOMDataChild";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", number);
                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ManufactureBillOfMaterialsEntity> GetExplodeBtnVisible(string number)
        {
            try
            {
                // Returns the rows themselves rather than a flag, so the caller works out
                // visibility from what the list contains.
                _dBContext.ProcedureName = "GetExplodeBtnVisible";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", number);
                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ManufactureBillOfMaterialsEntity> GetBOMAllData()
        {
            try
            {
                // No parameters are added, but CreateParameters is still called before executing,
                // as with every procedure call in this class.
                _dBContext.ProcedureName = "GetBOMAllData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get BOM Items
        /// </summary>
        /// <returns>List of ManufactureBillOfMaterialsEntity</returns>
        public IEnumerable<ManufactureBillOfMaterialsEntity> GetBOMItemCategories(bool IsActive)
        {
            try
            {
                IEnumerable<ManufactureBillOfMaterialsEntity> bomItems = new List<ManufactureBillOfMaterialsEntity>();
                // When IsActive is false, only rows whose Inactive flag is false are kept. When it
                // is true, no filter is applied and every BOM is returned. For example, with flags
                // false, true and false, passing false returns 2 rows and passing true returns all
                // 3.
                if (!IsActive)
                {
                    // The projection, the filter and the sort by part number all form one query
                    // that runs when ToList is called.
                    bomItems = _dBContext.Repository<tblManBOM>().Table().Select(bomItemCategory => new ManufactureBillOfMaterialsEntity
                    {
                        ManBOMID = bomItemCategory.lngManBOMID,
                        Desc = bomItemCategory.strDesc,
                        Inactive = bomItemCategory.bitInactive,
                        Location = bomItemCategory.strLocation,
                        RevDate = bomItemCategory.dteRevDate,
                        Qty = bomItemCategory.decQty,
                        PartNumber = bomItemCategory.strPartNumber
                    }).Where(x => x.Inactive == IsActive).OrderBy(x => x.PartNumber).ToList();
                }
                else
                {
                    bomItems = _dBContext.Repository<tblManBOM>().Table().Select(bomItemCategory => new ManufactureBillOfMaterialsEntity
                    {
                        ManBOMID = bomItemCategory.lngManBOMID,
                        Desc = bomItemCategory.strDesc,
                        Inactive = bomItemCategory.bitInactive,
                        Location = bomItemCategory.strLocation,
                        RevDate = bomItemCategory.dteRevDate,
                        Qty = bomItemCategory.decQty,
                        PartNumber = bomItemCategory.strPartNumber
                    }).OrderBy(a => a.PartNumber).ToList();
                }
                return bomItems;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the BOM id as a string, and a null id is sent as database null. The procedure name
        /// and the parameter collection go straight to the DataSet helper instead of the command
        /// text built by GetExecuteSqlCommand.
        /// </summary>
        public DataSet GetFillBOMData(string BomID)
        {
            try
            {
                _dBContext.ProcedureName = "uFillBOMData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQManBOMID", BomID ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex) { throw ex; }
        }

        public DataSet GetFillBOMStockData(int BomID)
        {
            try
            {
                _dBContext.ProcedureName = "GetFillBOMStockDataList";
                _dBContext.CreateParameters();
                // Returns a DataSet built from GetFillBOMStockDataList, keyed by the integer BOM
                // id.
                _dBContext.AddParameters("BOMID", (object)BomID ?? DBNull.Value);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex) { throw ex; }
        }

        public CompanyEntity GetCompanyData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCompanyData";
                _dBContext.CreateParameters();
                // LastOrDefault keeps the last row the procedure returns, or null when it returns
                // none.
                return _dBContext.ExecWithStoreProcedure<CompanyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).LastOrDefault();
            }
            catch (Exception ex) { throw ex; }
        }

        public long GetMaxBOMID()
        {
            try
            {
                // The row count and the maximum are read by two separate queries. An empty table
                // returns 0 instead of letting Max run on no rows.
                if (_dBContext.Repository<tblManBOM>().Table().Count() > 0)
                {
                    // Returns one past the highest id. For example, with ids 3, 7 and 12 the
                    // result is 13.
                    return _dBContext.Repository<tblManBOM>().Table().Max(e => e.lngManBOMID + 1);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        public int GetManJobByProdCount(string Partnumber, string Location)
        {
            try
            {
                // Matches on exact equality of both part number and location. ToList loads the
                // matching rows into memory before they are counted.
                return _dBContext.Repository<tblManJobByProd>().Table().Where(s => s.strPartNumber == Partnumber && s.strLocation == Location).ToList().Count();
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
