/*
 * Reads and writes manufacturing job data and posts whole jobs through processJob. Most methods
 * set ProcedureName on the shared _dBContext, reset its parameters with CreateParameters, add
 * named values, then run ExecWithStoreProcedure for reads or ExecuteWithStoreProcedure plus Save
 * for writes; a few query tables through Repository instead. processJob calls the writers inside
 * one TransactionScope: a reversal first posts stock through InvEntry and a GL journal through
 * SetupGLJournalEntry, then the header and line rows are written, plus serial and lot rows for
 * reversals. It ends by syncing manufactured data, saving authorizations, advancing the job
 * counter and re-filing temporary documents, while GetNextDocNumber formats the JB- numbers it
 * uses.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Palladium.Model;
using System.Linq;

namespace Palladium.BusinessService.Manufacturing
{
    /// <summary>
    /// Data access and posting for manufacturing jobs. Every query and write goes through the
    /// single _dBContext, and each method resets and refills its ProcedureName and parameter list.
    /// For that reason one instance must not run two calls at the same time.
    /// </summary>
    public class ManufactureJobsService : BaseService
    {
        /// <summary>
        /// Holds the company settings that GetCompanySetttings returns in either constructor.
        /// Within this class only SetupGLJournalEntry reads it, taking dteCurrentYearBegan to seed
        /// its linked-account lookup. processJob reads the same date from mSysVariables instead.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// Serves three purposes here: it supplies company settings at construction, it finds
        /// documents filed under a temporary key when processJob re-files attachments, and it
        /// generates inventory XML at the end of processJob. It is built with this service's
        /// connection string, or with an empty one by the parameterless constructor.
        /// </summary>
        private CommonService _commonService;

        /// <summary>
        /// Empty unless the connection-string constructor ran. It is read only in that constructor,
        /// where it decides whether a new DbContext replaces the one from the base class.
        /// </summary>
        private string _connectionString = string.Empty;
        /// <summary>
        /// Created only by the parameterless constructor. processJob calls SyncManufactured on it
        /// after the job, serial and lot rows are written and before authorizations are saved.
        /// </summary>
        private InvManufacturedService _invManufacturedService;
        /// <summary>
        /// Passing false to the base and an empty string to CommonService leaves _dBContext as the
        /// base constructor set it. CommonService must exist before GetCompanySetttings is called
        /// on it, which is why it is built first.
        /// </summary>
        public ManufactureJobsService() : base(false)
        {
            _commonService = new CommonService("", false);
            _invManufacturedService = new InvManufacturedService();
            // The field is still null when it is passed in, so the returned object is what fills
            // it.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// Uses the given connection string for CommonService and, when it is not empty, for a new
        /// DbContext. Settings are read through CommonService before that DbContext is created.
        /// _invManufacturedService is not created by this constructor.
        /// </summary>
        public ManufactureJobsService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // With an empty connection string no DbContext is created here, and _dBContext keeps
            // whatever the base constructor gave it.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }
        /// <summary>
        /// Looks up a part's BOM row at a location through FetchBOMItemRevDate. Only the first row
        /// is kept, and with no row FirstOrDefault gives null, so callers must check the result
        /// before reading any of its fields.
        /// </summary>
        public ManufactureBillOfMaterialsEntity FetchBOMItemRevDate(string partNumber, string location)
        {
            try
            {
                // The parameters added after CreateParameters are the only ones sent, in the order
                // they are added. Every method here that runs a procedure repeats this name, reset
                // and add sequence, and the names it adds, such as SQPartNumber, must match the
                // procedure's own parameter names.
                _dBContext.ProcedureName = "FetchBOMItemRevDate";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", partNumber);
                _dBContext.AddParameters("SQLocation", location);

                // The command and its parameter array are taken from _dBContext only after every
                // AddParameters call, so the array holds exactly the two values added above.
                return (_dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault());

            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace intact, so this
                // handler only passes failures on. The same try and catch shape wraps nearly every
                // method below.
                throw;
            }
        }
        /// <summary>
        /// Returns the first row of FetchStockUnitCoast for a part, or null when there is none. The
        /// argument named docNumber is what goes out as SQPartNumber.
        /// </summary>
        public InventoryEntity FetchStockUnit(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "FetchStockUnitCoast";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", docNumber);

                return (_dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the work centres for a part at a location as of a revision date. ToList runs the
        /// procedure and maps every row before the method returns, so the caller gets a filled list
        /// and a database failure is raised inside this try rather than later during enumeration.
        /// </summary>
        public IEnumerable<ManufactureWorkCentreEntity> GetWorkCenterData(string number, DateTime reDate, String location)
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCenterData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", number);
                _dBContext.AddParameters("SQRevDate", reDate);
                _dBContext.AddParameters("SQLocation", location);

                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sends PartNumber, Quantity and IsDimension without the SQ prefix that most procedures
        /// here use, and returns the first mapped row or null.
        /// </summary>
        public InvSerialTypeEntity GetInvSerialTypeData(string partNumber, decimal quantity, bool isdimension)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSerialTypeData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Quantity", quantity);
                _dBContext.AddParameters("IsDimension", isdimension);
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Has the same shape as GetWorkCenterData but reads inventory rows and sends one extra
        /// value: defLocation goes out as SQDefLocName next to the chosen location in SQLocation.
        /// The list is fully read before it is returned.
        /// </summary>
        public IEnumerable<InventoryEntity> GetInventoryItemData(string number, DateTime reDate, String location, string defLocation)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryItemData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", number);
                _dBContext.AddParameters("SQRevDate", reDate);
                _dBContext.AddParameters("SQLocation", location);
                _dBContext.AddParameters("SQDefLocName", defLocation);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The single PartNumber argument is sent twice, as SQPartNumber and as SQBarCode. The
        /// location goes out as SQLocName rather than the SQLocation used by the BOM readers above.
        /// The rows are read into a list before the method returns.
        /// </summary>
        public IEnumerable<InventoryEntity> GetPPUnit(string PartNumber, String Location)
        {
            try
            {
                _dBContext.ProcedureName = "GetPPUnit";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQBarCode", PartNumber);
                _dBContext.AddParameters("SQLocName", Location);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Labour counterpart of GetWorkCenterData, with the same part, revision date and location
        /// parameters. LabourEntity is the type whose LabourCode and ManufactureValue
        /// SetupGLJournalEntry posts and InsertCompLabourItem stores.
        /// </summary>
        public IEnumerable<LabourEntity> GetLabourData(string number, DateTime reDate, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetLabourData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", number);
                _dBContext.AddParameters("SQRevDate", reDate);
                _dBContext.AddParameters("SQLocation", location);

                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Machinery counterpart of GetLabourData, with the same three parameters.
        /// ManufactureMachineryEntity is also the type from which SetupGLJournalEntry reads
        /// MachCode and ManufactureValue when it posts machinery lines.
        /// </summary>
        public IEnumerable<ManufactureMachineryEntity> GetMachineryData(string number, DateTime reDate, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetMachineryData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", number);
                _dBContext.AddParameters("SQRevDate", reDate);
                _dBContext.AddParameters("SQLocation", location);

                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Recovery cost counterpart of the labour and machinery readers. Its rows are
        /// AccountPickerDisplayEntity values, the same type whose GLNumber SetupGLJournalEntry and
        /// InsertCompRecoveryCost split into account and department.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetRecoveryCostsData(string number, DateTime reDate, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetRecoveryCostsData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", number);
                _dBContext.AddParameters("SQRevDate", reDate);
                _dBContext.AddParameters("SQLocation", location);

                return _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Asks GetMinManufacturingJobDocID for a single job document id. A null docNumber is sent
        /// as DBNull, so the procedure receives SQL NULL rather than no value.
        /// </summary>
        public string GetMinManufacturingJobDocID(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetMinManufacturingJobDocID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQDocNumber", docNumber ?? (object)DBNull.Value);

                string docId = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // A document number the procedure cannot resolve surfaces as an exception, never
                // as null.
                if (docId == null)
                {
                    throw new Exception();
                }
                return docId;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public string GetInProgressJobCount(string docNumber)
        {
            try
            {
                return (_dBContext.Repository<tblManWIP>().Table().Where(p => p.strJBDocID == docNumber)).ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns an untyped DataSet instead of mapped rows. ExecWithStoreProcedureDataset takes
        /// the procedure name and the parameter collection directly, so GetExecuteSqlCommand is not
        /// used on this path. A null document number and null location criteria go out as DBNull.
        /// </summary>
        public DataSet GetInvAssblyStockPick(string docnumber, bool blnScaleActivated, string locationCriteria)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvAssblyStockPick";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQDocNumber", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQScaleActivated", (object)blnScaleActivated ?? DBNull.Value);
                _dBContext.AddParameters("SQLocationCriteria", locationCriteria ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Another DataSet reader. The document id goes out as SQJBDocID and the customer as
        /// SQCustName, while jobType and jobPartialCloseType go out as JobClosed and JobPartClosed,
        /// with no SQ prefix.
        /// </summary>
        public DataSet GetManJobFillDataSet(string docnumber, string Customer, string locationCriteria, int jobType, int jobPartialCloseType)
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobFillDataSet";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQCustName", Customer ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQLocationCriteria", locationCriteria ?? (object)DBNull.Value);
                _dBContext.AddParameters("JobClosed", (object)jobType ?? DBNull.Value);
                _dBContext.AddParameters("JobPartClosed", (object)jobPartialCloseType ?? DBNull.Value);

                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the inventory type number for a part as an int. A null part number is sent as
        /// DBNull.
        /// </summary>
        public int GetInvType(string partnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", partnumber ?? (object)DBNull.Value);

                // A part the procedure does not find gives 0.
                var intvalue = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return intvalue;

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts every row in tblInvSerialType through the repository, with no filter on part or
        /// job, so the result is the same whatever job is being handled.
        /// </summary>
        public int GetInvSerialTypeJobCount()
        {
            try
            {
                return _dBContext.Repository<tblInvSerialType>().Table().Count();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Mirror of GetMinManufacturingJobDocID that calls GetMaxManufacturingJobDocID, with the
        /// same single SQDocNumber parameter and the same DBNull handling for a null number.
        /// </summary>
        public string GetMaxManufacturingJobDocID(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetMaxManufacturingJobDocID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQDocNumber", docNumber ?? (object)DBNull.Value);

                string docId = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                if (docId == null)
                {
                    // As with the minimum, no row means an exception rather than a null number.
                    throw new Exception();
                }
                return docId;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the first string from FetchInvLocationBOMS, or null when there is no row. The
        /// part goes out as PartNumber and the second argument as SQUserName.
        /// </summary>
        public string FetchInvLocation(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "FetchInvLocationBOMS";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("SQUserName", location);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts the images for a part through GetCountOfImage. The rows are read into a list
        /// before the first is taken.
        /// </summary>
        public int GetImageCount(string part)
        {
            try
            {
                _dBContext.ProcedureName = "GetCountOfImage";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", part);

                // No row gives a count of 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the stored product rows of one job. This method and the ByJobID readers after it
        /// each send the job document number as SQJBDocID and read the result into a list before
        /// returning, so a job with no rows yields an empty list rather than null.
        /// </summary>
        public IEnumerable<ManufactureBillOfMaterialsEntity> GetJobBPByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobBPByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManufactureBillOfMaterialsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one job's work-centre rows as ManufactureWorkCentreEntity values.
        /// </summary>
        public IEnumerable<ManufactureWorkCentreEntity> GetJobWCByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobWCByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one job's component inventory rows, mapped to InventoryEntity. processJob reads
        /// fields of the same type, such as WCCode, BOMQty, LastPPUnit and ManufactureValue, when
        /// it stores components.
        /// </summary>
        public IEnumerable<InventoryEntity> GetManCompInvByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetManCompInvByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one job's component labour rows. LabourEntity carries the ManufactureValue,
        /// VariableHourly and tempVariableHourly fields that processJob reads on a reversal.
        /// </summary>
        public IEnumerable<LabourEntity> GetManCompLabByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetManCompLabByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one job's component machinery rows, mapped to ManufactureMachineryEntity, whose
        /// tempMachVariableHourly processJob reads on a reversal.
        /// </summary>
        public IEnumerable<ManufactureMachineryEntity> GetManCompMachByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetManCompMachByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one job's component recovery cost rows as AccountPickerDisplayEntity values.
        /// processJob and SetupGLJournalEntry read GLNumber, CenterID, Balance and ManufactureValue
        /// from this type.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetManCompRecoveryCostByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetManCompRecoveryCostByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one job's BOM items, mapped to ManJobEntity rather than to the BOM entity type
        /// that GetJobBPByJobID returns.
        /// </summary>
        public IEnumerable<ManJobEntity> GetBOMItemByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetBOMItemByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the closed-job rows for one job, filtered further by type, which goes out as
        /// SQType.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetJobJCByJobID(string docnumber, int type)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobJCByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);
                _dBContext.AddParameters("SQType", type);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Lists jobs between two dates through GetClosedManJobDataByDate. reverse goes out as
        /// SQTypeRV and the two job type codes as SQType1 and SQType2. Both dates are sent as
        /// given, time of day included.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetClosedManJobDataByDate(int reverse, DateTime StartDate, DateTime EndDate, int InProgressType, int ClosedJobType)
        {
            try
            {
                _dBContext.ProcedureName = "GetClosedManJobDataByDate";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQTypeRV", reverse);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);
                _dBContext.AddParameters("SQType1", InProgressType);
                _dBContext.AddParameters("SQType2", ClosedJobType);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Takes the same five parameters as GetManJobDataByDates, including the IsAll flag. Only
        /// the procedure name differs, by its final s.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetManJobDataByDate(int reverse, DateTime StartDate, DateTime EndDate, int jobtype, bool IsAll)
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobDataByDate";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQTypeRV", reverse);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);
                _dBContext.AddParameters("SQType", jobtype);
                _dBContext.AddParameters("IsAll", IsAll);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the rows whose parent BOM is the given value, sent as SQstrParentBOM, which is
        /// also the parameter name InsertJobRec uses for its strParentBOM argument.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetSubAssemblyList(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSubAssemblyList";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrParentBOM", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Twin of GetManJobDataByDate with identical parameters. It calls the procedure
        /// GetManJobDataByDates.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetManJobDataByDates(int reverse, DateTime StartDate, DateTime EndDate, int jobtype, bool IsAll)
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobDataByDates";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQTypeRV", reverse);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);
                _dBContext.AddParameters("SQType", jobtype);
                _dBContext.AddParameters("IsAll", IsAll);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Lists open jobs between two dates, with the reverse flag as SQTypeRV and no job type
        /// codes.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetOpenManJobDataByDate(int reverse, DateTime StartDate, DateTime EndDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetOpenManJobDataByDate";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQTypeRV", reverse);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Lists in-progress jobs between two dates. Three type codes go out as SQType1, SQType2
        /// and SQType3, in the closed, deleted, reversed order that the argument names give.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetInProgressManJobDataByDate(int reverse, DateTime StartDate, DateTime EndDate, int ClosedJobType, int DeleteJobType, int RevJobType)
        {
            try
            {
                _dBContext.ProcedureName = "GetInProgressManJobDataByDate";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQTypeRV", reverse);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);
                _dBContext.AddParameters("SQType1", ClosedJobType);
                _dBContext.AddParameters("SQType2", DeleteJobType);
                _dBContext.AddParameters("SQType3", RevJobType);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Returns the closed-job detail rows for one job as ManClosedJobEntity values.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetJobJCDTLByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobJCDTLByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Lists closed jobs between two dates, with no reverse flag or type codes.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetManClosedJobDataByDate(DateTime StartDate, DateTime EndDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetManClosedJobDataByDate";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Another per-job reader mapped to ManClosedJobEntity, calling GetJobJCLByJobID.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetJobJCLByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobJCLByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the reversal rows for one job, mapped to ManReversedJobEntity.
        /// </summary>
        public IEnumerable<ManReversedJobEntity> GetJobJRByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobJRByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManReversedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the first lot extension row for a part at a location, or null when there is
        /// none.
        /// </summary>
        public InvLotExtEntity GetOrderDocInvExt(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocInvExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", partNumber);
                _dBContext.AddParameters("SQLocation", location);
                return _dBContext.ExecWithStoreProcedure<InvLotExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads company options with no parameters. CreateParameters still runs, so no value left
        /// from an earlier call is sent. Only the first row is returned.
        /// </summary>
        public CoOptEntity GetCoOptData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCoOptData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<CoOptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Serial counterpart of GetOrderDocInvExt: returns the first serial extension row for a
        /// part at a location, or null.
        /// </summary>
        public InvSerialExtEntity GetOrderDocSerial(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocSerial";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", partNumber);
                _dBContext.AddParameters("SQLocation", location);
                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the in-progress rows of one job as ManInProgressJobEntity values.
        /// </summary>
        public IEnumerable<ManInProgressJobEntity> GetJobWPByJobID(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobWPByJobID";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManInProgressJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public ManReversedJobEntity GetReverseJobUserDataByJobID(string docnumber)
        {
            try
            {
                return _dBContext.Repository<tblManJobReversed>().Table().Select(customerPayEntity => new ManReversedJobEntity
                {
                    SystemDate = customerPayEntity.dteSystemDate,
                    UserName = customerPayEntity.strUserName
                }).Where(a => a.JBDocID == docnumber).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// The projection comes before the filter, so Where compares the projected SerialNumber and
        /// PartNumber, and the query runs when FirstOrDefault is called. The match is on part and
        /// serial only, not on location; processJob compares the returned LocationName with the
        /// line's location itself.
        /// </summary>
        public InvSerialExtEntity GetInvSerialExtData(string partnumber, string serialnumber)
        {
            try
            {
                // Returns null when the part and serial have no row.
                return _dBContext.Repository<tblInvSerialExt>().Table().Select(invSerialExtEntity => new InvSerialExtEntity
                {
                    SerialNumber = invSerialExtEntity.strSerialNumber,
                    PartNumber = invSerialExtEntity.strPartNumber,
                    Status = invSerialExtEntity.intStatus,
                    LocationName = invSerialExtEntity.strLocName
                }).Where(a => a.SerialNumber == serialnumber && a.PartNumber == partnumber).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Projects date, user and job id from tblManJobClose, then filters on the projected
        /// JBDocID. It returns the first match, or null when the job has no close row.
        /// </summary>
        public ManClosedJobEntity GetClosedJobUserDataByJobID(string docnumber)
        {
            try
            {
                return _dBContext.Repository<tblManJobClose>().Table().Select(customerPayEntity => new ManClosedJobEntity
                {
                    SystemDate = customerPayEntity.dteSystemDate,
                    UserName = customerPayEntity.strUserName,
                    JBDocID = customerPayEntity.strJBDocID
                }).Where(a => a.JBDocID == docnumber).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Applies the same projection and filter as GetClosedJobUserDataByJobID to tblManJob.
        /// </summary>
        public ManJobEntity GetJobUserDataByJobID(string docnumber)
        {
            try
            {
                return _dBContext.Repository<tblManJob>().Table().Select(customerPayEntity => new ManJobEntity
                {
                    SystemDate = customerPayEntity.dteSystemDate,
                    UserName = customerPayEntity.strUserName,
                    JBDocID = customerPayEntity.strJBDocID
                }).Where(a => a.JBDocID == docnumber).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// FirstOrDefault on decimal gives 0 when the procedure returns no row. The same holds for
        /// the labour, machinery and overhead values below.
        /// </summary>
        public decimal GetActualInvManValue(string docNumber, string wcCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetActualInvManValue";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQWCSearch", wcCode ?? (object)DBNull.Value);

                decimal value = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return value;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Labour counterpart of GetActualInvManValue, with the same job id and work-centre search
        /// parameters; each null is sent as DBNull.
        /// </summary>
        public decimal GetActualLabManValue(string docNumber, string wcCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetActualLabManValue";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQWCSearch", wcCode ?? (object)DBNull.Value);

                decimal value = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return value;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Machinery counterpart of GetActualInvManValue, with the same two parameters.
        /// </summary>
        public decimal GetActualMachManValue(string docNumber, string wcCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetActualMachManValue";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQWCSearch", wcCode ?? (object)DBNull.Value);

                decimal value = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return value;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Overhead counterpart of GetActualInvManValue, with the same two parameters.
        /// </summary>
        public decimal GetActualOverheadManValue(string docNumber, string wcCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetActualOverheadManValue";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", docNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQWCSearch", wcCode ?? (object)DBNull.Value);

                decimal value = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return value;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public long GetJobCount()
        {
            try
            {
                // The next job number is the largest lngJBNumber plus one, so 41 gives 42. With no
                // row in tblLastID the query throws instead of returning a number.
                return _dBContext.Repository<tblLastID>().Table().Max(e => e.lngJBNumber + 1);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public long GetSerialNumberCount(string partnumber, string serialnumber)
        {
            try
            {
                // This matches part and serial at any location.
                return _dBContext.Repository<tblInvSerialExt>().Table().Where(p => p.strPartNumber == partnumber && p.strSerialNumber == serialnumber).Count();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts the tblInvLotExt rows that match part, lot number, location and bin all together.
        /// processJob uses a non-zero count to choose UpdateInvLotExt over InsertInvLotExt, and
        /// uses the count again in its later lot pass.
        /// </summary>
        public long GetInvLotExt(string partnumber, string location, string lotnumber, long binID)
        {
            try
            {
                return _dBContext.Repository<tblInvLotExt>().Table().Where(p => p.strPartNumber == partnumber && p.strLotNumber == lotnumber && p.strLocName == location && p.lngBinID == binID).Count();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public decimal GetInvAvilStock(string partnumber, string location)
        {
            try
            {
                // First throws when the part has no tblInvExt row at this location. There is no
                // default of zero.
                return _dBContext.Repository<tblInvExt>().Table().Where(e => e.strPartNumber == partnumber && e.strLocName == location).Select(a => a.decAvail).First();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public decimal GetInvOnHandData(string partnumber, string location)
        {
            try
            {
                // Same rule as GetInvAvilStock: a missing part and location row throws.
                return _dBContext.Repository<tblInvExt>().Table().Where(e => e.strPartNumber == partnumber && e.strLocName == location).Select(a => a.decOnHand).First();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public LabourEntity GetManLabData(string LabCode)
        {
            try
            {
                // Returns null when the labour code is unknown. SetupGLJournalEntry reads GLNumber
                // from the result without a check.
                return _dBContext.Repository<tblManLabour>().Table().Where(a => a.strLabCode == LabCode).Select(labour => new LabourEntity
                {
                    GLNumber = labour.intGLNumber,
                    Dept = labour.intDept,
                    VariableHourly = labour.decVariableHourly
                }).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Machinery counterpart of GetManLabData: it returns GLNumber, Dept and VariableHourly
        /// from tblManMachinery for one code, or null when the code is unknown.
        /// </summary>
        public ManufactureMachineryEntity GetManMachData(string MachCode)
        {
            try
            {
                return _dBContext.Repository<tblManMachinery>().Table().Where(a => a.strMachCode == MachCode).Select(machinery => new ManufactureMachineryEntity
                {
                    GLNumber = machinery.intGLNumber,
                    Dept = machinery.intDept,
                    VariableHourly = machinery.decVariableHourly,
                }).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region GL Entry

        /// <summary>
        /// Builds and commits the GL journal for a job reversal and returns its journal number. It
        /// writes revenue, expense and variance lines for every stock entry, plus an asset line
        /// when stock is integrated. It adds a debit for each non-zero labour, machinery and
        /// recovery value, then one StandardCostVariance line for the net held in decManValueRev.
        /// In this class it is called only from the reversal branch of processJob.
        /// </summary>
        public long SetupGLJournalEntry(SalesHelperEntity salesHelper, Palladium.BusinessService.HelperService.InvEntry invEntry, ObservableCollection<LabourEntity> labourEntities, ObservableCollection<ManufactureMachineryEntity> manufactureMachineryEntities, ObservableCollection<AccountPickerDisplayEntity> recoveryCostEntities, string DocInfoNumber, decimal decManValueRev)
        {
            // Stock lines and the closing variance line post to department 0. Only labour and
            // machinery lines, through their master rows, and recovery lines, through their
            // GLNumber, carry a department of their own.
            const int lngDepartmentNo = 0;
            // Assigned only after uCommit succeeds. An exception leaves through the catch, so a
            // caller never receives this initial 0 from a failed posting.
            long result = 0;
            try
            {
                // CustVendGenInvID ties the journal to invEntry's last inventory tracking id.
                // Source and each line's reference carry the job number.
                var glEntry = new GLEntry(salesHelper.JournalDate, salesHelper.CustomerCurrencyCode, salesHelper.ExchangeValue, false, salesHelper.UserName) { CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices, BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc, BankReconType = GLEntry.BankReconTransModuleTypes.Inventory, CustVendGenInvID = invEntry.GetLastInvTrackId().ToString(), EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments, PayType = GLEntry.JournalEntryPayType.Unclassifed, Comment = "Manufacturing - Job Reversal", Source = salesHelper.DocumentNumber };
                // Each entry in invEntry can give up to four GL lines: revenue, expense and
                // variance, plus asset when stock is integrated. Each line takes the amount and
                // credit flag that the entry already holds.
                for (var i = 0; i < invEntry.EntriesCount; i++)
                {
                    invEntry.Entries(i);
                    glEntry.AddEntry(invEntry.Entries(i).RevenueAccount, invEntry.Entries(i).AmountRevenue, invEntry.Entries(i).AmountRevenueIsCredit, salesHelper.DocumentNumber, lngDepartmentNo);
                    glEntry.AddEntry(invEntry.Entries(i).ExpenseAccount, invEntry.Entries(i).AmountExp, invEntry.Entries(i).AmountExpIsCredit, salesHelper.DocumentNumber, lngDepartmentNo);
                    glEntry.AddEntry(invEntry.Entries(i).VarianceAccount, invEntry.Entries(i).AmountVariance, invEntry.Entries(i).AmountVarianceIsCredit, salesHelper.DocumentNumber, lngDepartmentNo);
                    // With non-integrated stock, the asset side of each entry is left out of the
                    // ledger.
                    if (!Palladium.Common.Shared.SystemVariables.PL_NonIntegratedStock)
                    {
                        glEntry.AddEntry(invEntry.Entries(i).AssetAccount, invEntry.Entries(i).AmountAsset, invEntry.Entries(i).AmountAssetIsCredit, salesHelper.DocumentNumber, lngDepartmentNo);
                    }
                }
                // Labour entries are visited in list order. Example: with decManValueRev arriving
                // at -200, a single labour line of 120 posts a debit of 120 and leaves the net at
                // -80.
                foreach (var item in labourEntities)
                {
                    // A zero value posts nothing and leaves decManValueRev unchanged.
                    if (item.ManufactureValue != 0)
                    {
                        var strAccount = "";
                        var lngDepartment = 0;
                        // The longer AddEntry overload used for labour, machinery and recovery
                        // lines takes these zero foreign and current values, together with empty
                        // strings and false for its other trailing arguments.
                        const decimal dblCurrentValueForeign = 0;
                        const decimal dblCurrentValue = 0;

                        // GetManLabData returns null for an unknown labour code, and reading
                        // GLNumber then throws. The account and department come from the labour
                        // master row, not from the job line.
                        var labourEntity = GetManLabData(item.LabourCode);

                        strAccount = labourEntity.GLNumber;

                        // A null department posts to department 0.
                        if (labourEntity.Dept.HasValue)
                            lngDepartment = Convert.ToInt32(labourEntity.Dept);

                        // decManValueRev arrives holding the product and component totals from
                        // processJob. Each labour value is added here so that the variance line at
                        // the end takes up the whole net.
                        decManValueRev = decManValueRev + item.ManufactureValue;

                        // The third argument is the credit flag, as the IsCredit values passed
                        // above show, so labour is posted as a debit.
                        glEntry.AddEntry(strAccount, item.ManufactureValue, false, salesHelper.DocumentNumber, lngDepartment, dblCurrentValueForeign, string.Empty, false, string.Empty, dblCurrentValue);
                    }
                }
                // Machinery entries follow the labour loop step for step. Continuing the example,
                // a machinery line of 50 posts a debit of 50 and moves the net from -80 to -30.
                foreach (var item in manufactureMachineryEntities)
                {
                    if (item.ManufactureValue != 0)
                    {
                        var strAccount = "";
                        var lngDepartment = 0;
                        const decimal dblCurrentValueForeign = 0;
                        const decimal dblCurrentValue = 0;

                        // The same rules apply as for labour: an unknown machinery code returns
                        // null and fails on the next line, and a null department means 0.
                        var machineryEntity = GetManMachData(item.MachCode);

                        strAccount = machineryEntity.GLNumber;

                        if (machineryEntity.Dept.HasValue)
                            lngDepartment = Convert.ToInt32(machineryEntity.Dept);

                        decManValueRev = decManValueRev + item.ManufactureValue;

                        glEntry.AddEntry(strAccount, item.ManufactureValue, false, salesHelper.DocumentNumber, lngDepartment, dblCurrentValueForeign, string.Empty, false, string.Empty, dblCurrentValue);
                    }
                }
                // Recovery rows are walked by index with ElementAt. Unlike labour and machinery,
                // they need no master lookup, because both the GL account and the department come
                // from the row's own GLNumber. Example: a recovery row of 20 posts a debit of 20
                // and moves a net of -30 to -10.
                for (var i = 0; i < recoveryCostEntities.Count; i++)
                {
                    if (recoveryCostEntities.ElementAt(i).ManufactureValue != 0)
                    {
                        const decimal dblCurrentValueForeign = 0;
                        const decimal dblCurrentValue = 0;

                        // Both the account and the department are split out of the stored
                        // GLNumber. The line is posted as a debit.
                        glEntry.AddEntry(mSysFunctions.GetAccountNumber(recoveryCostEntities.ElementAt(i).GLNumber), (recoveryCostEntities.ElementAt(i).ManufactureValue), false, salesHelper.DocumentNumber, mSysFunctions.GetDepartmentNumber(recoveryCostEntities.ElementAt(i).GLNumber), dblCurrentValueForeign, string.Empty, false, string.Empty, dblCurrentValue);
                    }
                    // This addition sits outside the zero check, but zero rows add nothing.
                    decManValueRev = decManValueRev + recoveryCostEntities.ElementAt(i).ManufactureValue;
                }
                // decManValueRev now holds the net of the reversal: minus the product values, plus
                // the component, labour, machinery and recovery values. Example: product 500,
                // components 300, labour 120, machinery 50 and recovery 20 net to -10, which posts
                // a debit of 10 to StandardCostVariance. A net of +15 posts a credit of 15, and a
                // net of 0 posts no variance line at all.
                if (decManValueRev != 0)
                {
                    const int lngDept = 0;
                    // A negative net posts a debit of its absolute value and a positive net posts
                    // a credit, so the amount passed to AddEntry is positive in both branches.
                    if (decManValueRev < 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.StandardCostVariance, ((decManValueRev) * -1), false, salesHelper.DocumentNumber, lngDept);
                    }
                    else
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.StandardCostVariance, decManValueRev, true, salesHelper.DocumentNumber, lngDept);
                    }
                }
                // The current-earnings and delivery-advice accounts come from a fresh lookup. The
                // current-year earnings accounts are the ones the caller placed in
                // salesHelper.GLHelper.
                var linkedAccountService = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
                linkedAccountService.GetAllAccounts();

                // salesHelper.GLHelper must be set before this point, or reading its accounts
                // throws. processJob creates it and fills both current-year accounts before
                // calling this method.
                var glHelperEntity = new GLEntryHelperEntity()
                {
                    LinkedAcctTrans_CurrentEarnings = linkedAccountService.CurrentEarnings,
                    LinkedAcctTrans_DeliveryAdvice = linkedAccountService.DeliveryAdvice,
                    LinkedAcctCY_CurrentEarnings = salesHelper.GLHelper.LinkedAcctCY_CurrentEarnings,
                    LinkedAcctCY_RetainedEarnings = salesHelper.GLHelper.LinkedAcctCY_RetainedEarnings
                };
                // Without a currency exchange account, the helper keeps its default for that
                // field.
                if (linkedAccountService.CurrencyExchange != null)
                {
                    glHelperEntity.LinkedAcctTrans_CurrencyExchange = linkedAccountService.CurrencyExchange;
                }

                // uCommit posts every line added above, using the helper's linked accounts. When
                // called from processJob it runs while that method's TransactionScope is open.
                glEntry.uCommit(glHelperEntity);

                // The journal number is read only after uCommit. processJob stores it as
                // lngJournalID and passes it on to uCommitInvTrans and InsertJobReversalData.
                result = glEntry.RETURNTransJournalNumber;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return result;
        }
        #endregion

        #region Update Information

        /// <summary>
        /// Sets a job's state by document number, sending today's date, the user and a type code.
        /// processJob does not call it.
        /// </summary>
        public string updateManJobData(string DocNumber, string username, int type)
        {
            try
            {
                _dBContext.ProcedureName = "updateManJobData";
                _dBContext.CreateParameters();


                // System dates use DateTime.Today, so they carry no time of day. Journal and
                // required dates come from the caller as given.
                _dBContext.AddParameters("SQDate", (object)DateTime.Today ?? DBNull.Value);
                _dBContext.AddParameters("SQUser", username ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQType", (object)type ?? DBNull.Value);
                _dBContext.AddParameters("SQJBDocID", DocNumber ?? (object)DBNull.Value);

                // ExecuteWithStoreProcedure runs the write and Save follows it; every writer in
                // this class uses this pairing, and DocumentSave differs only in calling
                // ExecuteWithStoreProc.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();

                // The returned text is a constant. A failed write surfaces only as an exception.
                return "Done";

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rewrites the header of an existing job. processJob calls it only for an amend, passing
        /// the customer code cut from Customer and the work centre of the selected item.
        /// </summary>
        public string UpdateJobRec(string DocNumber, DateTime dateTime, DateTime DocDate, DateTime ReqDate, string username, string Reference, string WorkCentreCode, string Customer)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateJobRec";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrJBDocID", DocNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdteSystemDate", (object)DateTime.Today ?? DBNull.Value);
                _dBContext.AddParameters("SQdteJournalDate", (object)DocDate ?? DBNull.Value);
                _dBContext.AddParameters("SQdteRequired", (object)ReqDate ?? DBNull.Value);
                _dBContext.AddParameters("SQstrUserName", username ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrReference", Reference ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrWCCode", WorkCentreCode ?? (object)DBNull.Value);
                // Customer is the one string here where an empty value also becomes NULL; the
                // other strings pass an empty value through unchanged.
                _dBContext.AddParameters("SQstrCustName", !string.IsNullOrEmpty(Customer) ? Customer : (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Records a reversal. DocInfoNumber goes out as SQJBDocID and DocNumber, the reversal's
        /// own number, as SQJBDocIDRev, together with the GL journal number. processJob calls it
        /// after SetupGLJournalEntry, so lngJournalID already holds a committed journal number.
        /// </summary>
        public string InsertJobReversalData(string DocInfoNumber, DateTime DocDate, string username, long lngJournalID, string DocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "InsertJobReversalData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", DocInfoNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQSystemDate", (object)DateTime.Today ?? DBNull.Value);
                _dBContext.AddParameters("SQJournalDate", (object)DocDate ?? DBNull.Value);
                _dBContext.AddParameters("SQUserName", username ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQJourID", (object)lngJournalID ?? DBNull.Value);
                _dBContext.AddParameters("SQJBDocIDRev", DocNumber ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Stores lngNextJobNumber as SQNum. processJob calls it for a new job or reversal only
        /// after the job rows are written, so its duplicate-key return leaves the stored counter
        /// unchanged.
        /// </summary>
        public string UpdateLastIdForManufJob(long lngNextJobNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateLastIdForManufJob";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQNum", lngNextJobNumber);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();

                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes a new lot extension row for a part, lot, location and bin. qty is the signed
        /// shift that processJob computes for the lot.
        /// </summary>
        public string InsertInvLotExt(string partnumber, string lotnumber, bool isExpiryDate, DateTime ExpiryDate, decimal qty, DateTime updatedDate, string location, long binID)
        {
            try
            {
                _dBContext.ProcedureName = "InsertInvLotExt";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQQty", (object)qty ?? DBNull.Value);
                // processJob passes DateTime.Today as the update date, and passes the serial
                // entry's ExpiryDate after Convert.ToDateTime.
                _dBContext.AddParameters("SQUpdatedDate", (object)updatedDate ?? DBNull.Value);
                _dBContext.AddParameters("SQdteExpiryDate", (object)ExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQbitExpiryDate", (object)isExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", partnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQLotNumber", lotnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQLocName", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQlngBinId", (object)binID ?? DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Updates a serial extension row. The argument named lotnumber goes out as SQSerialNumber,
        /// and processJob passes the serial number in it, along with status StatusIn and the job
        /// number as SQDocID.
        /// </summary>
        public string UpdateInvSerialExt(string partnumber, string lotnumber, int status, string docnumber, decimal qty, DateTime updatedDate, string location, long binID)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvSerialExt";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQQty", (object)qty ?? DBNull.Value);
                _dBContext.AddParameters("SQUpdatedDate", (object)updatedDate ?? DBNull.Value);
                _dBContext.AddParameters("SQStatus", (object)status ?? DBNull.Value);
                _dBContext.AddParameters("SQDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", partnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQSerialNumber", lotnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQLocName", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQlngBinId", (object)binID ?? DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Insert counterpart of UpdateInvSerialExt, with two extra values taken from the serial
        /// entry: whether a dimension exists, and the dimension itself.
        /// </summary>
        public string InsertInvSerialExt(string partnumber, string lotnumber, int status, string docnumber, decimal qty, DateTime updatedDate,
            string location, long binID, bool IsDimensionExist, string Dimension)
        {
            try
            {
                _dBContext.ProcedureName = "InsertInvSerialExt";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQQty", (object)qty ?? DBNull.Value);
                _dBContext.AddParameters("SQUpdatedDate", (object)updatedDate ?? DBNull.Value);
                _dBContext.AddParameters("SQStatus", (object)status ?? DBNull.Value);
                _dBContext.AddParameters("SQDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", partnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQSerialNumber", lotnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQLocName", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQlngBinId", (object)binID ?? DBNull.Value);
                _dBContext.AddParameters("SQDimensionExist", (object)IsDimensionExist ?? DBNull.Value);
                _dBContext.AddParameters("SQDimension", Dimension ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Update counterpart of InsertInvLotExt, sending the same eight values. processJob chooses
        /// between the two by whether GetInvLotExt finds a row for the same part, lot, location and
        /// bin.
        /// </summary>
        public string UpdateInvLotExt(string partnumber, string lotnumber, bool isExpiryDate, DateTime ExpiryDate, decimal qty, DateTime updatedDate, string location, long binID)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvLotExt";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQQty", (object)qty ?? DBNull.Value);
                _dBContext.AddParameters("SQUpdatedDate", (object)updatedDate ?? DBNull.Value);
                _dBContext.AddParameters("SQdteExpiryDate", (object)ExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQbitExpiryDate", (object)isExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", partnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQLotNumber", lotnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQLocName", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQlngBinId", (object)binID ?? DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Stores one component serial or lot against a job, with its work centre, line number,
        /// quantity, unit and expiry data. type goes out as SQintSerialLotType, which processJob
        /// tests as 0 for a serial and 1 for a lot.
        /// </summary>
        public string InsertManJobByCompSerial(string DocNumber, string WCCode, bool isExpiryDate, DateTime ExpiryDate, int linenumber, string serialnumber, decimal qty, string unit, int type)
        {
            try
            {
                _dBContext.ProcedureName = "InsertManJobByCompSerial";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQDocID", DocNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrWCCode", WCCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQintLineNo", (object)linenumber ?? DBNull.Value);
                _dBContext.AddParameters("SQstrSerialNumber", serialnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecQty", (object)qty ?? DBNull.Value);
                if (unit == null)
                {
                    // A null unit is stored as an empty string, not as NULL.
                    unit = "";
                }
                _dBContext.AddParameters("SQstrUnit", unit ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdteExpiryDate", (object)ExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQbitExpiryDate", (object)isExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQintSerialLotType", (object)type ?? DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Writes one tracking row for a serial or lot. processJob calls it for component serials
        /// as well as product ones, passing today's date and the line's location.
        /// </summary>
        public string InsertSerialNumberTrackingByProduct(string DocNumber, string partnumber, string serialnumber, decimal qty, string username, bool isExpiryDate, DateTime ExpiryDate, DateTime updatedate, int type, long binID, int linenumber, string location, int status)
        {
            try
            {
                _dBContext.ProcedureName = "InsertSerialNumberTrackingByProduct";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrDocID", DocNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrPartNumber", partnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrSerialNumber", serialnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecQty", (object)qty ?? DBNull.Value);
                _dBContext.AddParameters("SQstrUserName", username ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQbitExpiryDate", (object)isExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQdteExpiryDate", (object)ExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQdteUpdatedDate", (object)updatedate ?? DBNull.Value);
                _dBContext.AddParameters("SQintType", (object)type ?? DBNull.Value);
                _dBContext.AddParameters("SQlngBinID", (object)binID ?? DBNull.Value);
                _dBContext.AddParameters("SQintLineNo", (object)linenumber ?? DBNull.Value);
                _dBContext.AddParameters("SQstrLocation", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQintStatus", (object)status ?? DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stores one product serial or lot against a job. Unlike InsertManJobByCompSerial, this
        /// method sends a null unit as DBNull, and it also sends the bin id.
        /// </summary>
        public string InsertManJobByProdSerial(string DocNumber, string partnumber, string serialnumber, decimal qty, string unit, bool isExpiryDate, DateTime ExpiryDate, int serialLotType, long binID)
        {
            try
            {
                _dBContext.ProcedureName = "InsertManJobByProdSerial";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQDocID", DocNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrPartNumber", partnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrSerialNumber", serialnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecQty", (object)qty ?? DBNull.Value);
                _dBContext.AddParameters("SQstrUnit", unit ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQbitExpiryDate", (object)isExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQdteExpiryDate", (object)ExpiryDate ?? DBNull.Value);
                _dBContext.AddParameters("SQintSerialLotType", (object)serialLotType ?? DBNull.Value);
                _dBContext.AddParameters("SQlngBinID", (object)binID ?? DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts a job header. Null strings go out as DBNull, and today's date is the system
        /// date. processJob passes null for strParentBOM and false for bitIsExploded.
        /// </summary>
        public string InsertJobRec(string DocNumber, DateTime DocDate, DateTime ReqDate, string username, string Reference, string WorkCentreCode, string Customer, int jobType, string strParentBOM, bool bitIsExploded, SalesHelperEntity salesHelperEntity)
        {
            try
            {
                _dBContext.ProcedureName = "InsertJobRec";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrJBDocID", DocNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdteSystemDate", (object)DateTime.Today ?? DBNull.Value);
                _dBContext.AddParameters("SQdteJournalDate", (object)DocDate ?? DBNull.Value);
                _dBContext.AddParameters("SQdteRequired", (object)ReqDate ?? DBNull.Value);
                _dBContext.AddParameters("SQstrUserName", username ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrReference", Reference ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrWCCode", WorkCentreCode ?? (object)DBNull.Value);
                // As in UpdateJobRec, an empty customer is stored as NULL, which is what the
                // trimmed result of an empty Customer in processJob becomes.
                _dBContext.AddParameters("SQstrCustName", !string.IsNullOrEmpty(Customer) ? Customer : (object)DBNull.Value);
                _dBContext.AddParameters("SQintType", (object)jobType ?? DBNull.Value);
                _dBContext.AddParameters("SQstrParentBOM", strParentBOM ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQbitIsExploded", (object)bitIsExploded ?? DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds a job number from NextWIPNumber plus AddIncrement. Example: 41 with an increment
        /// of 1 gives JB-000000042, and with JBNumber 7 it gives JB-7-000000042. A null or empty
        /// JBNumber adds no extra segment.
        /// </summary>
        public string GetNextDocNumber(long NextWIPNumber, long AddIncrement = 0, string JBNumber = "")
        {
            try
            {
                // The increment is added before the digits are counted, so the padding fits the
                // final number: 999999999 plus 1 has ten digits and gets no zeros.
                NextWIPNumber = NextWIPNumber + AddIncrement;

                string prefix = "";
                // Pads the number to nine digits: 42 has two digits, so seven zeros are added. A
                // number of nine or more digits makes this count zero or negative and gets no
                // padding, so 1234567890 gives JB-1234567890.
                var numberLegth = 9 - NextWIPNumber.ToString().Length;

                // Example: 7 has one digit, so this loop runs eight times and the number becomes
                // JB-000000007.
                for (var i = 0; i < numberLegth; i++)
                {
                    prefix += "0";
                }
                if (!string.IsNullOrEmpty(JBNumber) && JBNumber.Length > 0)
                {
                    prefix = JBNumber + "-" + prefix;
                }

                return "JB-" + prefix + NextWIPNumber;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes a job's stored product rows. processJob calls it on an amend, before
        /// re-inserting them, while its transaction scope is still open.
        /// </summary>
        public string DeleteJobByProduct(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteJobByProduct";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrJBDocID", docnumber ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Operation counterpart of DeleteJobByProduct, which processJob runs straight after it on
        /// an amend.
        /// </summary>
        public string DeleteJobByOperation(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteJobByOperation";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrJBDocID", docnumber ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Stores one product row. qty goes out as SQdecBOMQty and manQty as SQdecManQty, and a
        /// null RevDate becomes DBNull through its nullable type.
        /// </summary>
        public string InsertJobByProduct(string docnumber, string partnumber, string location, decimal qty, decimal manQty, string desc, DateTime? RevDate, string SONumber)
        {
            try
            {
                _dBContext.ProcedureName = "InsertJobByProduct";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrJBDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrPartNumber", partnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrLocation", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecBOMQty", (object)qty ?? DBNull.Value);
                _dBContext.AddParameters("SQdecManQty", (object)manQty ?? DBNull.Value);
                _dBContext.AddParameters("SQstrDesc", desc ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdteRevDate", RevDate ?? (object)DBNull.Value);
                // An empty sales order number is stored as NULL. processJob passes string.Empty
                // for any line without one.
                _dBContext.AddParameters("SONumber", !string.IsNullOrEmpty(SONumber) ? SONumber : (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Stores one work-centre row for a job. processJob writes one row for each item in
        /// WorkCenterEntities, with no filter.
        /// </summary>
        public string InsertJobWorkCenter(string docnumber, string workCenterCode, string notes)
        {
            try
            {
                _dBContext.ProcedureName = "InsertJobWorkCenter";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrJBDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrWCCode", workCenterCode ?? (object)DBNull.Value);
                // Null or empty notes are stored as an empty string, never as NULL.
                _dBContext.AddParameters("SQstrNotes", string.IsNullOrEmpty(notes) ? string.Empty : notes);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Stores one component row. processJob passes the line's LastPPUnit as PPUnit, its
        /// ManufactureValue as manValue, its BOMNumber and Description, and i + 1 as the line
        /// number.
        /// </summary>
        public string InsertJobCompInventoryItem(string docnumber, string workCenterCode, int lineno, string partnumber, string location, decimal bomqty, decimal manQty, decimal PPUnit, decimal manValue, string bomnumber, string desc)
        {
            try
            {
                _dBContext.ProcedureName = "InsertJobCompInventoryItem";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrJBDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrWCCode", workCenterCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQintLineNo", (object)lineno ?? DBNull.Value);
                _dBContext.AddParameters("SQstrPartNumber", partnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrLocation", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecQty", (object)bomqty ?? DBNull.Value);
                _dBContext.AddParameters("SQdecManQty", (object)manQty ?? DBNull.Value);
                _dBContext.AddParameters("SQdecPPUnit", (object)PPUnit ?? DBNull.Value);
                _dBContext.AddParameters("SQdecManAmount", (object)manValue ?? DBNull.Value);
                _dBContext.AddParameters("SQstrBOMNumber", bomnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrDesc", desc ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Stores one labour row. processJob passes the line's PartNumber as bomnumber. On a
        /// reversal, the two hourly arguments carry the values that processJob moved between
        /// VariableHourly and ManVariableHourly just before the call.
        /// </summary>
        public string InsertCompLabourItem(string docnumber, string workCenterCode, int lineno, string labourcode, decimal variableHourly,
                                           decimal variableRate, decimal setupHours, decimal setupRate, decimal breakdownHours, decimal breakdownRate, decimal manValue, decimal manVariableHour, string bomnumber)
        {
            try
            {
                _dBContext.ProcedureName = "InsertCompLabourItem";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrJBDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrWCCode", workCenterCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQintLineNo", (object)lineno ?? DBNull.Value);
                _dBContext.AddParameters("SQstrLabCode", labourcode ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecVariableHours", (object)variableHourly ?? DBNull.Value);
                _dBContext.AddParameters("SQdecVariableRate", (object)variableRate ?? DBNull.Value);
                _dBContext.AddParameters("SQdecSetupHours", (object)setupHours ?? DBNull.Value);
                _dBContext.AddParameters("SQdecSetupRate", (object)setupRate ?? DBNull.Value);
                _dBContext.AddParameters("SQdecBreakdownHours", (object)breakdownHours ?? DBNull.Value);
                _dBContext.AddParameters("SQdecBreakdownRate", (object)breakdownRate ?? DBNull.Value);
                _dBContext.AddParameters("SQdecManAmount", (object)manValue ?? DBNull.Value);
                _dBContext.AddParameters("SQdecManVariableHours", (object)manVariableHour ?? DBNull.Value);
                _dBContext.AddParameters("SQstrBOMNumber", bomnumber ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Machinery counterpart of InsertCompLabourItem, sending the same thirteen values, with
        /// the code going out as SQstrMachCode.
        /// </summary>
        public string InsertCompMachineryItem(string docnumber, string workCenterCode, int lineno, string matchCode, decimal variableHourly, decimal variableRate, decimal setupHours,
                                              decimal setupRate, decimal breakdownHours, decimal breakdownRate, decimal manValue, decimal manVariableHour, string bomnumber)
        {
            try
            {
                _dBContext.ProcedureName = "InsertCompMachineryItem";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrJBDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrWCCode", workCenterCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQintLineNo", (object)lineno ?? DBNull.Value);
                _dBContext.AddParameters("SQstrMachCode", matchCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecVariableHours", (object)variableHourly ?? DBNull.Value);
                _dBContext.AddParameters("SQdecVariableRate", (object)variableRate ?? DBNull.Value);
                _dBContext.AddParameters("SQdecSetupHours", (object)setupHours ?? DBNull.Value);
                _dBContext.AddParameters("SQdecSetupRate", (object)setupRate ?? DBNull.Value);
                _dBContext.AddParameters("SQdecBreakdownHours", (object)breakdownHours ?? DBNull.Value);
                _dBContext.AddParameters("SQdecBreakdownRate", (object)breakdownRate ?? DBNull.Value);
                _dBContext.AddParameters("SQdecManAmount", (object)manValue ?? DBNull.Value);
                _dBContext.AddParameters("SQdecManVariableHours", (object)manVariableHour ?? DBNull.Value);
                _dBContext.AddParameters("SQstrBOMNumber", bomnumber ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Stores one recovery cost row. The stored account and department are both derived from
        /// GLNumber through mSysFunctions, the nullable CenterID may be null, and partNumber goes
        /// out as SQstrBOMNumber.
        /// </summary>
        public string InsertCompRecoveryCost(string docnumber, string workCenterCode, int lineno, string GLNumber, int deptID, Guid? CenterID, decimal amount, decimal manValue, string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "InsertCompRecoveryCost";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrJBDocID", docnumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrWCCode", workCenterCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQintLineNo", (object)lineno ?? DBNull.Value);

                // A null account number from GetAccountNumber goes out as DBNull.
                _dBContext.AddParameters("SQintGLNumber", mSysFunctions.GetAccountNumber(GLNumber) ?? (object)DBNull.Value);
                // A department of 0 taken from the GL number is stored as NULL.
                _dBContext.AddParameters("SQintDept", mSysFunctions.GetDepartmentNumber(GLNumber) == 0 ? (object)DBNull.Value : (object)mSysFunctions.GetDepartmentNumber(GLNumber) ?? (object)DBNull.Value);


                _dBContext.AddParameters("SQuidCenterID", CenterID ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecAmount", (object)amount ?? DBNull.Value);
                _dBContext.AddParameters("SQdecManAmount", (object)manValue ?? DBNull.Value);
                _dBContext.AddParameters("SQstrBOMNumber", partNumber ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns all company option rows as a list; processJob keeps only the first.
        /// </summary>
        public IEnumerable<CoOptEntity> GetCoOptsData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCoOptsData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<CoOptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public CompanyEntity GetCompanyData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCompanyData";
                _dBContext.CreateParameters();

                // This takes the last row the procedure returns, whereas GetCoOptData and
                // processJob's use of GetCoOptsData take the first.
                return _dBContext.ExecWithStoreProcedure<CompanyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).LastOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public long GetManBOMID(string partNumber)
        {
            try
            {
                long? manBOMID = _dBContext.Repository<tblManBOM>().Table().Where(i => i.strPartNumber == partNumber).Select(i => i.lngManBOMID).FirstOrDefault();
                // A part with no BOM row gives 0.
                return manBOMID != null ? manBOMID.Value : 0;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int GetBinCount(string location, string binCode, string userID)
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobInvBinCount";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("BinLocCode", binCode);
                _dBContext.AddParameters("LocName", location);

                // The user-specific count is requested only when the first procedure returns a
                // count above zero. A first count of zero returns 1 without using userID.
                if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() > 0)
                {
                    _dBContext.ProcedureName = "GetManJobInvBinCountByUserID";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("BinLocCode", binCode);
                    _dBContext.AddParameters("LocName", location);
                    _dBContext.AddParameters("UserID", userID);

                    return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
                else
                    return 1;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves one document record, including its file bytes. processJob uses it to re-file
        /// documents found under strTempGuid after changing their DocumentNumber to the job number.
        /// </summary>
        public string DocumentSave(DocumentEntity documentEntity)
        {
            try
            {
                _dBContext.ProcedureName = "DocumentSave";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("FileName", documentEntity.FileName ?? (object)DBNull.Value);
                _dBContext.AddParameters("Description", documentEntity.Description ?? (object)DBNull.Value);
                _dBContext.AddParameters("Extension", documentEntity.Extension ?? (object)DBNull.Value);
                // The parameter is typed binary explicitly, because a DBNull value gives the
                // provider no type to infer.
                _dBContext.AddParameters("File", documentEntity.File ?? (object)DBNull.Value, DbType.Binary);
                _dBContext.AddParameters("Modified", (object)documentEntity.Modified ?? DBNull.Value);
                _dBContext.AddParameters("Type", documentEntity.Type ?? (object)DBNull.Value);
                _dBContext.AddParameters("Size", (object)documentEntity.Size ?? DBNull.Value);
                _dBContext.AddParameters("UserName", documentEntity.UserName ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? DBNull.Value);
                _dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? DBNull.Value);
                _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? DBNull.Value);

                // The write goes through ExecuteWithStoreProc rather than
                // ExecuteWithStoreProcedure, and Save follows it as in the other writers.
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // This returns lower-case "done", unlike the "Done" returned by the other write
                // methods. Failures surface only as exceptions.
                return "done";

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Posts one job from the helper entity and returns that same instance, with DocNumber,
        /// lngJournalID and strTempGuid changed, and with IsRollBack and lngNextJobNumber also
        /// changed after a duplicate key. blnReversal selects a reversal, and blnAdjust without
        /// blnReversal selects an amend; with neither flag set it is a new job. The steps run in a
        /// fixed order: stock and GL for a reversal, job header, removal of old rows on an amend,
        /// line rows, serial and lot rows for a reversal, sync, authorizations, counter, documents,
        /// optional XML, and then Complete.
        /// </summary>
        public ManufactureHelperEntity processJob(ManufactureHelperEntity manufactureHelperEntity)
        {
            try
            {
                // All the writes below share one ambient transaction. Because it is
                // ReadUncommitted, lookups made inside it, such as the serial location check and
                // the lot counts, can also see rows that other transactions have written but not
                // yet committed.
                using (var transaction = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required, new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    try
                    {
                        // Only reversals post stock and a GL journal; new jobs and amends go
                        // straight to the header write below.
                        if (manufactureHelperEntity.blnReversal)
                        {
                            decimal decManValueRev = 0;
                            // InvEntry collects this reversal's stock lines at the job's date,
                            // with Sales as its entry type and Adjustment as its stock type.
                            // SetupGLJournalEntry later reads these lines back to build the GL
                            // journal.
                            var invEntry = new Palladium.BusinessService.HelperService.InvEntry(InvEntryTypeEnum.Sales, manufactureHelperEntity.DocDate, false, eTIMSStockType.Adjustment);

                            // Signs for a reversal: each product line leaves stock with its
                            // quantity and value negated, while component lines, below, go back in
                            // with their own signs. Example: a product line of 10 units worth 500
                            // posts -10 and -500, and adds -500 to decManValueRev.
                            for (int i = 0; i < manufactureHelperEntity.BillOfMaterialsEntities.Count; i++)
                            {
                                // A line with zero quantity posts no stock and adds nothing to
                                // decManValueRev.
                                if (manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).ManufactureQty != 0)
                                {
                                    invEntry.Add(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).ManufactureQty * -1, i, true, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).ManufacturedValue * -1);
                                    if (manufactureHelperEntity.blnReversal)
                                    {
                                        var binlist = new List<InvExtBinEntity>();
                                        if (manufactureHelperEntity.listInvBinExtRowIdProduct != null)
                                        {
                                            // A bin row belongs to a product line when its RowId
                                            // matches the line's RowId. A null list leaves the
                                            // line with no bin entries.
                                            binlist = manufactureHelperEntity.listInvBinExtRowIdProduct.Where(x => x.RowId == manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).RowId).ToList();
                                        }
                                        if (binlist != null)
                                        {
                                            foreach (var item in binlist)
                                            {
                                                // Bin entries are numbered from 1 (i + 1), while Add
                                                // above uses the zero-based index i. The bin
                                                // quantity is negated to match the product line.
                                                invEntry.AddBinEntries(item.PartNumber, item.LocName, (item.IssueQty * -1), (i + 1), item.BinId, false);
                                            }
                                        }
                                    }
                                    decManValueRev = decManValueRev + (manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).ManufacturedValue * -1);
                                }
                            }

                            // Components return to stock with their stored signs. Example: 4 units
                            // worth 300 post +4 and +300, and 300 is added to decManValueRev.
                            for (int i = 0; i < manufactureHelperEntity.InventoryEntities.Count; i++)
                            {
                                if (manufactureHelperEntity.InventoryEntities.ElementAt(i).ManufactureQty != 0)
                                {
                                    invEntry.Add(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, manufactureHelperEntity.InventoryEntities.ElementAt(i).ManufactureQty, i, true,
                                         manufactureHelperEntity.InventoryEntities.ElementAt(i).ManufactureValue);
                                    decManValueRev = decManValueRev + manufactureHelperEntity.InventoryEntities.ElementAt(i).ManufactureValue;
                                    if (manufactureHelperEntity.blnReversal)
                                    {
                                        var binlist = new List<InvExtBinEntity>();
                                        if (manufactureHelperEntity._listInvBinExtRowId != null)
                                        {
                                            // Component bins come from _listInvBinExtRowId and
                                            // match on the component's RowID; this list is
                                            // separate from the one used for product bins. A
                                            // component bin row of 4 adds +4 under line i + 1.
                                            binlist = manufactureHelperEntity._listInvBinExtRowId.Where(x => x.RowId == manufactureHelperEntity.InventoryEntities.ElementAt(i).RowID).ToList();
                                        }

                                        if (binlist != null)
                                        {
                                            foreach (var item in binlist)
                                            {
                                                // Component bin quantities keep their sign, and bin
                                                // entries are numbered from 1, as for products.
                                                invEntry.AddBinEntries(item.PartNumber, item.LocName, item.IssueQty, (i + 1), item.BinId, false);
                                            }
                                        }
                                    }
                                }
                            }

                            // CommitJournal runs here, before SetupGLJournalEntry reads invEntry's
                            // entries and its last tracking id. uCommitInvTrans waits until the GL
                            // journal number exists.
                            invEntry.CommitJournal(false, false, true, false);

                            // Built from mSysVariables.dteCurrentYearBegan. Only its current-year
                            // earnings and retained earnings accounts are used, and they are
                            // copied into GLHelper below.
                            var linkedAccountService = new LinkedAccountForSetUpGLService(mSysVariables.dteCurrentYearBegan, "");
                            var salesHelper = new SalesHelperEntity();

                            // The journal date is the job's DocDate, the same date that InvEntry
                            // was built with.
                            salesHelper.JournalDate = manufactureHelperEntity.DocDate;
                            // The GL journal is posted in home currency at an exchange value of 1.
                            salesHelper.CustomerCurrencyCode = Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode;
                            salesHelper.ExchangeValue = 1;
                            // The journal user comes from SystemVariables.UserName, while the job,
                            // reversal and serial rows use manufactureHelperEntity.UserName.
                            salesHelper.UserName = Palladium.Common.Shared.SystemVariables.UserName;
                            salesHelper.DocumentNumber = manufactureHelperEntity.DocNumber;
                            salesHelper.GLHelper = new GLEntryHelperEntity();
                            salesHelper.GLHelper.LinkedAcctCY_CurrentEarnings = linkedAccountService.CurrentEarnings;
                            salesHelper.GLHelper.LinkedAcctCY_RetainedEarnings = linkedAccountService.RetainedEarnings;
                            // Order matters here: uCommitInvTrans needs lngJournalID, which exists
                            // only once SetupGLJournalEntry has committed the GL journal and
                            // returned its number.
                            manufactureHelperEntity.lngJournalID = SetupGLJournalEntry(salesHelper, invEntry, manufactureHelperEntity.LabourEntities, manufactureHelperEntity.MachineryEntities, manufactureHelperEntity.RecoveryCostsEntities, manufactureHelperEntity.DocNumber, decManValueRev);
                            // The reference is REV- plus the first 12 characters of DocInfoNumber,
                            // so DocInfoNumber must hold at least 12 characters or Substring
                            // throws. JB-000000042 is exactly 12 characters and gives
                            // REV-JB-000000042. A prefixed number such as JB-7-000000042 is cut to
                            // JB-7-0000000.
                            invEntry.uCommitInvTrans(manufactureHelperEntity.lngJournalID, InvTrackingModuleTypesEnum.AdjustmentsAndStockCount, manufactureHelperEntity.DocNumber, "REV-" + manufactureHelperEntity.DocInfoNumber.Substring(0, 12), manufactureHelperEntity.UserName, false, false, false);
                        }

                        // This runs on every path. Only the text before the first hyphen is kept,
                        // trimmed: "C001 - Some Name" gives "C001". Text with no hyphen is kept
                        // whole, and a null Customer throws here.
                        var customerDet = manufactureHelperEntity.Customer.Split('-');

                        var salesHelper1 = new SalesHelperEntity();
                        salesHelper1.IsRollBack = false;

                        // For an amend of an existing job, the header row is updated in place and
                        // DocNumber is kept. New jobs and reversals insert a header instead:
                        // reversals with type 5 and new jobs with type 0. A job flagged as both
                        // amend and reversal takes the reversal path.
                        if (manufactureHelperEntity.blnAdjust && !manufactureHelperEntity.blnReversal)
                        {
                            // SelectedWorkCenterItem must be set on every path, because its
                            // WorkCentreCode is the header's work centre for amends, reversals and
                            // new jobs alike.
                            UpdateJobRec(manufactureHelperEntity.DocNumber, DateTime.Today, manufactureHelperEntity.DocDate, manufactureHelperEntity.ReqDate, manufactureHelperEntity.UserName, manufactureHelperEntity.Reference, manufactureHelperEntity.SelectedWorkCenterItem.WorkCentreCode, customerDet[0].Trim());
                        }
                        else
                        {
                            if (manufactureHelperEntity.blnReversal)
                            {
                                InsertJobRec(manufactureHelperEntity.DocNumber, manufactureHelperEntity.DocDate, manufactureHelperEntity.ReqDate, manufactureHelperEntity.UserName, manufactureHelperEntity.Reference, manufactureHelperEntity.SelectedWorkCenterItem.WorkCentreCode, customerDet[0].Trim(), 5, null, false, salesHelper1);
                            }
                            else
                            {
                                InsertJobRec(manufactureHelperEntity.DocNumber, manufactureHelperEntity.DocDate, manufactureHelperEntity.ReqDate, manufactureHelperEntity.UserName, manufactureHelperEntity.Reference, manufactureHelperEntity.SelectedWorkCenterItem.WorkCentreCode, customerDet[0].Trim(), 0, null, false, salesHelper1);
                            }
                        }
                    }
                    catch (SqlException sqlEx)
                    {
                        try
                        {
                            // SQL Server error 2627 is a unique or primary key violation from one
                            // of the writes above, and this handler treats it as a clash on the
                            // job number. The entity comes back with IsRollBack set, the number
                            // moved on by one and the exception attached. The scope is left
                            // without Complete, so nothing written so far is kept. Example:
                            // lngNextJobNumber 41 gives DocNumber JB-000000042 and
                            // lngNextJobNumber 42, ready for another call.
                            if (sqlEx.Number == 2627)
                            {
                                var h = manufactureHelperEntity.lngNextJobNumber;
                                manufactureHelperEntity.IsRollBack = true;
                                // GetNextDocNumber gets an increment of 1 and no JBNumber here, so
                                // the retry number has no extra segment, even when the clashing
                                // number had one.
                                manufactureHelperEntity.DocNumber = GetNextDocNumber(h, 1);
                                manufactureHelperEntity.lngNextJobNumber = h + 1;
                                manufactureHelperEntity.ExceptionData = sqlEx;
                                return manufactureHelperEntity;
                            }

                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }

                    // An amend deletes the stored product and operation rows first. The loops
                    // below then write the full current set instead of adding to the old rows.
                    if (manufactureHelperEntity.blnAdjust && !manufactureHelperEntity.blnReversal)
                    {
                        DeleteJobByProduct(manufactureHelperEntity.DocNumber);
                        DeleteJobByOperation(manufactureHelperEntity.DocNumber);
                    }
                    for (int i = 0; i < manufactureHelperEntity.BillOfMaterialsEntities.Count; i++)
                    {
                        // Only positive quantities are stored as product rows; zero and negative
                        // lines are skipped.
                        if (manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).ManufactureQty > 0)
                            InsertJobByProduct(manufactureHelperEntity.DocNumber, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Qty, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).ManufactureQty, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Desc, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).RevDate, (!string.IsNullOrEmpty(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).SONumber)) ? (manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).SONumber) : string.Empty);
                    }
                    // Every work centre in the list is stored, with no filter on quantity or
                    // value.
                    for (int i = 0; i < manufactureHelperEntity.WorkCenterEntities.Count; i++)
                        InsertJobWorkCenter(manufactureHelperEntity.DocNumber, manufactureHelperEntity.WorkCenterEntities.ElementAt(i).WorkCentreCode, manufactureHelperEntity.WorkCenterEntities.ElementAt(i).Notes);

                    for (int i = 0; i < manufactureHelperEntity.InventoryEntities.Count; i++)
                        if (manufactureHelperEntity.InventoryEntities.ElementAt(i).ManufactureQty > 0)
                            InsertJobCompInventoryItem(manufactureHelperEntity.DocNumber, manufactureHelperEntity.InventoryEntities.ElementAt(i).WCCode, (i + 1), manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber,
                                        manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, manufactureHelperEntity.InventoryEntities.ElementAt(i).BOMQty, manufactureHelperEntity.InventoryEntities.ElementAt(i).ManufactureQty,
                                        manufactureHelperEntity.InventoryEntities.ElementAt(i).LastPPUnit, manufactureHelperEntity.InventoryEntities.ElementAt(i).ManufactureValue, manufactureHelperEntity.InventoryEntities.ElementAt(i).BOMNumber, manufactureHelperEntity.InventoryEntities.ElementAt(i).Description);

                    // Labour rows are stored only when ManufactureValue is positive and, like
                    // components, are numbered i + 1 by list position, gaps included.
                    for (int i = 0; i < manufactureHelperEntity.LabourEntities.Count; i++)
                        if (manufactureHelperEntity.LabourEntities.ElementAt(i).ManufactureValue > 0)
                        {
                            if (manufactureHelperEntity.blnReversal)
                            {
                                // These two assignments must stay in this order. The current
                                // VariableHourly is saved into ManVariableHourly before
                                // tempVariableHourly replaces it. Swapping them would leave both
                                // fields holding the temporary value.
                                manufactureHelperEntity.LabourEntities.ElementAt(i).ManVariableHourly = manufactureHelperEntity.LabourEntities.ElementAt(i).VariableHourly;
                                manufactureHelperEntity.LabourEntities.ElementAt(i).VariableHourly = manufactureHelperEntity.LabourEntities.ElementAt(i).tempVariableHourly;
                            }
                            InsertCompLabourItem(manufactureHelperEntity.DocNumber, manufactureHelperEntity.LabourEntities.ElementAt(i).WCCode, (i + 1),
                                manufactureHelperEntity.LabourEntities.ElementAt(i).LabourCode, manufactureHelperEntity.LabourEntities.ElementAt(i).VariableHourly,
                                manufactureHelperEntity.LabourEntities.ElementAt(i).VariableRate, manufactureHelperEntity.LabourEntities.ElementAt(i).SetupHours,
                                manufactureHelperEntity.LabourEntities.ElementAt(i).SetupRate, manufactureHelperEntity.LabourEntities.ElementAt(i).BreakdownHours,
                                manufactureHelperEntity.LabourEntities.ElementAt(i).BreakdownRate, manufactureHelperEntity.LabourEntities.ElementAt(i).ManufactureValue,
                                manufactureHelperEntity.LabourEntities.ElementAt(i).ManVariableHourly, manufactureHelperEntity.LabourEntities.ElementAt(i).PartNumber);
                        }
                    // Machinery follows the labour rules: it needs a positive ManufactureValue,
                    // takes line number i + 1, and gets the hourly swap before the insert on a
                    // reversal.
                    for (int i = 0; i < manufactureHelperEntity.MachineryEntities.Count; i++)
                        if (manufactureHelperEntity.MachineryEntities.ElementAt(i).ManufactureValue > 0)
                        {
                            if (manufactureHelperEntity.blnReversal)
                            {
                                // Same ordering rule as for labour: ManVariableHourly takes the
                                // current VariableHourly before tempMachVariableHourly overwrites
                                // it.
                                manufactureHelperEntity.MachineryEntities.ElementAt(i).ManVariableHourly = manufactureHelperEntity.MachineryEntities.ElementAt(i).VariableHourly;
                                manufactureHelperEntity.MachineryEntities.ElementAt(i).VariableHourly = manufactureHelperEntity.MachineryEntities.ElementAt(i).tempMachVariableHourly;
                            }
                            InsertCompMachineryItem(manufactureHelperEntity.DocNumber, manufactureHelperEntity.MachineryEntities.ElementAt(i).WCCode, (i + 1),
                                manufactureHelperEntity.MachineryEntities.ElementAt(i).MachCode, manufactureHelperEntity.MachineryEntities.ElementAt(i).VariableHourly,
                                manufactureHelperEntity.MachineryEntities.ElementAt(i).VariableRate, manufactureHelperEntity.MachineryEntities.ElementAt(i).SetupHours,
                                manufactureHelperEntity.MachineryEntities.ElementAt(i).SetupRate, manufactureHelperEntity.MachineryEntities.ElementAt(i).BreakdownHours,
                                manufactureHelperEntity.MachineryEntities.ElementAt(i).BreakdownRate, manufactureHelperEntity.MachineryEntities.ElementAt(i).ManufactureValue,
                                manufactureHelperEntity.MachineryEntities.ElementAt(i).ManVariableHourly, manufactureHelperEntity.MachineryEntities.ElementAt(i).PartNumber);
                        }
                    // Convert.ToDecimal turns a null Balance into 0. Only rows with a positive
                    // value are stored.
                    for (int i = 0; i < manufactureHelperEntity.RecoveryCostsEntities.Count; i++)
                        if (manufactureHelperEntity.RecoveryCostsEntities.ElementAt(i).ManufactureValue > 0)
                            InsertCompRecoveryCost(manufactureHelperEntity.DocNumber, manufactureHelperEntity.RecoveryCostsEntities.ElementAt(i).WCCode, (i + 1), mSysFunctions.GetAccountNumber(manufactureHelperEntity.RecoveryCostsEntities.ElementAt(i).GLNumber),
                                                     manufactureHelperEntity.RecoveryCostsEntities.ElementAt(i).DeparmentID, manufactureHelperEntity.RecoveryCostsEntities.ElementAt(i).CenterID, Convert.ToDecimal(manufactureHelperEntity.RecoveryCostsEntities.ElementAt(i).Balance), manufactureHelperEntity.RecoveryCostsEntities.ElementAt(i).ManufactureValue, manufactureHelperEntity.RecoveryCostsEntities.ElementAt(i).PartNumber);

                    // Serial and lot rows are written only for reversals. Any exception thrown in
                    // this block abandons the whole scope, so the stock and GL postings made above
                    // go with it, as far as they ran inside the scope.
                    if (manufactureHelperEntity.blnReversal)
                    {
                        // Written first in the reversal block, with the journal number that
                        // SetupGLJournalEntry returned earlier in this call and with both
                        // DocInfoNumber and DocNumber.
                        InsertJobReversalData(manufactureHelperEntity.DocInfoNumber, manufactureHelperEntity.DocDate, manufactureHelperEntity.UserName, manufactureHelperEntity.lngJournalID, manufactureHelperEntity.DocNumber);

                        // First product pass. For each line flagged InvSerialType, and for each
                        // serial entry on it, this stores the job serial row, checks the serial's
                        // location, writes a tracking row, then updates or inserts the lot or
                        // serial record.
                        for (int i = 0; i < manufactureHelperEntity.BillOfMaterialsEntities.Count; i++)
                        {
                            if (manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).InvSerialType)
                            {
                                if (manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).UserData != null)
                                {
                                    var serialNumberList = manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).UserData;
                                    if (serialNumberList != null)
                                    {
                                        // j counts from 1 to Count, and ElementAt(j - 1) reads
                                        // each entry, so each entry is visited once, in list
                                        // order.
                                        for (int j = 1; j <= serialNumberList.Count; j++)
                                        {
                                            // ExpiryDate passes through Convert.ToDateTime, so a
                                            // null value becomes DateTime.MinValue and is sent as
                                            // an ordinary date. BinId is cast to long here, while
                                            // the later writes use BinIdLong.
                                            InsertManJobByProdSerial(manufactureHelperEntity.DocNumber, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, serialNumberList.ElementAt(j - 1).Quantity, serialNumberList.ElementAt(j - 1).Unit, serialNumberList.ElementAt(j - 1).IsExpiryDateExists, Convert.ToDateTime(serialNumberList.ElementAt(j - 1).ExpiryDate), serialNumberList.ElementAt(j - 1).SerialLotType, (long)serialNumberList.ElementAt(j - 1).BinId);

                                            // The location check below applies only when the
                                            // serial has no LastDoc (null or empty) and is a
                                            // serial rather than a lot (SerialLotType 0).
                                            if (serialNumberList.ElementAt(j - 1).LastDoc == null || (serialNumberList.ElementAt(j - 1).LastDoc != null && serialNumberList.ElementAt(j - 1).LastDoc.Length == 0))
                                            {
                                                if (serialNumberList.ElementAt(j - 1).SerialLotType == 0)
                                                {
                                                    manufactureHelperEntity._invSerialExtEntity = GetInvSerialExtData(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber);
                                                    // GetInvSerialExtData returns null when the part and
                                                    // serial have no row, and reading LocationName then
                                                    // throws. If the serial is now held at a different
                                                    // location from the line's, the reversal is aborted.
                                                    // The comparison is case-sensitive.
                                                    if (string.Compare(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, manufactureHelperEntity._invSerialExtEntity.LocationName) != 0)
                                                    {
                                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("Can't Adjust Serial Items that Contain Subsequent Movement - " + serialNumberList.ElementAt(j - 1).SerialNumber);
                                                    }
                                                }
                                            }

                                            decimal qtyshift = 0;
                                            qtyshift = 0;
                                            // Tracking rows are written with type
                                            // astInvShiftReversed, the zero-based line index i,
                                            // and the serial's LastStatus.
                                            InsertSerialNumberTrackingByProduct(manufactureHelperEntity.DocNumber, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, serialNumberList.ElementAt(j - 1).Quantity, manufactureHelperEntity.UserName, serialNumberList.ElementAt(j - 1).IsExpiryDateExists, Convert.ToDateTime(serialNumberList.ElementAt(j - 1).ExpiryDate), DateTime.Today, Convert.ToInt32(SerialLotTransTypeEnum.astInvShiftReversed), serialNumberList.ElementAt(j - 1).BinIdLong, i, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).LastStatus);
                                            if (serialNumberList.ElementAt(j - 1).SerialLotType == 1)
                                            {
                                                // Product lots leave stock, so a lot of 4 shifts by
                                                // -4. For serials (any SerialLotType other than 1)
                                                // the shift stays 0, and only the status, document,
                                                // location and bin are written.
                                                qtyshift = serialNumberList.ElementAt(j - 1).Quantity * -1;
                                                // Lot rows are keyed by part, lot number (held in
                                                // SerialNumber), location and BinIdLong. A match is
                                                // updated with the shift, and when there is no match
                                                // a row holding the shift is inserted.
                                                if (GetInvLotExt(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong) != 0)
                                                {
                                                    UpdateInvLotExt(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, serialNumberList.ElementAt(j - 1).IsExpiryDateExists,
                                                        Convert.ToDateTime(serialNumberList.ElementAt(j - 1).ExpiryDate), qtyshift, DateTime.Today, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong);
                                                }
                                                else
                                                {
                                                    InsertInvLotExt(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, serialNumberList.ElementAt(j - 1).IsExpiryDateExists,
                                                        Convert.ToDateTime(serialNumberList.ElementAt(j - 1).ExpiryDate), qtyshift, DateTime.Today, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong);
                                                }
                                            }
                                            else
                                            {
                                                // GetSerialNumberCount matches on part and serial at
                                                // any location. A serial that already has a row is
                                                // therefore updated, wherever it is held.
                                                if (GetSerialNumberCount(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber) != 0)
                                                {
                                                    UpdateInvSerialExt(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber,
                                                        Convert.ToInt32(SerialNumberStatusEnum.StatusIn), manufactureHelperEntity.DocNumber, qtyshift, DateTime.Today, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong);
                                                }
                                                else
                                                {
                                                    InsertInvSerialExt(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber,
                                                        Convert.ToInt32(SerialNumberStatusEnum.StatusIn), manufactureHelperEntity.DocNumber, qtyshift, DateTime.Today, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location,
                                                        serialNumberList.ElementAt(j - 1).BinIdLong, serialNumberList.ElementAt(j - 1).IsDimensionExists, serialNumberList.ElementAt(j - 1).Dimension);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // This second pass begins only after every product serial and lot has been
                        // written. It throws on the first lot for which GetInvLotExt reports a
                        // count other than zero.
                        for (int i = 0; i < manufactureHelperEntity.BillOfMaterialsEntities.Count; i++)
                        {
                            if (manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).InvSerialType)
                            {
                                if (manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).UserData != null)
                                {
                                    var serialNumberList = manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).UserData;
                                    if (serialNumberList != null)
                                    {
                                        for (int j = 1; j <= serialNumberList.Count; j++)
                                        {
                                            if (serialNumberList.ElementAt(j - 1).SerialLotType == 1)
                                            {
                                                if (GetInvLotExt(manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, manufactureHelperEntity.BillOfMaterialsEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong) != 0)
                                                {
                                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Can't Change Lot Items that Contain Subsequent Movement - " + serialNumberList.ElementAt(j - 1).SerialNumber);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        for (int i = 0; i < manufactureHelperEntity.InventoryEntities.Count; i++)
                        {
                            // Component lines are tested with IsInvSerialType, where product lines
                            // use InvSerialType, but the same UserData serial list drives both.
                            if (manufactureHelperEntity.InventoryEntities.ElementAt(i).IsInvSerialType)
                            {
                                if (manufactureHelperEntity.InventoryEntities.ElementAt(i).UserData != null)
                                {
                                    var serialNumberList = manufactureHelperEntity.InventoryEntities.ElementAt(i).UserData;
                                    if (serialNumberList != null)
                                    {
                                        for (int j = 1; j <= serialNumberList.Count; j++)
                                        {
                                            // Component serial rows take the zero-based index i as
                                            // their line number. That is one lower than the i + 1
                                            // stored above for the component line itself.
                                            InsertManJobByCompSerial(manufactureHelperEntity.DocNumber, manufactureHelperEntity.InventoryEntities.ElementAt(i).WCCode, serialNumberList.ElementAt(j - 1).IsExpiryDateExists, Convert.ToDateTime(serialNumberList.ElementAt(j - 1).ExpiryDate), i, serialNumberList.ElementAt(j - 1).SerialNumber, serialNumberList.ElementAt(j - 1).Quantity, serialNumberList.ElementAt(j - 1).Unit, serialNumberList.ElementAt(j - 1).SerialLotType);
                                            // This is the same location check as for products,
                                            // made against the component line's Location and only
                                            // for serials without a LastDoc.
                                            if (serialNumberList.ElementAt(j - 1).LastDoc == null || (serialNumberList.ElementAt(j - 1).LastDoc != null && serialNumberList.ElementAt(j - 1).LastDoc.Length == 0))
                                            {
                                                if (serialNumberList.ElementAt(j - 1).SerialLotType == 0)
                                                {
                                                    manufactureHelperEntity._invSerialExtEntity = GetInvSerialExtData(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber);
                                                    if (string.Compare(manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, manufactureHelperEntity._invSerialExtEntity.LocationName) != 0)
                                                    {
                                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("Can't Adjust Serial Items that Contain Subsequent Movement - " + serialNumberList.ElementAt(j - 1).SerialNumber);
                                                    }
                                                }
                                            }
                                            decimal qtyshift = 0;
                                            qtyshift = 0;
                                            // Component tracking rows use the same transaction
                                            // type, user and date as product rows, with the
                                            // component's part and location.
                                            InsertSerialNumberTrackingByProduct(manufactureHelperEntity.DocNumber, manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, serialNumberList.ElementAt(j - 1).Quantity, manufactureHelperEntity.UserName, serialNumberList.ElementAt(j - 1).IsExpiryDateExists, Convert.ToDateTime(serialNumberList.ElementAt(j - 1).ExpiryDate), DateTime.Today, Convert.ToInt32(SerialLotTransTypeEnum.astInvShiftReversed), serialNumberList.ElementAt(j - 1).BinIdLong, i, manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).LastStatus);
                                            // Components return to stock, so the shift is the
                                            // positive quantity: a lot of 4 shifts by +4, the
                                            // mirror of the -4 used for product lots. Unlike
                                            // product serials, component serials are also written
                                            // with this quantity, not 0.
                                            qtyshift = serialNumberList.ElementAt(j - 1).Quantity;

                                            if (serialNumberList.ElementAt(j - 1).SerialLotType == 1)
                                            {
                                                if (GetInvLotExt(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong) != 0)
                                                {
                                                    UpdateInvLotExt(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, serialNumberList.ElementAt(j - 1).IsExpiryDateExists,
                                                        Convert.ToDateTime(serialNumberList.ElementAt(j - 1).ExpiryDate), qtyshift, DateTime.Today, manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong);
                                                }
                                                else
                                                {
                                                    InsertInvLotExt(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, serialNumberList.ElementAt(j - 1).IsExpiryDateExists,
                                                        Convert.ToDateTime(serialNumberList.ElementAt(j - 1).ExpiryDate), qtyshift, DateTime.Today, manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong);
                                                }
                                            }
                                            else
                                            {
                                                // A component serial that already has a row at any
                                                // location is updated to StatusIn at the component's
                                                // location with the positive quantity. A serial with
                                                // no row is inserted along with its dimension data.
                                                if (GetSerialNumberCount(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber) != 0)
                                                {
                                                    UpdateInvSerialExt(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber,
                                                        Convert.ToInt32(SerialNumberStatusEnum.StatusIn), manufactureHelperEntity.DocNumber, qtyshift, DateTime.Today, manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong);
                                                }
                                                else
                                                {
                                                    InsertInvSerialExt(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber,
                                                        Convert.ToInt32(SerialNumberStatusEnum.StatusIn), manufactureHelperEntity.DocNumber, qtyshift, DateTime.Today, manufactureHelperEntity.InventoryEntities.ElementAt(i).Location,
                                                        serialNumberList.ElementAt(j - 1).BinIdLong, serialNumberList.ElementAt(j - 1).IsDimensionExists, serialNumberList.ElementAt(j - 1).Dimension);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The same lot pass as for products, run only after all component serial
                        // and lot rows are written.
                        for (int i = 0; i < manufactureHelperEntity.InventoryEntities.Count; i++)
                        {
                            if (manufactureHelperEntity.InventoryEntities.ElementAt(i).IsInvSerialType)
                            {
                                if (manufactureHelperEntity.InventoryEntities.ElementAt(i).UserData != null)
                                {
                                    var serialNumberList = manufactureHelperEntity.InventoryEntities.ElementAt(i).UserData;
                                    if (serialNumberList != null)
                                    {
                                        for (int j = 1; j <= serialNumberList.Count; j++)
                                        {
                                            if (serialNumberList.ElementAt(j - 1).SerialLotType == 1)
                                            {
                                                if (GetInvLotExt(manufactureHelperEntity.InventoryEntities.ElementAt(i).PartNumber, serialNumberList.ElementAt(j - 1).SerialNumber, manufactureHelperEntity.InventoryEntities.ElementAt(i).Location, serialNumberList.ElementAt(j - 1).BinIdLong) != 0)
                                                {
                                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Can't Change Lot Items that Contain Subsequent Movement - " + serialNumberList.ElementAt(j - 1).SerialNumber);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                    if (manufactureHelperEntity.blnAdjust && !manufactureHelperEntity.blnReversal)
                    {
                        _invManufacturedService.SyncManufactured(manufactureHelperEntity.DocNumber, 3, false, null);
                    }
                    _invManufacturedService.SyncManufactured(manufactureHelperEntity.DocNumber, 3, false, null);
                    //Authorize Details
                    var authorizeTracking = new AuthorizeTracking();
                    // Authorizations are saved under the final DocNumber. The duplicate-key return
                    // comes earlier, so across retries they are saved only by the call that gets
                    // past the header write.
                    authorizeTracking.Save(manufactureHelperEntity.DocNumber, manufactureHelperEntity._authorizeTrackingList);

                    // The job counter moves on only when a new number was used, which means new
                    // jobs and reversals. An amend keeps its existing DocNumber and leaves the
                    // counter alone.
                    if (!manufactureHelperEntity.blnAdjust || manufactureHelperEntity.blnReversal)
                        UpdateLastIdForManufJob(manufactureHelperEntity.lngNextJobNumber);


                    // Documents attached before the job had a number are filed under strTempGuid.
                    // They are saved again under DocNumber. strTempGuid is then set to DocNumber,
                    // so later lookups by that key find the same documents.
                    var documentEntity = new DocumentEntity();
                    documentEntity.DocumentNumber = manufactureHelperEntity.strTempGuid;
                    // DocumentsSearch receives an entity holding only the temporary key as
                    // DocumentNumber. Its results are copied into a list before the loop changes
                    // each DocumentNumber.
                    var list = new List<DocumentEntity>(_commonService.DocumentsSearch(documentEntity));
                    foreach (var item in list)
                    {
                        item.DocumentNumber = manufactureHelperEntity.DocNumber;
                        // Each document is saved through DocumentSave with its new DocumentNumber,
                        // and with its other fields, file bytes included, as the search returned
                        // them.
                        DocumentSave(item);
                    }
                    manufactureHelperEntity.strTempGuid = manufactureHelperEntity.DocNumber;

                    // Only the first CoOpt row is read. When there is none, bitManPromtekRead
                    // stays as the caller set it.
                    var coOptEntity = new ObservableCollection<CoOptEntity>(GetCoOptsData()).FirstOrDefault();
                    if (coOptEntity != null)
                    {
                        // strCompCode is copied only when IsManPromtekRead is false.
                        if (!coOptEntity.IsManPromtekRead)
                        {
                            manufactureHelperEntity.bitManPromtekRead = coOptEntity.IsManPromtekRead;
                            manufactureHelperEntity.strCompCode = coOptEntity.CompCode;
                        }
                        else
                        {
                            manufactureHelperEntity.bitManPromtekRead = false;
                        }
                    }

                    // No XML is generated for reversals; only the new (C) and amend (M) branches
                    // build one.
                    if (manufactureHelperEntity.bitManPromtekRead)
                    {
                        // The document is passed by ref, so GenerateInventoryXML can fill or
                        // replace it.
                        var xmlDataDocument = new System.Xml.XmlDataDocument();

                        if (!manufactureHelperEntity.blnAdjust && !manufactureHelperEntity.blnReversal)
                        {
                            _commonService.GenerateInventoryXML(ref xmlDataDocument, manufactureHelperEntity.DocNumber, "C"); //Data for New Order
                        }
                        else if (manufactureHelperEntity.blnAdjust && !manufactureHelperEntity.blnReversal)
                        {
                            _commonService.GenerateInventoryXML(ref xmlDataDocument, manufactureHelperEntity.DocNumber, "M"); //Data for Amend Order
                        }
                    }

                    // Work done on connections enlisted in this scope is committed only by this
                    // call. An exception, or the early return on a duplicate key, leaves the scope
                    // uncompleted, and disposing it rolls that work back.
                    transaction.Complete();
                    // Returned after Complete; disposing the scope at the end of the using block
                    // then commits the work.
                    return manufactureHelperEntity;
                }
            }
            catch (SqlException)
            {
            }
            return manufactureHelperEntity;
        }
        #endregion
    }
}
