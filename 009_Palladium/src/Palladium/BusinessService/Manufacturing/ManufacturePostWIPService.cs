/*
 * Serves the manufacturing WIP posting screen. Most methods are thin wrappers: each loads a named
 * stored procedure into the shared _dBContext, adds parameters, runs it and returns a list, the
 * first row, a DataSet or the string "done"; a few query repository tables directly. ProcessWIP is
 * the one multi-step path. Inside a single TransactionScope it builds and commits an InvEntry from
 * the inventory rows, calls SetupGLJournalEntry for the balancing GL journal, commits inventory
 * tracking against that journal and writes centre allocations through WriteCenterEntries. It then
 * saves the WIP header and the component, serial, lot, labour, machinery and overhead rows. Every
 * wrapper sets ProcedureName and parameters on the one _dBContext, so each
 * name-then-parameters-then-execute sequence must finish before the next wrapper starts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;
using System.Xml;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Manufacturing;
using Palladium.Model;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Transactions;
using System.Data;
using NorreLio.Obberen.Common.Settings;
using Palladium.CustomControls;
using Palladium.Entities;
using Palladium.BusinessService.HelperService;
using System.Data.SqlClient;
using Palladium.Common.Helpers;
using Palladium.Common.Enums;
using Palladium.Common;
using Palladium.Common.Shared;
using ArgumentException = Palladium.Common.Helpers.ArgumentException;

namespace Palladium.BusinessService.Manufacturing
{
    /// <summary>
    /// Business Service Class for ManufacturePostWIP Screen
    /// </summary>
    public class ManufacturePostWIPService : BaseService
    {
        #region Methods

        /// <summary>
        /// For getting the count of images of a part number from database
        /// </summary>
        /// <param name="strPartNumber"></param>
        public int ImageButtonEnabled(string strPartNumber)
        {
            // Counts the images stored for a part through the GetCountOfImage procedure and
            // returns that count as an int. When the procedure yields no rows, FirstOrDefault
            // gives 0, so a caller that enables a button on a positive count treats an unknown
            // part the same as a part with no images. The part number is passed as SQPartNumber
            // with no null or empty check.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetCountOfImage";

                // Create Parameters
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", strPartNumber);
                // ToList materialises every row before FirstOrDefault takes the first, so only the
                // first value is used and any further rows are ignored.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                // The catch only rethrows, so any database or mapping error reaches the caller
                // unchanged in type and nothing is retried here.
                throw ex;
            }
        }
        /// <summary>
        /// Get data from database to store Work Centre Data in Combobox
        /// </summary>
        /// <returns>List of Work centres of workdone</returns>
        public IEnumerable<ManufactureWorkCentreEntity> GetManWorkCentres()
        {
            // Reads the work centre list with no filter. CreateParameters is still called before
            // execution, keeping the same order every wrapper here follows on the shared
            // _dBContext: procedure name, then parameters, then execute. ToList turns an empty
            // result into an empty list, so a caller binding a combo box gets no items rather than
            // null.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetManWorkCentres";

                //Create Paramaters
                _dBContext.CreateParameters();

                //Execute the SP
                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting part number from database.
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <returns>partnumber</returns>
        public string GetManJobPartNumberByJobID(string JobId)
        {
            // Looks up the part number recorded against a job. The job id goes in as SQJBDocID,
            // the same parameter name the other job-keyed lookups use.
            try
            {
                _dBContext.ProcedureName = "GetManJobPartNumberByJobID";

                _dBContext.CreateParameters();

                // JobId is passed as given, so a null id is handed to AddParameters unchanged,
                // unlike the WCCode arguments elsewhere that are mapped to DBNull.Value.
                _dBContext.AddParameters("SQJBDocID", JobId);

                // FirstOrDefault over string rows returns null when the job has no row, so a
                // caller must expect a null part number for an unknown job.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Method for calling SP to get Work Centre Code for the job for which the details will be posted
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <returns></returns>
        public string GetManJobworkCentreCodeByJobID(string JobId)
        {
            // Looks up the work centre code stored for a job, which a caller can use when a WIP
            // posting is opened for that job. As with the part number lookup, an unknown job gives
            // null rather than an exception.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetManJobworkCentreCodeByJobID";

                //Create Paramaters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", JobId);

                // Only the first string row is used; if the procedure returns several codes for
                // one job the later ones are dropped.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting label count from database.
        /// </summary>
        /// <param name="JobId"></param>
        /// <param name="WCCode"></param>
        /// <returns></returns>
        public int GetLngIdCountByJobId(string JobId, string WCCode)
        {
            // Returns a count for the job and work centre pair through GetLngIdCountByJobId. No
            // row gives 0 via FirstOrDefault, so 0 covers both an empty result and an explicit
            // zero count.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetLngIdCountByJobId";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", JobId);

                // A null work centre is sent as DBNull.Value so the procedure receives SQL NULL;
                // an empty string is passed as an empty string, which the procedure sees as a
                // different value from NULL.
                _dBContext.AddParameters("SQWCCode", WCCode == null ? (object)System.DBNull.Value : WCCode);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Inventory ItemData from database to show data in the Inventory grid
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <returns></returns>
        public IEnumerable<InventoryWIPEntity> GetInventoryItemData(string JobId, string WCCode)
        {
            // Loads the inventory lines of a job for the inventory grid. The rows are
            // InventoryWIPEntity, the same type ProcessWIP takes as its inventory collection, and
            // the list is materialised with ToList.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetInventoryDataByJobID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", JobId);

                // Same null rule as the other work-centre filters: null becomes DBNull.Value, any
                // other string, including empty, is passed as is.
                _dBContext.AddParameters("SQWCCode", WCCode == null ? (object)System.DBNull.Value : WCCode);

                return _dBContext.ExecWithStoreProcedure<InventoryWIPEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Labour data from database to show data in labour grid.
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <returns></returns>
        public IEnumerable<LabourEntity> GetLabourItemData(string JobId, string WCCode)
        {
            // Loads the labour lines of a job, optionally narrowed by work centre, as LabourEntity
            // rows for the labour grid.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetLabourDataByJobID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", JobId);

                // Null work centre is mapped to DBNull.Value; the job id has no such mapping.
                _dBContext.AddParameters("SQWCCode", WCCode == null ? (object)System.DBNull.Value : WCCode);

                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Labour data from database to show data in labour grid for components.
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <param name="BomNum">BomNum</param>
        /// <returns></returns>
        public IEnumerable<LabourEntity> GetManWIPCompLabData(string JobId, string WCCode, string BomNum)
        {
            // Loads component labour lines for one bill of materials inside a job. Three values
            // are sent: job id, work centre and BOM number.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetManWIPCompLabData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", JobId);

                _dBContext.AddParameters("SQWCCode", WCCode == null ? (object)System.DBNull.Value : WCCode);

                // Unlike WCCode, BomNum gets no null-to-DBNull conversion; it is passed to
                // AddParameters exactly as received.
                _dBContext.AddParameters("SQBOMNumber", BomNum);

                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Machinery data from database to show data in machinary grid.
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <returns></returns>
        public IEnumerable<ManufactureMachineryEntity> GetMachineryItemData(string JobId, string WCCode)
        {
            // Loads the machinery lines of a job for the machinery grid, with the same job id and
            // optional work centre filter as the inventory and labour loaders.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetMachDataByJobID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", JobId);

                // Null work centre becomes DBNull.Value so the procedure can tell "no filter
                // given" apart from a real code.
                _dBContext.AddParameters("SQWCCode", WCCode == null ? (object)System.DBNull.Value : WCCode);

                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Recovery Cost data from database to show data in recovery cost grid
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <returns></returns>
        public IEnumerable<AccountPickerDisplayEntity> GetRecoveryCostItemData(string JobId, string WCCode)
        {
            // Loads the recovery cost lines of a job. The rows come back as
            // AccountPickerDisplayEntity, the same type ProcessWIP, SetupGLJournalEntry and
            // WriteCenterEntries take as their recovery cost list.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetRecoveryCostDataByJobID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", JobId);

                // Null work centre is mapped to DBNull.Value before the call.
                _dBContext.AddParameters("SQWCCode", WCCode == null ? (object)System.DBNull.Value : WCCode);

                return _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting WIPPicker data from database
        /// </summary>
        /// <param name="startDate">startDate</param>
        /// <param name="endDate">endDate</param>
        /// <param name="WCCode">WCCode</param>
        /// <returns></returns>
        public IEnumerable<ManufactureJobEntity> GetWIPPickerData(DateTime startDate, DateTime endDate, string WCCode)
        {
            // Loads jobs for the WIP picker between two dates, optionally for one work centre.
            // Both dates are passed as DateTime values with no swapping or range check, so a start
            // after the end is handed to the procedure as is.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetWIPPickerData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQStart", startDate);

                _dBContext.AddParameters("SQEnd", endDate);

                // The literal "<<ALL Work Centres>>" is the only value translated: it becomes an
                // empty string, not DBNull. Example: choosing "<<ALL Work Centres>>" sends
                // SQWCCode = '', choosing a code sends that code, and null is passed unchanged.
                _dBContext.AddParameters("SQWCCode", WCCode == "<<ALL Work Centres>>" ? string.Empty : WCCode);

                return _dBContext.ExecWithStoreProcedure<ManufactureJobEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting ManufactureWIP data from database
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        /// <returns></returns>
        public IEnumerable<ManufactureJobEntity> GetManufactureWIPData(string DocNumber)
        {
            // Loads a posted WIP document by its own document id, sent as SQWIPDocID, rather than
            // by job id.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetManufactureWIPDataByDocID";

                // Create Parameters
                _dBContext.CreateParameters();

                // The WIP document id is passed unchanged; there is no null mapping here.
                _dBContext.AddParameters("SQWIPDocID", DocNumber);

                return _dBContext.ExecWithStoreProcedure<ManufactureJobEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Inventory item from database using DocID number
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        /// <returns></returns>
        public IEnumerable<InventoryWIPEntity> GetInventoryItemDataByDocId(string DocNumber)
        {
            // Loads the inventory lines stored under a WIP document id, the counterpart of
            // GetInventoryItemData for an already posted document.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetInventoryDataByDocID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQWIPDocID", DocNumber);

                // The rows are materialised with ToList, so the result can be enumerated more than
                // once without running the procedure again.
                return _dBContext.ExecWithStoreProcedure<InventoryWIPEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Labour data from database by DocID number
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        /// <returns></returns>
        public IEnumerable<LabourEntity> GetLabourItemDataByDocID(string DocNumber)
        {
            // Loads the labour lines stored under a WIP document id.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetLabourDataByDocId";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQWIPDocID", DocNumber);

                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Machinery data from database by DocID number
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        /// <returns></returns>
        public IEnumerable<ManufactureMachineryEntity> GetMachineryDataByDocID(string DocNumber)
        {
            // Loads the machinery lines stored under a WIP document id.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetMachDataByDocID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQWIPDocID", DocNumber);

                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Recovery cost data from database using DocID number
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        /// <returns></returns>
        public IEnumerable<AccountPickerDisplayEntity> GetRecoveryCostDataByDocID(string DocNumber)
        {
            // Loads the recovery cost lines stored under a WIP document id as
            // AccountPickerDisplayEntity rows.
            try
            {
                // Set the SP name
                _dBContext.ProcedureName = "GetRecoveryCostDataByDocID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQWIPDocID", DocNumber);

                return _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting serial numbers data from database method
        /// </summary>
        public IEnumerable<SerialNumberEntity> GetWIPInvSerialNumbers(string DocNumber, int LineNo)
        {
            // Loads the serial or lot numbers recorded for one line of a document. The document
            // number and the line number together select the line.
            try
            {
                //Processor name
                _dBContext.ProcedureName = "GetWIPInvSerialNumbers";

                //Create Parameters
                _dBContext.CreateParameters();

                // Add the parameters
                _dBContext.AddParameters("SQDocNumber", DocNumber);
                // LineNo is sent as an int; a line that has no serial rows gives an empty list,
                // not null.
                _dBContext.AddParameters("SQLineNo", LineNo);

                return _dBContext.ExecWithStoreProcedure<SerialNumberEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting data from database based on Part number
        /// </summary>
        /// <param name="PartNumber">PartNumber</param>
        /// <returns>string</returns>
        public string FetchStockUnitByPartNumber(string PartNumber)
        {
            // Returns the stock unit text for a part; a part the procedure does not find gives
            // null.
            try
            {
                // Sp name
                _dBContext.ProcedureName = "FetchStockUnitByPartNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQPartNumber", PartNumber);

                // Only the first returned string is used.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting data from database based on Location name
        /// </summary>
        /// <param name="LocName">DocNumber</param>
        /// <param name="PartNumber">TranNum</param>
        /// <returns>string</returns>
        public string FetchInvLocationByPartNumber(string LocName, string PartNumber)
        {
            // Returns a location string for a part, sending LocName as SQDefLocName and PartNumber
            // as SQPartNumber; the parameter descriptions above name other fields, but these two
            // values are what the code sends.
            try
            {
                // Sp name
                _dBContext.ProcedureName = "FetchInvLocationByPartNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQDefLocName", LocName);

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQPartNumber", PartNumber);

                // A null result means the procedure returned no row for that location and part.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For gettig NavNumber data from database based on DocNumber and Type
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        /// <param name="Type">Type</param>
        /// <returns>string</returns>
        public string GetNavPreviousNumberData(string DocNumber, int Type)
        {
            // Asks GetNavPreviousNumberData for the document number before DocNumber for the given
            // Type. Unlike the other string lookups it never returns null: an empty result becomes
            // an exception.
            try
            {
                // Sp name
                _dBContext.ProcedureName = "GetNavPreviousNumberData";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQDocNumber", DocNumber);

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQType", Type);

                string innerRes = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                // The plain Exception thrown here carries no message; the catch below rethrows it,
                // so a caller at the first document sees an exception rather than a null or empty
                // string.
                if (innerRes == null) throw new Exception();

                return innerRes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting NavNumber data from database based on DocNumber and Type
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        /// <param name="Type">Type</param>
        /// <returns></returns>
        public string GetNavNextNumberData(string DocNumber, int Type)
        {
            // Counterpart of GetNavPreviousNumberData for the following document, with the same
            // two parameters and the same rule for an empty result.
            try
            {
                // Sp name
                _dBContext.ProcedureName = "GetNavNextNumberData";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQDocNumber", DocNumber);

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQType", Type);

                string innerRes = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                // No row after DocNumber is turned into an exception, so a caller stepping past
                // the last document must catch it.
                if (innerRes == null) throw new Exception();

                return innerRes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting data from database based on DocNumber
        /// </summary>
        /// <param name="DocNumber">DocNumber</param>
        /// <returns>InvoiceDocEntity</returns>
        public InvoiceDocEntity GetJournalDataByDocNumber(string DocNumber)
        {
            // Loads the journal data of a document as a single InvoiceDocEntity, or null when the
            // procedure returns nothing.
            try
            {
                // Sp name
                _dBContext.ProcedureName = "GetJournalDataByDocNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQDocID", DocNumber);

                // FirstOrDefault means any additional rows for the same document id are ignored.
                return _dBContext.ExecWithStoreProcedure<InvoiceDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting data from database method
        /// </summary>
        /// <param name="JourID">JourID</param>
        /// <param name="isCurrentYearAdjust">isCurrentYearAdjust</param>
        /// <returns></returns>
        public IEnumerable<string> GetJournalCenterDataByJournalID(long JourID, bool isCurrentYearAdjust)
        {
            // Returns the centre strings recorded for a journal, choosing the current or last year
            // data through the IsCurrentYearAdjust flag.
            try
            {
                _dBContext.ProcedureName = "GetJournalCenterData";

                //Create Paramaters
                _dBContext.CreateParameters();

                // These two parameter names have no SQ prefix; the names must match the procedure
                // exactly.
                _dBContext.AddParameters("JournalID", JourID);

                _dBContext.AddParameters("IsCurrentYearAdjust", isCurrentYearAdjust);

                // Unlike most wrappers here the result is returned without ToList, so the caller
                // receives the sequence exactly as ExecWithStoreProcedure produced it.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Method to delete the center entries of a journal from database.
        /// </summary>
        /// <returns></returns>
        public string DeleteJournalCenterDataByJournalID(long JourID, bool isCurrentYearAdjust)
        {
            // Deletes centre entries for a journal through the repository rather than a stored
            // procedure. It returns "done" after the delete call returns; the method itself does
            // not check how many rows matched, so an id with no entries also gives "done".
            try
            {
                // true selects tblCenterEnt and false selects tblCenterEntLY; in both cases the
                // predicate matches rows whose lngJourID equals JourID.
                if (isCurrentYearAdjust)
                {
                    _dBContext.Repository<tblCenterEnt>().Delete(c => c.lngJourID == JourID);
                }
                else
                {
                    _dBContext.Repository<tblCenterEntLY>().Delete(c => c.lngJourID == JourID);
                }

                // The "done" string is the success signal shared by most write methods here; a
                // failure never returns a different string, it throws.
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting InvSerialTypesData from database based on partNumber
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <returns></returns>
        public ScaleImportEntity GetInvSerialTypesData(string partNum)
        {
            // Loads serial type settings for a part as a ScaleImportEntity, or null when the part
            // has none.
            try
            {
                // SP Name
                _dBContext.ProcedureName = "GetInvSerialTypesData";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQPart", partNum);

                // Only the first row is mapped into the result.
                return _dBContext.ExecWithStoreProcedure<ScaleImportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting InvSerialExtData from database based on partNum,serialNum
        /// </summary>
        /// <param name="partNum"></param>
        /// <param name="serialNum">serialNum</param>
        /// <returns></returns>
        public InvSerialExtEntity GetInvSerialExtData(string partNum, string serialNum)
        {
            // Loads the serial extension record for one part and serial number pair, or null when
            // the pair has no record.
            try
            {
                // SP Name
                _dBContext.ProcedureName = "GetInvSerialExtData";

                // Create Parameters
                _dBContext.CreateParameters();

                // Add the parameters
                _dBContext.AddParameters("SQPartNumber", partNum);
                // Both keys are sent as given; a null serial number is not mapped to DBNull.
                _dBContext.AddParameters("SQSerialNumber", serialNum);

                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting count of SerialNumberTrackingID from database based on partNum,serialNum 
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <param name="serialNum">serialNum</param>
        /// <returns></returns>
        public int GetSerialNumberTrackingIDCount(string partNum, string serialNum)
        {
            // Returns a count for a part and serial number pair from
            // GetSerialNumberTrackingIDCount.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetSerialNumberTrackingIDCount";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQPartNumber", partNum);
                _dBContext.AddParameters("SQSerialNumber", serialNum);

                // This uses ExecuteWithStoreProc, which hands back an int directly, instead of
                // reading rows with ExecWithStoreProcedure<int>; whatever int that call returns is
                // passed straight to the caller.
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting TopOneSerialNumberByPartNumber from database based on partNum,locName
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <param name="locName">locName</param>
        /// <returns></returns>
        public string GetTopOneSerialNumberByPartNumber(string partNum, string locName)
        {
            // Returns the first serial number the procedure lists for a part at a location, or
            // null when there is none.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetTopOneSerialNumberByPartNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQPartNumber", partNum);
                _dBContext.AddParameters("SQLocName", locName);

                // If the procedure returns several serials, only the first is used, so any
                // ordering comes from the procedure.
                return _dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting InvLotExtData from database based on partNum,locName 
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <param name="locName">locName</param>
        /// <returns></returns>
        public IEnumerable<InvLotExtEntity> GetInvLotExtDataByPartNumber(string partNum, string locName)
        {
            // Loads every lot extension row of a part at a location; no rows gives an empty list.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvLotExtDataByPartNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQPartNumber", partNum);
                _dBContext.AddParameters("SQLocName", locName);

                // Rows are materialised with ToList before returning.
                return _dBContext.ExecWithStoreProcedure<InvLotExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting invSerialExt data from database based on partNum,locName
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <param name="locName">locName</param>
        /// <returns></returns>
        public IEnumerable<InvSerialExtEntity> GetInvSerialExtByPartNumber(string partNum, string locName)
        {
            // Loads every serial extension row of a part at a location as InvSerialExtEntity.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvSerialExtByPartNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQPartNumber", partNum);
                _dBContext.AddParameters("SQLocName", locName);

                // An empty result is an empty list, not null.
                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting data from database based on LotNum
        /// </summary>
        /// <param name="lotNum">LotNum</param>
        /// <returns></returns>
        public string GetPartNumberByLotNumber(string lotNum)
        {
            // Returns the part number that owns a lot number, or null when the lot is unknown.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetPartNumberByLotNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQLotNumber", lotNum);

                // Only the first part number is used when a lot number appears against several
                // parts.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// For getting data from database based on LotNum, locName
        /// </summary>
        /// <param name="lotNum">lotNum</param>
        /// <param name="locName">location</param>
        /// <returns></returns>
        public decimal GetQuantityByLotNumber(string lotNum, string locName)
        {
            // Returns the quantity of a lot at a location as a decimal.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetQuantityByLotNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQLotNumber", lotNum);
                _dBContext.AddParameters("SQLocName", locName);

                // FirstOrDefault is applied directly to the result without ToList; an empty result
                // gives 0m, so an unknown lot and a zero quantity look the same to the caller.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting LotNumberByPartNumber from database based on partNum,locName
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <param name="locName">locName</param>
        /// <returns></returns>
        public string GetLotNumberByPartNumber(string partNum, string locName)
        {
            // Returns a lot number for a part at a location, or null when there is none.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetLotNumberByPartNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQLocName", locName);
                // The location is added before the part number here, in the opposite order to the
                // method's parameters; the values are matched to the procedure by the names
                // SQLocName and SQPartNumber.
                _dBContext.AddParameters("SQPartNumber", partNum);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting manWIPFillDataSet from database based on docID,locationCriteria
        /// </summary>
        /// <param name="docID">docID</param>
        /// <param name="locationCriteria">locationCriteria</param>
        /// <returns></returns>
        public DataSet GetManWIPFillDataSet(string docID, string locationCriteria)
        {
            // Returns a whole DataSet for a WIP document and a location criteria string, so the
            // procedure can return several result tables in one call.
            try
            {
                // SP Name
                _dBContext.ProcedureName = "GetManWIPFillDataSet";
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQWIPDocID", docID == null ? (object)DBNull.Value : docID);
                // Both arguments are mapped null-to-DBNull.Value, so either can be left out.
                _dBContext.AddParameters("SQLocationCriteria", locationCriteria == null ? (object)DBNull.Value : locationCriteria);

                // The DataSet path takes the procedure name and the Parameters collection itself,
                // not the command text and parameter array the row-reading wrappers pass.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of serial types data from database based on partnumber
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <returns></returns>
        public InvSerialTypeEntity GetInvSerialTypesDataByPartNumber(string partNum)
        {
            // Loads serial type settings for a part through GetInvAdjustmentsSerialTypeData. The
            // procedure name differs from the method name, so a rename of the procedure has to
            // change this string.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvAdjustmentsSerialTypeData";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("PartNumber", partNum);

                // The parameter is sent as "PartNumber" with no SQ prefix; the result is the first
                // row or null.
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
            
        /// <summary>
        /// For getting GLCode from database 
        /// </summary>
        /// <param name="labCode">labCode</param>
        /// <returns></returns>
        public LabourEntity GetGLnumberByLabCode(string labCode)
        {
            // Looks up the GL data of a labour code as a LabourEntity. WriteCenterEntries reads
            // GLNumber and CenterID from this result and treats null as "no centre".
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetGLnumberByLabCode";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQstrLabCode", labCode);

                // Only the first matching row is returned; an unknown labour code gives null.
                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting GLCode from database 
        /// </summary>
        /// <param name="machCode"></param>
        /// <returns></returns>
        public ManufactureMachineryEntity GetGLnumberByMachCode(string machCode)
        {
            // Looks up the GL data of a machine code as a ManufactureMachineryEntity;
            // WriteCenterEntries reads GLNumber and CenterID from it.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetGLnumberByMachCode";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQstrMachCode", machCode);

                // An unknown machine code gives null.
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting journal entry data by journal ID
        /// </summary>
        public IEnumerable<CenterLinesEntity> GetJournalEntDataByJourID(long joueID, int isTag)
        {
            // Loads the lines of a committed journal as CenterLinesEntity rows. WriteCenterEntries
            // matches their AcctNumber against the GL account of each labour, machinery or
            // recovery row.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetJournalEntDataByJourID";

                // Create Parameters
                _dBContext.CreateParameters();

                // The journal id goes in as SQJournal; isTag goes in under its own name, and
                // WriteCenterEntries always passes 1 for it.
                _dBContext.AddParameters("SQJournal", joueID);
                _dBContext.AddParameters("isTag", isTag);

                return _dBContext.ExecWithStoreProcedure<CenterLinesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Method to save current centerdata
        /// </summary>
        /// <param name="CenterID"></param>
        /// <param name="JourID"></param>
        /// <param name="LineNum"></param>
        /// <param name="Amount"></param>
        /// <param name="Debits"></param>
        /// <param name="Credits"></param>
        /// <param name="Comment"></param>
        /// <param name="IsTag"></param>
        /// <returns></returns>
        public string SaveAllCenterData(Guid? CenterID, long JourID, int LineNum, decimal Amount, decimal Debits, decimal Credits, string Comment, int IsTag)
        {
            // Writes one centre allocation line for a journal line. It executes the procedure,
            // then calls _dBContext.Save, and returns "done".
            try
            {
                _dBContext.ProcedureName = "SaveAllCenterData";

                // Create Parameters
                _dBContext.CreateParameters();

                //Add Parameters
                _dBContext.AddParameters("SQuidCenterID", CenterID);
                _dBContext.AddParameters("SQlngJourID", JourID);
                _dBContext.AddParameters("SQintLineNum", LineNum);
                _dBContext.AddParameters("SQdecAmount", Amount);
                _dBContext.AddParameters("SQdecDebits", Debits);
                _dBContext.AddParameters("SQdecCredits", Credits);
                _dBContext.AddParameters("SQstrComment", Comment);
                // IsTag is sent under the name SQJournal, not a tag name; WriteCenterEntries
                // passes 1 here.
                _dBContext.AddParameters("SQJournal", IsTag);

                // The procedure call comes first and Save second, the same pairing every write
                // method in this class keeps.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For reading OP data from XML
        /// </summary>
        /// <param name="XMLData"></param>
        /// <param name="DocID"></param>
        /// <returns></returns>
        public DataSet ReadOpXmlData(string XMLData, string DocID)
        {
            // Sends an XML document and a job id to ReadOP_XML and returns the procedure's result
            // tables as a DataSet.
            try
            {
                // SP name
                _dBContext.ProcedureName = "ReadOP_XML";

                // Create Parameters
                _dBContext.CreateParameters();

                // Builds the XML parameter by hand: input direction, nullable, no size, precision
                // or scale, and a SqlXml value read from XMLData as a whole document. The reader's
                // XmlResolver is set to null so no external resources are fetched while reading.
                // Malformed XML ends in an exception, which the catch rethrows.
                _dBContext.Parameters.Add(new SqlParameter("MyXML", SqlDbType.Xml, 0, ParameterDirection.Input,
                    true, 0, 0, null, DataRowVersion.Current, new SqlXml(new XmlTextReader(XMLData, XmlNodeType.Document, null) { XmlResolver = null })));
                // The job id is added after the XML parameter through the normal AddParameters
                // path.
                _dBContext.AddParameters("SQJBDocID", DocID);

                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For reading DO data from XML
        /// </summary>
        /// <param name="XMLData"></param>
        /// <param name="DocID"></param>
        /// <param name="WCCode"></param>
        /// <returns></returns>
        public DataSet ReadDOXmlData(string XMLData, string DocID, string WCCode)
        {
            // Same pattern as ReadOpXmlData for the ReadDO_XML procedure, with an extra work
            // centre argument.
            try
            {
                // SP name
                _dBContext.ProcedureName = "ReadDO_XML";

                // Create Parameters
                _dBContext.CreateParameters();

                // The XML parameter is built the same way as in ReadOpXmlData, with a null
                // resolver on the reader.
                _dBContext.Parameters.Add(new SqlParameter("MyXML", SqlDbType.Xml, 0, ParameterDirection.Input, true, 0, 0, null,
                                                    DataRowVersion.Current, new SqlXml(new XmlTextReader(XMLData, XmlNodeType.Document, null) { XmlResolver = null })));
                _dBContext.AddParameters("SQJBDocID", DocID);
                // A null work centre becomes DBNull.Value; DocID has no such mapping.
                _dBContext.AddParameters("SQWCCode", WCCode == null ? (object)DBNull.Value : WCCode);

                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting inventory location binEntity from database
        /// </summary>
        /// <param name="PartNum">PartNum</param>
        /// <param name="LocName">LocName</param>
        /// <param name="IsTag">IsTag</param>
        /// <returns></returns>
        public IEnumerable<InvLocationBinEntity> GetInvLocBinData(string PartNum, string LocName, int IsTag)
        {
            // Loads bin rows of a part at a location; IsTag is sent as an int under the name
            // IsTag.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvLocBinData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrLocName", LocName);
                _dBContext.AddParameters("IsTag", IsTag);

                // An empty result is an empty list.
                return _dBContext.ExecWithStoreProcedure<InvLocationBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting workCenterCode based on DocNumber from database
        /// </summary>
        /// <param name="DocID"></param>
        /// <returns></returns>
        public IEnumerable<ManufactureWorkCentreEntity> GetWorkCenterCodeByDocNumber(string DocID)
        {
            // Returns the work centre rows stored for a document as ManufactureWorkCentreEntity,
            // the same type GetManWorkCentres returns, so the two can feed the same combo box.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetWorkCenterCodeByDocNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", DocID);

                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting number of users by locName from database
        /// </summary>
        /// <param name="LocName">LocName</param>
        /// <param name="BinCode"></param>
        /// <returns></returns>
        public int GetNumberOfUsersByLocName(string LocName, string BinCode)
        {
            // Returns an int count for a location and bin code pair through ExecuteWithStoreProc.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetNumberOfUsersByLocName";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQLocName", LocName);
                // The bin code is sent as SQBinLocCode, the same name the other bin lookups here
                // use.
                _dBContext.AddParameters("SQBinLocCode", BinCode);

                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting number of users by userId frpm database
        /// </summary>
        /// <param name="LocName">LocName</param>
        /// <param name="BinCode">BinCode</param>
        /// <param name="UserID">UserID</param>
        /// <returns></returns>
        public int GetNumberOfUsersByUserID(string LocName, string BinCode, string UserID)
        {
            // Like GetNumberOfUsersByLocName but with a user id added, so the count is for that
            // one user at the location and bin.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetNumberOfUsersByUserID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQBinLocCode", BinCode);
                _dBContext.AddParameters("SQUserID", UserID);

                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting invExtBin data from database based on locName
        /// </summary>
        /// <param name="LocName">LocName</param>
        /// <param name="BinCode">BinCode</param>
        /// <returns></returns>
        public IEnumerable<InvExtBinEntity> GetInvExtBinPartNumberByLocName(string LocName, string BinCode)
        {
            // Loads the bin part rows of a location and bin code as InvExtBinEntity, the type
            // ProcessWIP takes as its bin list matched to inventory rows by RowId.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvExtBinPartNumberByLocName";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQBinLocCode", BinCode);

                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }     

        /// <summary>
        /// For getting inventory data from database based on partNumber
        /// </summary>
        /// <param name="PartNum">PartNum</param>
        /// <returns></returns>
        public IEnumerable<InventoryWIPEntity> GetInvDataByPartNumber(string PartNum)
        {
            // Loads inventory data for a part; the part number is sent under the name SQstritem.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvDataByPartNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstritem", PartNum);

                return _dBContext.ExecWithStoreProcedure<InventoryWIPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }         

        /// <summary>
        /// For getting incompatible storage subCategory data from database based on category
        /// </summary>
        /// <param name="PCat">PCat</param>
        /// <param name="SubCat">SubCat</param>
        /// <param name="InComPCat">InComPCat</param>
        /// <param name="InComSubCat">InComSubCat</param>
        /// <returns></returns>
        public IEnumerable<IncompatibleStorageSubCatEntity> GetIncompatibleStorageSubCatData(String PCat, String SubCat, String InComPCat,
       String InComSubCat)
        {
            // Loads incompatible storage rows for a parent and sub category pair against another
            // parent and sub category pair.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetIncompatibleStorageSubCatData";

                // Create Parameters
                _dBContext.CreateParameters();

                // All four category values are sent as given, with no null mapping, under names
                // without the SQ prefix.
                _dBContext.AddParameters("strParentCategory", PCat);
                _dBContext.AddParameters("strSubCategory", SubCat);
                _dBContext.AddParameters("strIncompatibleParentCategory", InComPCat);
                _dBContext.AddParameters("strIncompatibleSubCategory", InComSubCat);

                return _dBContext.ExecWithStoreProcedure<IncompatibleStorageSubCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of serial types data from database based on partnumber,barCode
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <param name="barCode">barCode</param>
        /// <returns></returns>
        public InvSerialTypeEntity GetInvSerialTypesDataByBarCode(string partNum, string barCode)
        {
            // Loads serial type settings for a part and bar code pair, or null when no row
            // matches.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvSerialTypesDataByBarCode";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQPart", partNum);
                _dBContext.AddParameters("SQBarCode", barCode);

                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault(); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting logged userdata which is saved in the DB 
        /// </summary>
        /// <param name="DocID">DocID</param>
        /// <returns></returns>
        public ManJobEntity GetLoggedUserData(string DocID)
        {
            // Loads the user data stored against a document as a single ManJobEntity, or null when
            // nothing is stored.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetLoggedUserData";

                // CreateParameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQDocID", DocID);

                return _dBContext.ExecWithStoreProcedure<ManJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault(); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Method to get count of existing records based on filename
        /// </summary>
        /// <param name="FileName">FileName</param>
        /// <returns></returns>
        public int GetNumberOfFileByFileName(string FileName)
        {
            // Returns an int count of records with the given file name through
            // ExecuteWithStoreProc.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetNumberOfFileByFileName";

                // CreateParameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQFileName", FileName);

                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of  Company from database
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CompanyEntity> GetCompanyData()
        {
            // Loads company rows; the procedure takes no parameters.
            try
            {
                _dBContext.ProcedureName = "GetCompanyData";

                //Create Paramaters
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<CompanyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For generating nextDocument number
        /// </summary>
        /// <param name="NextWIPNumber">NextWIPNumber</param>
        /// <param name="AddIncrement">AddIncrement</param>
        /// <param name="JBNumber">JBNumber</param>
        /// <returns></returns>
        public string GetNextWIPDocNumber(long NextWIPNumber, long AddIncrement = 0, string JBNumber = "")
        {
            // Builds a WIP document number in memory without touching the database. The increment
            // is added first, then the number is left-padded with zeros to nine digits, an
            // optional job number is placed before the zeros, and "WIP-" leads. ProcessWIP calls
            // it with increment 1 and no job number to produce the next candidate after a
            // duplicate key.
            try
            {
                NextWIPNumber += AddIncrement;
                string Res = "";

                // The padding length is 9 minus the digit count. Example: 42 has two digits, so
                // seven zeros are added. A value with nine or more digits gives zero or a negative
                // count, the loop does not run, and the number is used with no padding.
                int iLen = 9 - NextWIPNumber.ToString().Length;
                for (int cnt = 0; cnt < iLen; cnt++)
                {
                    Res += "0";
                }
                // A job number goes before the zeros with its own hyphen. Example: NextWIPNumber
                // 41, AddIncrement 1 and JBNumber "J12" give "WIP-J12-000000042".
                if (!string.IsNullOrEmpty(JBNumber) && JBNumber.Length > 0)
                {
                    Res = JBNumber + "-" + Res;
                }
                // Without a job number the result is "WIP-" plus the padded number, e.g. 41 with
                // increment 1 gives "WIP-000000042".
                return "WIP" + "-" + Res + NextWIPNumber.ToString();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of next documentnumber from database
        /// </summary>
        /// <param name="AddIncrement">AddIncrement</param>
        /// <param name="JBNumber">JBNumber</param>
        /// <returns></returns>
        public string GetNextDocNumber(long AddIncrement = 0, string JBNumber = "")
        {
            // Reads the current document counter from GetNextDocNumber, adds the increment, and
            // formats it like GetNextWIPDocNumber but with the prefix "WP".
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetNextDocNumber";

                //Create Paramaters
                _dBContext.CreateParameters();

                // FirstOrDefault gives 0 when the procedure returns no row, so an empty counter
                // table with increment 0 yields "WP-000000000".
                long NextDocNumber = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                NextDocNumber += AddIncrement;

                string Res = "";

                // Same zero padding to nine digits; example: counter 7 with increment 1 gives 8
                // and eight zeros of padding.
                int iLen = 9 - NextDocNumber.ToString().Length;
                for (int cnt = 0; cnt < iLen; cnt++)
                {
                    Res += "0";
                }
                if (!string.IsNullOrEmpty(JBNumber) && JBNumber.Length > 0)
                {
                    Res = JBNumber + "-" + Res;
                }
                // Example: counter 7, increment 0, JBNumber "J12" gives "WP-J12-000000007".
                return "WP" + "-" + Res + NextDocNumber.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of lastID from database
        /// </summary>
        /// <returns></returns>
        public long GetLasID()
        {
            // Returns the long value from GetLasID, or 0 when the procedure returns no row.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetLasID";

                //Create Paramaters
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of invExtInventory from database
        /// </summary>
        /// <param name="partNum">partNum</param>
        /// <param name="locName">locName</param>
        /// <param name="barCode">barCode</param>
        /// <returns></returns>
        public IEnumerable<InvEntity> GetInvExtData(string partNum, string locName, string barCode)
        {
            // Loads inventory extension rows for a part at a location and bar code. ProcessWIP
            // passes the part number as both partNum and barCode and reads OnHand, Value,
            // LastPPUnit and BuyToStock from each row to price returned stock.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvExtData";

                // Create Parameters
                _dBContext.CreateParameters();

                // The bar code is added before the location, in a different order from the
                // method's parameters; the values are matched by name.
                _dBContext.AddParameters("SQPartNum", partNum);
                _dBContext.AddParameters("SQBarCode", barCode);
                _dBContext.AddParameters("SQLocName", locName);

                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of LabourData from database based on labCode
        /// </summary>
        /// <param name="LabCode">LabCode</param>
        /// <returns></returns>
        public LabourEntity GetLabourDataByLabCode(string LabCode)
        {
            // Looks up labour data for a code through the GetLabourDataByLabCode procedure.
            // SetupGLJournalEntry uses it for returned labour rows and reads GLNumber and Dept
            // from the result.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetLabourDataByLabCode";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQLabCode", LabCode);

                // An unknown code gives null.
                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of MachDatafrom database
        /// </summary>
        /// <param name="MachCode">MachCode</param>
        /// <returns></returns>
        public ManufactureMachineryEntity GetMachDataByMachCode(string MachCode)
        {
            // Looks up machinery data for a code through the GetMachDataByMachCode procedure;
            // SetupGLJournalEntry uses it for returned machinery rows.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetMachDataByMachCode";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQMachCode", MachCode);

                // An unknown code gives null.
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault(); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting informations of FetchInvSerialExtData from database based on partnumber,serialnumber
        /// </summary>
        /// <param name="PartNum"></param>
        /// <param name="SerialNum">SerialNum</param>
        /// <returns></returns>
        public IEnumerable<InvSerialExtEntity> FetchInvSerialExtData(string PartNum, string SerialNum)
        {
            // Loads the serial extension rows of a part and serial number. ProcessWIP compares
            // each row's Status and LocationName before it allows a serial adjustment.
            try
            {
                // SP name
                _dBContext.ProcedureName = "FetchInvSerialExtData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNum);

                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving data into database
        /// </summary>
        /// <param name="DocId">DocId</param>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <param name="SysDate">SysDate</param>
        /// <param name="JourDate">JourDate</param>
        /// <param name="UserName">UserName</param>
        /// <param name="Type">Type</param>
        /// <param name="JourId">JourId</param>
        /// <param name="FileName">FileName</param>
        /// <returns></returns>
        public string SaveManWIPData(String DocId, String JobId, String WCCode, DateTime SysDate, DateTime JourDate, String UserName, int Type, Int64 JourId, String FileName)
        {
            // Saves the WIP document header linking the document, job, work centre, system and
            // journal dates, user, type, journal id and optional file name. ProcessWIP calls it
            // after the journals are committed and catches a duplicate-key SqlException from it.
            try
            {

                // SP name
                _dBContext.ProcedureName = "SaveManWIPData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrWIPDocID", DocId);
                _dBContext.AddParameters("SQstrJBDocID", JobId);
                _dBContext.AddParameters("SQstrWCCode", WCCode);
                _dBContext.AddParameters("SQdteSystemDate", SysDate);
                _dBContext.AddParameters("SQdteJournalDate", JourDate);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQlngJourID", JourId);
                // A null file name is sent as DBNull.Value; an empty string would be sent as an
                // empty string.
                _dBContext.AddParameters("SQstrFileName", FileName != null ? FileName : (object)DBNull.Value);

                // Execute first, then _dBContext.Save, then "done"; any failure throws before the
                // string is returned.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving data into database for newly added rows in inventory items
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <param name="LineNum">LineNum</param>
        /// <param name="PartNum">PartNum</param>
        /// <param name="Location">Location</param>
        /// <param name="Qty">Qty</param>
        /// <param name="ManQty">ManQty</param>
        /// <param name="PPUnit">PPUnit</param>
        /// <param name="ManAmount">ManAmount</param>
        /// <param name="BomNum">BomNum</param>
        /// <param name="Desc">Desc</param>
        /// <returns></returns>
        public String SaveNewInventoryData(String JobId, String WCCode, int LineNum, String PartNum, String Location, decimal Qty, decimal ManQty, decimal PPUnit, decimal ManAmount, String BomNum, String Desc)
        {
            // Adds a new inventory line to a job. ProcessWIP calls it for rows not yet on the job,
            // with zero quantities and amounts and the unit price it worked out from
            // GetInvExtData.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveNewInventoryData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrJBDocID", JobId);
                _dBContext.AddParameters("SQstrWCCode", WCCode);
                _dBContext.AddParameters("SQintLineNo", LineNum);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrLocation", Location);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQdecManQty", ManQty);
                _dBContext.AddParameters("SQdecPPUnit", PPUnit);
                _dBContext.AddParameters("SQdecManAmount", ManAmount);
                // A null BOM number becomes DBNull.Value; the other strings, including Desc, are
                // passed as given.
                _dBContext.AddParameters("SQstrBOMNumber", BomNum == null ? DBNull.Value : (object)BomNum);
                _dBContext.AddParameters("SQstrDesc", Desc);

                // The procedure runs first, then Save, and "done" is returned.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving data into serialnumbertracking table
        /// </summary>
        /// <param name="DocId">DocId</param>
        /// <param name="LineNum">LineNum</param>
        /// <param name="PartNum">PartNum</param>
        /// <param name="Location">Location</param>
        /// <param name="Qty">Qty</param>
        /// <param name="SerialNo">SerialNo</param>
        /// <param name="UserName">UserName</param>
        /// <param name="UpdatedDate">UpdatedDate</param>
        /// <param name="Type">Type</param>
        /// <param name="Status">Status</param>
        /// <param name="IsExpDate">IsExpDate</param>
        /// <param name="ExpDate">ExpDate</param>
        /// <param name="BinId">BinId</param>
        /// <returns></returns>
        public String SaveSerialNumberTrackingData(String DocId, int LineNum, String PartNum, String Location, decimal Qty, String SerialNo,
           String UserName, DateTime UpdatedDate, int Type, int Status, Boolean IsExpDate, DateTime ExpDate, Int64 BinId)
        {
            // Writes one serial number tracking row for a document line with its part, location,
            // quantity, user, date, type, status, expiry and bin. ProcessWIP calls it once for
            // each serial or lot entry whose LastDoc is null.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveSerialNumberTrackingData";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQstrDocID", DocId);
                _dBContext.AddParameters("SQintLineNo", LineNum);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrLocation", Location);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNo);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.AddParameters("SQdteUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQintStatus", Status);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpDate);
                // ExpDate is sent whatever IsExpDate says; unlike AddOrEditInvLotExt there is no
                // DBNull substitution here.
                _dBContext.AddParameters("SQdteExpiryDate", ExpDate);
                _dBContext.AddParameters("SQlngBinId", BinId);

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving data into database for newly added rows in inventory items for components
        /// </summary>
        /// <param name="DocId">DocId</param>
        /// <param name="LineNum">LineNum</param>
        /// <param name="PartNum">PartNum</param>
        /// <param name="Location">Location</param>
        /// <param name="BomQty">BomQty</param>
        /// <param name="PostedQty">PostedQty</param>
        /// <param name="PostQty">PostQty</param>
        /// <param name="Amount">Amount</param>
        /// <param name="PostedAmount">PostedAmount</param>
        /// <param name="PostAmount">PostAmount</param> 
        /// <param name="BomNum">BomNum</param>
        /// <param name="Type">Type</param>
        /// <param name="ReturnQty">ReturnQty</param>
        /// <param name="Desc">Desc</param>
        /// <returns></returns>
        public String SaveManWIPCompInvData(String DocId, int LineNum, String PartNum, String Location,
            decimal BomQty, decimal PostedQty, decimal PostQty, decimal Amount, decimal PostedAmount, decimal PostAmount, String BomNum,
            int Type, decimal ReturnQty, String Desc)
        {
            // Saves one component inventory line of a WIP document with its BOM, posted and
            // to-post quantities and amounts, type, return quantity and description. ProcessWIP
            // sends Type 1 for a returned line and 0 for an issued line.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveManWIPCompInvData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrWIPDocID", DocId);
                _dBContext.AddParameters("SQintLineNo", LineNum);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrLocation", Location);
                _dBContext.AddParameters("SQdecBOMQty", BomQty);
                _dBContext.AddParameters("SQdecPostedQty", PostedQty);
                _dBContext.AddParameters("SQdecPostQty", PostQty);
                _dBContext.AddParameters("SQdecAmount", Amount);
                _dBContext.AddParameters("SQdecPostedAmount", PostedAmount);
                _dBContext.AddParameters("SQdecPostAmount", PostAmount);
                // A null BOM number is mapped to DBNull.Value; the other strings are passed as
                // given.
                _dBContext.AddParameters("SQstrBOMNumber", BomNum == null ? (object)DBNull.Value : BomNum);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQdecReturnQty", ReturnQty);
                _dBContext.AddParameters("SQstrDesc", Desc);
                // This row must exist before GetManWIPCompInvMaxId is called for the same document
                // and line, which is why ProcessWIP saves it first.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving data into database for newly added rows in Serialnumbers
        /// </summary>
        /// <param name="DocId"></param>
        /// <param name="WIPId"></param>
        /// <param name="LineNum"></param>
        /// <param name="SerialNum"></param>
        /// <param name="Qty"></param>
        /// <param name="Unit"></param> 
        /// <param name="IsExpDate"></param>
        /// <param name="ExpDate"></param>
        /// <param name="SerLotType"></param>
        /// <param name="BinId"></param>
        /// <returns></returns>
        public String SaveManWIPCompInvSerialData(String DocId, Int64 WIPId, int LineNum, String SerialNum, decimal Qty, String Unit, Boolean IsExpDate, DateTime ExpDate, int SerLotType, Int64 BinId)
        {
            // Saves one serial or lot entry under a component inventory line. WIPId is the id
            // ProcessWIP reads back with GetManWIPCompInvMaxId right after saving that line.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveManWIPCompInvSerialData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQDocID", DocId);
                _dBContext.AddParameters("SQlngWIPID", WIPId);
                _dBContext.AddParameters("SQintLineNo", LineNum);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNum);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrUnit", Unit);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpDate);
                _dBContext.AddParameters("SQdteExpiryDate", ExpDate);
                // SerLotType is passed through as given; ProcessWIP uses the same value to choose
                // between the lot and serial extension updates.
                _dBContext.AddParameters("SQintSerialLotType", SerLotType);
                _dBContext.AddParameters("SQlngBinId", BinId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For add or update data in invLotExt table
        /// </summary>
        /// <param name="Qty">Qty</param>
        /// <param name="UpdatedDate">UpdatedDate</param>
        /// <param name="IsExpDate">IsExpDate</param>
        /// <param name="ExpDate">ExpDate</param>
        /// <param name="PartNum">PartNum</param>
        /// <param name="LotNumber">LotNumber</param>
        /// <param name="LocName">LocName</param>
        /// <param name="BinId">BinId</param>
        /// <param name="IsTag">IsTag</param>
        /// <returns></returns>
        public String AddOrEditInvLotExt(decimal Qty, DateTime UpdatedDate, Boolean IsExpDate, DateTime ExpDate, String PartNum, String LotNumber, String LocName, Int64 BinId, Int32 IsTag)
        {
            // Adds or updates a lot extension row for a part, lot, location and bin. ProcessWIP
            // sends IsTag 1 when GetCountOfLotNumber already found the lot and 0 when it did not.
            try
            {
                // SP name
                _dBContext.ProcedureName = "AddOrEditInvLotExt";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpDate);
                // The expiry date is sent only when IsExpDate is true, cut to midnight by
                // formatting it as "yyyy-MM-dd 00:00:00" and parsing it back; a value at 14:30
                // becomes 00:00 of the same day. With IsExpDate false, DBNull.Value is sent
                // instead.
                _dBContext.AddParameters("SQdteExpiryDate", IsExpDate ? (object)Convert.ToDateTime(ExpDate.ToString("yyyy-MM-dd 00:00:00")) : DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                // IsTag is sent under its own name with no SQ prefix.
                _dBContext.AddParameters("IsTag", IsTag);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For add or update data in invSerialExt table
        /// </summary>
        /// <param name="Qty">Qty</param>
        /// <param name="UpdatedDate">UpdatedDate</param>
        /// <param name="PartNum">PartNum</param>
        /// <param name="SerNum">SerNum</param>
        /// <param name="LocName">LocName</param>
        /// <param name="BinId">BinId</param>
        /// <param name="Status">Status</param>
        /// <param name="DocId">DocId</param>
        /// <param name="IsDimenstionExist">IsDimenstionExist</param>
        /// <param name="Dimensions">Dimensions</param>
        /// <param name="IsTag">IsTag</param>
        /// <returns></returns>
        public String AddOrEditInvSerialExt(decimal Qty, DateTime UpdatedDate, String PartNum, String SerNum, String LocName,
             Int64 BinId, int Status, String DocId, Boolean IsDimenstionExist, String Dimensions, int IsTag)
        {
            // Adds or updates a serial extension row for a part and serial number. ProcessWIP
            // passes its type value as Status and IsTag 1 when GetCountOfSerialNumber already
            // found the serial.
            try
            {
                // SP name
                _dBContext.ProcedureName = "AddOrEditInvSerialExt";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);

                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.AddParameters("SQStatus", Status);
                _dBContext.AddParameters("SQDocID", DocId);
                _dBContext.AddParameters("SQSerialNumber", SerNum);
                _dBContext.AddParameters("SQDimensionExist", IsDimenstionExist);
                // Dimensions is sent as given; ProcessWIP passes an empty string, not null, when
                // the entry has no dimension.
                _dBContext.AddParameters("SQDimension", Dimensions);
                _dBContext.AddParameters("IsTag", IsTag);

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving InvBinEntity into database
        /// </summary>
        /// <param name="invDocDTBin">invDocDTBin</param>
        /// <returns></returns>

        public String SaveManWIPCompInvBin(InvDocDTBinEntity invDocDTBin)
        {
            // Saves one bin quantity row for a component inventory line through
            // prManWIPCompInvBin_Save. ProcessWIP builds the entity with DocId, LineNo, BinId and
            // Qty and does not set Id, so the entity's own value of Id is sent.
            try
            {
                // SP name
                _dBContext.ProcedureName = "prManWIPCompInvBin_Save";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQlngId", invDocDTBin.Id);
                // This parameter is named strWIPDocID without the SQ prefix the other parameters
                // carry, so the name has to match the procedure as written.
                _dBContext.AddParameters("strWIPDocID", invDocDTBin.DocId);
                _dBContext.AddParameters("SQintLineNo", invDocDTBin.LineNo);
                _dBContext.AddParameters("SQlngBinId", invDocDTBin.BinId);
                _dBContext.AddParameters("SQdecQty", invDocDTBin.Qty);
                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();

                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// For getting Next Line number from database
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <returns></returns>
        public int GetNextLineNumber(string JobId)
        {
            // Returns the next inventory line number for a job. ProcessWIP stores it in the row's
            // LineNumber before saving a new inventory line and its component line.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetNextLineNumber";

                // Create Paramaters
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrJBDocID", JobId);

                // The int comes straight from ExecuteWithStoreProc rather than from reading rows.
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// For setting up the GL journal entries of the WIP posting
        /// </summary>
        /// <param name="salesHelper"></param>
        /// <param name="invEntry"></param>
        /// <param name="inventoryEntities"></param>
        /// <param name="labourEntities"></param>
        /// <param name="machineryEntities"></param>
        /// <param name="recoveryCostEntities"></param>
        /// <returns></returns>
        public long SetupGLJournalEntry(SalesHelperEntity salesHelper, InvEntry invEntry,
         ObservableCollection<InventoryWIPEntity> inventoryEntities, ObservableCollection<LabourEntity> labourEntities,
         ObservableCollection<ManufactureMachineryEntity> machineryEntities, ObservableCollection<AccountPickerDisplayEntity> recoveryCostEntities,
           GLEntryHelperEntity gLEntryHelper
       )
        {
            // ret is replaced only after uCommit returns; any exception is rethrown, so the
            // starting 0 is never handed back from a failure.
            var ret = 0L;
            try
            {
                // One GLEntry is built for the whole posting, dated and keyed from the
                // SalesHelperEntity, marked as an inventory adjustment with the comment "Work In
                // Progress" and sourced to the document number. CustVendGenInvID comes from
                // invEntry.GetLastInvTrackId; ProcessWIP calls invEntry.CommitJournal before this
                // method, so the id is read after that commit.
                GLEntry gl = new GLEntry(salesHelper.JournalDate, salesHelper.CustomerCurrencyCode, 1, false, salesHelper.UserName)
                {
                    CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices,
                    BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                    BankReconType = GLEntry.BankReconTransModuleTypes.Inventory,
                    CustVendGenInvID = invEntry.GetLastInvTrackId().ToString(),
                    EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments,
                    PayType = GLEntry.JournalEntryPayType.Unclassifed,
                    Comment = "Work In Progress",
                    Source = salesHelper.DocumentNumber,
                };

                // totalAsset accumulates the signed amounts posted for inventory, labour,
                // machinery and recovery lines; at the end one WorkInProgress line is added from
                // it so the journal also carries the WIP side.
                decimal totalAsset;
                totalAsset = 0;

                // Each InvEntry entry holds the accounts and amounts for one inventory line.
                // ProcessWIP passes its 1-based row counter to invEntry.Add, so an entry's LineNo
                // minus 1 is the index of the same row in inventoryEntities.
                for (int cntr = 0; cntr < invEntry.EntriesCount; cntr++)
                {
                    // A returned line posts up to four lines from the entry, revenue, expense,
                    // variance and asset, each with the entry's own amount and credit flag and the
                    // document number as reference.
                    if (invEntry.Entries(cntr).ReturnStock)
                    {
                        gl.AddEntry(invEntry.Entries(cntr).RevenueAccount,
                            invEntry.Entries(cntr).AmountRevenue,
                            invEntry.Entries(cntr).AmountRevenueIsCredit,
                            salesHelper.DocumentNumber);


                        gl.AddEntry(invEntry.Entries(cntr).ExpenseAccount,
                            invEntry.Entries(cntr).AmountExp,
                            invEntry.Entries(cntr).AmountExpIsCredit,
                             salesHelper.DocumentNumber);


                        gl.AddEntry(invEntry.Entries(cntr).VarianceAccount,
                            invEntry.Entries(cntr).AmountVariance,
                            invEntry.Entries(cntr).AmountVarianceIsCredit,
                            salesHelper.DocumentNumber);

                        // When PL_NonIntegratedStock is set no asset line is written for a return,
                        // but totalAsset below still takes in the negated asset amount.
                        if (!SystemVariables.PL_NonIntegratedStock)
                        {
                            gl.AddEntry(invEntry.Entries(cntr).AssetAccount,
                                invEntry.Entries(cntr).AmountAsset,
                                invEntry.Entries(cntr).AmountAssetIsCredit,
                                 salesHelper.DocumentNumber);
                        }

                        // A return adds the negated asset amount; example: AmountAsset -37.50
                        // raises totalAsset by 37.50, and 37.50 is written to the row's
                        // ToPostAmount and PostAmount.
                        totalAsset += invEntry.Entries(cntr).AmountAsset * -1;

                        // These two writes change the caller's rows; ProcessWIP later sends
                        // ToPostAmount as the posted amount in SaveManWIPCompInvData.
                        inventoryEntities[invEntry.Entries(cntr).LineNo - 1].ToPostAmount = invEntry.Entries(cntr).AmountAsset * -1;
                        inventoryEntities[invEntry.Entries(cntr).LineNo - 1].PostAmount = invEntry.Entries(cntr).AmountAsset * -1;
                    }
                    else
                    {

                        // An issued line posts only its asset line and adds AmountAsset unchanged
                        // to totalAsset.
                        gl.AddEntry(invEntry.Entries(cntr).AssetAccount, invEntry.Entries(cntr).AmountAsset,
                                    invEntry.Entries(cntr).AmountAssetIsCredit, salesHelper.DocumentNumber);
                        totalAsset += invEntry.Entries(cntr).AmountAsset;

                        // The same AmountAsset is copied to both PostAmount and ToPostAmount of
                        // the matching row.
                        inventoryEntities[invEntry.Entries(cntr).LineNo - 1].PostAmount = invEntry.Entries(cntr).AmountAsset;
                        inventoryEntities[invEntry.Entries(cntr).LineNo - 1].ToPostAmount = invEntry.Entries(cntr).AmountAsset;
                    }

                }

                // A labour row posts only when all three Post hour fields are positive, otherwise
                // only when all three Return hour fields are positive. Example: 2 variable hours
                // with 0 setup hours matches neither branch and adds nothing to the journal or
                // totalAsset.
                foreach (var labour in labourEntities)
                {
                    if (labour.PostVariableHours > 0 && labour.PostSetupHours > 0 && labour.PostBreakdownHours > 0)
                    {
                        string glNumber = "";
                        int? dept = 0;
                        // Posted labour takes its GL number and department from GetManLabData,
                        // which reads tblManLabour directly; a null Dept leaves dept at 0.
                        var labGlValues = GetManLabData(labour.LabourCode);
                        glNumber = labGlValues.GLNumber;
                        if (labGlValues.Dept != null)
                            dept = labGlValues.Dept;
                        totalAsset += labour.PostAmount;
                        // The post amount goes in with the flag true and the labour department;
                        // GetValueOrDefault turns a missing department into 0.
                        gl.AddEntry(glNumber, labour.PostAmount, true, salesHelper.DocumentNumber, department: dept.GetValueOrDefault());

                    }
                    else if (labour.ReturnVariableHours > 0 && labour.ReturnSetupHours > 0 && labour.ReturnBreakdownHours > 0)
                    {
                        string glNumber = "";
                        int? dept = 0;
                        // Returned labour takes its GL data from the GetLabourDataByLabCode
                        // procedure instead of the table query used for posted labour.
                        var labGlValues = GetLabourDataByLabCode(labour.LabourCode);
                        glNumber = labGlValues.GLNumber;
                        if (labGlValues.Dept != null)
                            dept = labGlValues.Dept;
                        // totalAsset adds labour.PostAmount here just as in the post branch, while
                        // the journal line below carries the negated amount with the flag false.
                        totalAsset += labour.PostAmount;
                        gl.AddEntry(glNumber, labour.PostAmount * -1, false, salesHelper.DocumentNumber, department: dept.GetValueOrDefault());

                    }
                }

                // Machinery follows the labour rules: all three Post hour fields positive,
                // otherwise all three Return hour fields positive.
                foreach (var machinery in machineryEntities)
                {
                    if (machinery.PostVariableHours > 0 && machinery.PostSetupHours > 0 && machinery.PostBreakdownHours > 0)
                    {
                        string glNumber = "";
                        int? dept = 0;

                        // Posted machinery takes its GL data from GetManMachData, which reads
                        // tblManMachinery directly.
                        var macGlValues = GetManMachData(machinery.MachCode);

                        glNumber = macGlValues.GLNumber;

                        if (macGlValues.Dept != null)
                            dept = macGlValues.Dept;

                        totalAsset += machinery.PostAmount;

                        // The post amount goes in with the flag true and the machine's department,
                        // 0 when none is set.
                        gl.AddEntry(glNumber, machinery.PostAmount, true, salesHelper.DocumentNumber, department: dept.GetValueOrDefault());
                    }
                    else if (machinery.ReturnVariableHours > 0 && machinery.ReturnSetupHours > 0 && machinery.ReturnBreakdownHours > 0)
                    {
                        string glNumber = "";
                        int? dept = 0;

                        // Returned machinery takes its GL data from the GetMachDataByMachCode
                        // procedure.
                        var macGlValues = GetMachDataByMachCode(machinery.MachCode);

                        glNumber = macGlValues.GLNumber;

                        if (macGlValues.Dept != null)
                            dept = macGlValues.Dept;

                        totalAsset += machinery.PostAmount;

                        // The journal line carries the negated PostAmount with the flag false;
                        // totalAsset above adds PostAmount unchanged.
                        gl.AddEntry(glNumber, machinery.PostAmount * -1, false, salesHelper.DocumentNumber, department: dept.GetValueOrDefault());
                    }
                }

                // A recovery cost row posts when PostAmount is positive; otherwise a positive
                // ReturnAmount makes it post its ToPostAmount negated. Rows with neither are
                // skipped.
                foreach (var dr in recoveryCostEntities)
                {
                    if (dr.PostAmount > 0)
                    {
                        totalAsset += dr.PostAmount;
                        // The combined GLNumber is passed through GetAccountNumber for the account
                        // and GetDepartmentNumber for the department.
                        gl.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(dr.GLNumber),
                                                                    dr.PostAmount, true, salesHelper.DocumentNumber,
                                                                    department: NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(dr.GLNumber));
                    }
                    else if (dr.ReturnAmount > 0)
                    {
                        // On a return totalAsset adds ToPostAmount, not ReturnAmount, and the
                        // journal line below carries ToPostAmount negated with the flag false.
                        totalAsset += dr.ToPostAmount;

                        gl.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(dr.GLNumber),
                                                                    dr.ToPostAmount * -1,
                                                                   false, salesHelper.DocumentNumber,
                                                                    department: NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(dr.GLNumber));
                    }
                }

                // The WIP line balances the sum. Example: totalAsset -250 posts 250 to
                // WorkInProgress with the flag true, totalAsset 80 posts 80 with the flag false,
                // and 0 adds no WIP line.
                if (totalAsset != 0)
                {
                    if (totalAsset < 0)
                        gl.AddEntry(gl.LinkedAccounts.WorkInProgress, totalAsset * -1, true, salesHelper.DocumentNumber);
                    else
                        gl.AddEntry(gl.LinkedAccounts.WorkInProgress, totalAsset, false,
                                    salesHelper.DocumentNumber);
                }

                // uCommit receives the caller's GLEntryHelperEntity, the same object ProcessWIP
                // later reads NextWIPNumber from.
                gl.uCommit(gLEntryHelper);

                // The committed journal number becomes the result; ProcessWIP uses it for the
                // inventory tracking commit, the centre entries and the WIP header.
                ret = gl.RETURNTransJournalNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// For getting MaxId value from the database
        /// </summary>
        /// <param name="DocId"></param>
        /// <param name="LineNum"></param>
        /// <returns></returns>
        public Int64 GetManWIPCompInvMaxId(String DocId, int LineNum)
        {
            // Returns the highest id stored for a WIP document line, or 0 when the procedure
            // returns no row. ProcessWIP calls it right after SaveManWIPCompInvData so the new row
            // is included.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetManWIPCompInvMaxId";

                // Create Parameters
                _dBContext.CreateParameters();

                // Add the Parameters
                _dBContext.AddParameters("SQstrWIPDocID", DocId);
                _dBContext.AddParameters("SQintLineNo", LineNum);

                // The id is read as Int64 from the first row.
                return _dBContext.ExecWithStoreProcedure<Int64>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting count lot number from database
        /// </summary>
        /// <param name="PartNum"></param>
        /// <param name="LotNo"></param>
        /// <param name="LocName"></param>
        /// <param name="BinId"></param>
        /// <returns></returns>
        public int GetCountOfLotNumber(String PartNum, String LotNo, String LocName, Int64 BinId)
        {
            // Returns how many lot rows exist for a part, lot, location and bin; ProcessWIP treats
            // a positive count as "update existing" and sends IsTag 1.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetCountOfLotNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea 
                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQLotNumber", LotNo);
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQlngBinId", BinId);

                // No row gives 0 via FirstOrDefault.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting count serial number from database
        /// </summary>
        /// <param name="PartNum">PartNum</param>
        /// <param name="SerNum">SerNum</param>
        /// <returns></returns>
        public int GetCountOfSerialNumber(String PartNum, String SerNum)
        {
            // Returns how many serial rows exist for a part and serial number; ProcessWIP treats a
            // positive count the same way as for lots.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetCountOfSerialNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Assign dataContext as per workArea
                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQSerialNumber", SerNum);

                // No row gives 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting decimal value based on partnumber from database
        /// </summary>
        /// <param name="PartNo"></param>
        /// <param name="LotNo"></param>
        /// <param name="LocName"></param>
        /// <param name="BinId"></param>
        /// <returns></returns>
        public decimal GetInvLotExtQuantityByPartNum(String PartNo, String LotNo, String LocName, Int64 BinId)
        {
            // Returns the quantity held for a part, lot, location and bin. ProcessWIP calls it
            // after all row saves and aborts the posting when the result is negative.
            try
            {
                // SP name
                _dBContext.ProcedureName = "GetInvLotExtQuantityByPartNum";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQPartNumber", PartNo);
                _dBContext.AddParameters("SQLotNumber", LotNo);
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQlngBinId", BinId);

                // No row gives 0m, which passes ProcessWIP's negative check.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Next Line number from database
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <returns></returns>
        public int GetLabNextLineNumber(string JobId)
        {
            // Returns the next labour line number for a job; ProcessWIP calls it before saving a
            // new labour line.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetLabNextLineNumber";

                // Create Paramaters
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrJBDocID", JobId);

                // The int comes straight from ExecuteWithStoreProc.
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving new abour data into database
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <param name="LineNo">LineNo</param>
        /// <param name="LabCode">LabCode</param>
        /// <param name="VarHours">VarHours</param>
        /// <param name="VarRate">VarRate</param>
        /// <param name="SetHours">SetHours</param>
        /// <param name="SetRate">SetRate</param>
        /// <param name="BDHours">BDHours</param>
        /// <param name="BDRate">BDRate</param>
        /// <param name="ManAmount">ManAmount</param>
        /// <param name="ManVarHours">ManVarHours</param>
        /// <param name="BomNo">BomNo</param>
        /// <returns></returns>
        public String SaveNewLabourData(String JobId, String WCCode, int LineNo, String LabCode, decimal VarHours, decimal VarRate, decimal SetHours, decimal SetRate,
          decimal BDHours, decimal BDRate, decimal ManAmount, decimal ManVarHours, String BomNo)
        {
            // Adds a new labour line to a job with its hours, rates, amounts and BOM number.
            // ProcessWIP sends zero hours and amounts and copies only the three rates from the
            // screen row.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveNewLabourData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrJBDocID", JobId);
                // Both WCCode and BomNo are mapped null-to-DBNull.Value.
                _dBContext.AddParameters("SQstrWCCode", WCCode == null ? (object)DBNull.Value : WCCode);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQstrLabCode", LabCode);
                _dBContext.AddParameters("SQdecVariableHours", VarHours);
                _dBContext.AddParameters("SQdecVariableRate", VarRate);
                _dBContext.AddParameters("SQdecSetupHours", SetHours);
                _dBContext.AddParameters("SQdecSetupRate", SetRate);
                _dBContext.AddParameters("SQdecBreakdownHours", BDHours);
                _dBContext.AddParameters("SQdecBreakdownRate", BDRate);
                _dBContext.AddParameters("SQdecManAmount", ManAmount);
                _dBContext.AddParameters("SQdecManVariableHours", ManVarHours);
                _dBContext.AddParameters("SQstrBOMNumber", BomNo == null ? (object)DBNull.Value : BomNo);

                // This write uses ExecuteWithStoreProc and ignores its result, then calls Save and
                // returns "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving Labour data to database for newly added rows in inventory items for components
        /// </summary>
        /// <param name="DocId">DocId</param>
        /// <param name="LineNo">LineNo</param>
        /// <param name="LabCode">LabCode</param>
        /// <param name="VarHours">VarHours</param>
        /// <param name="VarRate">VarRate</param>
        /// <param name="SetHours">SetHours</param>
        /// <param name="SetRate">SetRate</param>
        /// <param name="BDHours">BDHours</param>
        /// <param name="BDRate">BDRate</param>
        /// <param name="Amount">Amount</param>
        /// <param name="IssuedVarHours">IssuedVarHours</param>
        /// <param name="IssuedSetHours">IssuedSetHours</param>
        /// <param name="IssuedBDHours">IssuedBDHours</param>
        /// <param name="PostedAmount">PostedAmount</param>
        /// <param name="PostAmount">PostAmount</param>
        /// <param name="IssueVarHours">IssueVarHours</param>
        /// <param name="IssueSetHours">IssueSetHours</param>
        /// <param name="IssueBDHours">IssueBDHours</param>
        /// <param name="BomNo">BomNo</param>
        /// <param name="Type">Type</param>
        /// <param name="ReturnVariableHours">ReturnVariableHours</param>
        /// <param name="ReturnSetupHours">ReturnSetupHours</param>
        /// <param name="ReturnBreakdownHours">ReturnBreakdownHours</param>
        /// <returns></returns>
        public String SaveManWIPCompLabData(String DocId, int LineNo, String LabCode, decimal VarHours, decimal VarRate, decimal SetHours, decimal SetRate,
          decimal BDHours, decimal BDRate, decimal Amount, decimal IssuedVarHours, decimal IssuedSetHours, decimal IssuedBDHours, decimal PostedAmount,
          decimal PostAmount, decimal IssueVarHours, decimal IssueSetHours, decimal IssueBDHours, String BomNo, int Type,
          decimal ReturnVariableHours, decimal ReturnSetupHours, decimal ReturnBreakdownHours)
        {
            // Saves one component labour line of a WIP document, including issued, posted and
            // returned hours and amounts, BOM number and type.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveManWIPCompLabData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrWIPDocID", DocId);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQstrLabCode", LabCode);
                _dBContext.AddParameters("SQdecVariableHours", VarHours);
                _dBContext.AddParameters("SQdecVariableRate", VarRate);
                _dBContext.AddParameters("SQdecSetupHours", SetHours);
                _dBContext.AddParameters("SQdecSetupRate", SetRate);
                _dBContext.AddParameters("SQdecBreakdownHours", BDHours);
                _dBContext.AddParameters("SQdecBreakdownRate", BDRate);
                _dBContext.AddParameters("SQdecAmount", Amount);
                // The three Issued hour arguments are sent as the SQdecPosted hour parameters.
                _dBContext.AddParameters("SQdecPostedVariableHours", IssuedVarHours);
                _dBContext.AddParameters("SQdecPostedSetupHours", IssuedSetHours);
                _dBContext.AddParameters("SQdecPostedBreakdownHours", IssuedBDHours);
                _dBContext.AddParameters("SQdecPostedAmount", PostedAmount);
                // The three Issue hour arguments are sent as the SQdecPost hour parameters;
                // ProcessWIP fills them from the row's PostVariableHours, PostSetupHours and
                // PostBreakdownHours.
                _dBContext.AddParameters("SQdecPostVariableHours", IssueVarHours);
                _dBContext.AddParameters("SQdecPostSetupHours", IssueSetHours);
                _dBContext.AddParameters("SQdecPostBreakdownHours", IssueBDHours);
                _dBContext.AddParameters("SQdecPostAmount", PostAmount);
                _dBContext.AddParameters("SQstrBOMNumber", BomNo == null ? (object)DBNull.Value : BomNo);
                // ProcessWIP sends 1 when any return hours are positive and 0 otherwise.
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQdecReturnVariableHours", ReturnVariableHours);
                _dBContext.AddParameters("SQdecReturnSetupHours", ReturnSetupHours);
                _dBContext.AddParameters("SQdecReturnBreakdownHours", ReturnBreakdownHours);

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting MachNextline number from database
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <returns></returns>
        public int GetMachNextLineNumber(string JobId)
        {
            // Returns the next machinery line number for a job, used by ProcessWIP for new
            // machinery rows.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetMachNextLineNumber";

                // Create Paramaters
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrJBDocID", JobId);

                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving new mach data into database
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <param name="LineNo">LineNo</param>
        /// <param name="MachCode">MachCode</param>
        /// <param name="VarHours">VarHours</param>
        /// <param name="VarRate">VarRate</param>
        /// <param name="SetHours">SetHours</param>
        /// <param name="SetRate">SetRate</param>
        /// <param name="BDHours">BDHours</param>
        /// <param name="BDRate">BDRate</param>
        /// <param name="ManAmount">ManAmount</param>
        /// <param name="ManVarHours">ManVarHours</param>
        /// <param name="BomNo">BomNo</param>
        /// <returns></returns>
        public String SaveNewMachData(String JobId, String WCCode, int LineNo, String MachCode, decimal VarHours, decimal VarRate, decimal SetHours,
         decimal SetRate, decimal BDHours, decimal BDRate, decimal ManAmount, decimal ManVarHours, String BomNo)
        {
            // Adds a new machinery line to a job; ProcessWIP sends zero hours and amounts with the
            // three rates from the screen row.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveNewMachData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrJBDocID", JobId);
                _dBContext.AddParameters("SQstrWCCode", WCCode == null ? (object)DBNull.Value : WCCode);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQstrMachCode", MachCode);
                _dBContext.AddParameters("SQdecVariableHours", VarHours);
                _dBContext.AddParameters("SQdecVariableRate", VarRate);
                _dBContext.AddParameters("SQdecSetupHours", SetHours);
                _dBContext.AddParameters("SQdecSetupRate", SetRate);
                _dBContext.AddParameters("SQdecBreakdownHours", BDHours);
                _dBContext.AddParameters("SQdecBreakdownRate", BDRate);
                _dBContext.AddParameters("SQdecManAmount", ManAmount);
                _dBContext.AddParameters("SQdecManVariableHours", ManVarHours);
                // Null BOM number becomes DBNull.Value, the same mapping as the other savers
                // written with the condition reversed.
                _dBContext.AddParameters("SQstrBOMNumber", BomNo != null ? (object)BomNo : System.DBNull.Value);

                // Execute through ExecuteWithStoreProc, Save, then "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving Mach data to database for newly added rows in inventory items for components
        /// </summary>
        /// <param name="DocId">DocId</param>
        /// <param name="LineNo">LineNo</param>
        /// <param name="MachCode">MachCode</param>
        /// <param name="VarHours">VarHours</param>
        /// <param name="VarRate">VarRate</param>
        /// <param name="SetHours">SetHours</param>
        /// <param name="SetRate">SetRate</param>
        /// <param name="BDHours">BDHours</param>
        /// <param name="BDRate">BDRate</param>
        /// <param name="Amount">Amount</param>
        /// <param name="IssuedVarHours">IssuedVarHours</param>
        /// <param name="IssuedSetHours">IssuedSetHours</param>
        /// <param name="IssuedBDHours">IssuedBDHours</param>
        /// <param name="PostedAmount">PostedAmount</param>
        /// <param name="PostAmount">PostAmount</param>
        /// <param name="IssueVarHours">IssueVarHours</param>
        /// <param name="IssueSetHours">IssueSetHours</param>
        /// <param name="IssueBDHours">IssueBDHours</param>
        /// <param name="BomNo">BomNo</param>
        /// <param name="Type">Type</param>
        /// <param name="ReturnVariableHours">ReturnVariableHours</param>
        /// <param name="ReturnSetupHours">ReturnSetupHours</param>
        /// <param name="ReturnBreakdownHours">ReturnBreakdownHours</param>
        /// <returns></returns>
        public String SaveManWIPCompMachData(String DocId, int LineNo, String MachCode, decimal VarHours, decimal VarRate, decimal SetHours, decimal SetRate,
           decimal BDHours, decimal BDRate, decimal Amount, decimal IssuedVarHours, decimal IssuedSetHours, decimal IssuedBDHours, decimal PostedAmount,
           decimal PostAmount, decimal IssueVarHours, decimal IssueSetHours, decimal IssueBDHours, String BomNo, int Type, decimal ReturnVariableHours,
           decimal ReturnSetupHours, decimal ReturnBreakdownHours)
        {
            // Saves one component machinery line of a WIP document; the parameters mirror
            // SaveManWIPCompLabData with MachCode in place of LabCode.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveManWIPCompMachData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrWIPDocID", DocId);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQstrMachCode", MachCode);
                _dBContext.AddParameters("SQdecVariableHours", VarHours);
                _dBContext.AddParameters("SQdecVariableRate", VarRate);
                _dBContext.AddParameters("SQdecSetupHours", SetHours);
                _dBContext.AddParameters("SQdecSetupRate", SetRate);
                _dBContext.AddParameters("SQdecBreakdownHours", BDHours);
                _dBContext.AddParameters("SQdecBreakdownRate", BDRate);
                // As for labour, the Issued hour arguments fill the SQdecPosted hour parameters
                // and the Issue hour arguments fill the SQdecPost hour parameters.
                _dBContext.AddParameters("SQdecPostedVariableHours", IssuedVarHours);
                _dBContext.AddParameters("SQdecPostedSetupHours", IssuedSetHours);
                _dBContext.AddParameters("SQdecPostedBreakdownHours", IssuedBDHours);
                _dBContext.AddParameters("SQdecPostVariableHours", IssueVarHours);
                _dBContext.AddParameters("SQdecPostSetupHours", IssueSetHours);
                _dBContext.AddParameters("SQdecPostBreakdownHours", IssueBDHours);
                // The three amounts are added after the hour fields here; the values are matched
                // to the procedure by name.
                _dBContext.AddParameters("SQdecAmount", Amount);
                _dBContext.AddParameters("SQdecPostedAmount", PostedAmount);
                _dBContext.AddParameters("SQdecPostAmount", PostAmount);
                _dBContext.AddParameters("SQstrBOMNumber", BomNo == null ? (object)DBNull.Value : BomNo);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQdecReturnVariableHours", ReturnVariableHours);
                _dBContext.AddParameters("SQdecReturnSetupHours", ReturnSetupHours);
                _dBContext.AddParameters("SQdecReturnBreakdownHours", ReturnBreakdownHours);

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Recovery next linenumber from database
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <returns></returns>
        public int GetRecoveryNextLineNumber(string JobId)
        {
            // Returns the next recovery cost line number for a job.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetRecoveryNextLineNumber";

                // Create Paramaters
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrJBDocID", JobId);

                // Unlike the labour and machinery line number methods, this reads the value as the
                // first int row, so no row gives 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving recovery cost data into database
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <param name="LineNo">LineNo</param>
        /// <param name="GLNum">GLNum</param>
        /// <param name="Dept">Dept</param>
        /// <param name="CenterId">CenterId</param>
        /// <param name="Amount">Amount</param>
        /// <param name="ManAmount">ManAmount</param>
        /// <param name="BomNo">BomNo</param>
        /// <returns></returns>
        public String SaveNewRecoveryCostData(String JobId, String WCCode, int LineNo, String GLNum, int Dept, Guid? CenterId, decimal Amount, decimal ManAmount, String BomNo)
        {
            // Adds a new recovery cost line to a job with its GL number, department, centre,
            // amounts and BOM number; ProcessWIP sends zero amounts.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveNewRecoveryCostData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrJBDocID", JobId);
                _dBContext.AddParameters("SQstrWCCode", WCCode == null ? (object)DBNull.Value : WCCode);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                // The GL number is passed as a string even though the parameter name carries an
                // int prefix.
                _dBContext.AddParameters("SQintGLNumber", GLNum);
                _dBContext.AddParameters("SQintDept", Dept);
                // A null or Guid.Empty centre is sent as DBNull.Value; ProcessWIP passes
                // Guid.Empty for rows with a blank centre name.
                _dBContext.AddParameters("SQuidCenterID", CenterId == null || CenterId == Guid.Empty ? DBNull.Value : (object)CenterId);
                _dBContext.AddParameters("SQdecAmount", Amount);
                _dBContext.AddParameters("SQdecManAmount", ManAmount);
                _dBContext.AddParameters("SQstrBOMNumber", BomNo == null ? (object)DBNull.Value : BomNo);

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving ManWIPComp overhead data into database
        /// </summary>
        /// <param name="DocId">DocId</param>
        /// <param name="LineNo">LineNo</param>
        /// <param name="GLNum">GLNum</param>
        /// <param name="Dept">Dept</param>
        /// <param name="CenterId">CenterId</param>
        /// <param name="Amount">Amount</param>
        /// <param name="PostedAmount">PostedAmount</param>
        /// <param name="PostAmount">PostAmount</param>
        /// <param name="BomNo">BomNo</param>
        /// <param name="Type">Type</param>
        /// <param name="IssueAmount">IssueAmount</param>
        /// <param name="ReturnAmount">ReturnAmount</param>
        /// <returns></returns>
        public String SaveManWIPCompOverhead(String DocId, int LineNo, String GLNum, int Dept, Guid? CenterId, decimal Amount, decimal PostedAmount, decimal PostAmount, String BomNo, int Type, decimal IssueAmount, decimal ReturnAmount)
        {
            // Saves one overhead line of a WIP document with its GL number, department, centre,
            // amounts, BOM number, type and issue and return amounts.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveManWIPCompOverhead";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrWIPDocID", DocId);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQintGLNumber", GLNum);
                // Only a positive department is sent; 0 or a negative value becomes DBNull.Value.
                // Example: Dept 0 sends NULL, Dept 3 sends 3.
                _dBContext.AddParameters("SQintDept", Dept > 0 ? (object)Dept : DBNull.Value);
                // Only a null centre becomes DBNull.Value; Guid.Empty is sent as the empty Guid,
                // unlike SaveNewRecoveryCostData.
                _dBContext.AddParameters("SQuidCenterID", CenterId ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecAmount", Amount);
                _dBContext.AddParameters("SQdecPostedAmount", PostedAmount);
                _dBContext.AddParameters("SQdecPostAmount", PostAmount);
                _dBContext.AddParameters("SQstrBOMNumber", BomNo == null ? (object)DBNull.Value : BomNo);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQdecIssueAmount", IssueAmount);
                _dBContext.AddParameters("SQdecReturnAmount", ReturnAmount);

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving Man WIP Comp inv serial out seq data into database based on docId,docId,jobId,wcCode,sysSate,useName,type,lineNum,partNum,locName,serNum,qty,isExpDate,expDate
        /// </summary>
        /// <param name="DocId">DocId</param>
        /// <param name="JobId">JobId</param>
        /// <param name="WCCode">WCCode</param>
        /// <param name="SysDate">SysDate</param>
        /// <param name="UserName">UserName</param>
        /// <param name="Type">Type</param>
        /// <param name="LineNum">LineNum</param>
        /// <param name="PartNum">PartNum</param>
        /// <param name="LocName">LocName</param>
        /// <param name="SerNum">SerNum</param>
        /// <param name="Qty">Qty</param>
        /// <param name="IsExpDate">IsExpDate</param>
        /// <param name="ExpDate">ExpDate</param>
        /// <returns></returns>
        public String SaveManWIPCompInvSerialOutSeqData(String DocId, String JobId, String WCCode, DateTime SysDate, String UserName, int Type, int LineNum, String PartNum, String LocName, String SerNum, decimal Qty, Boolean IsExpDate, DateTime ExpDate)
        {
            // Saves one serial or lot entry from the out-sequence list of a WIP posting.
            // ProcessWIP calls it once for each SerialNumberAdjustEntity and passes the entry's
            // SerialLotType as Type.
            try
            {
                // SP name
                _dBContext.ProcedureName = "SaveManWIPCompInvSerialOutSeqData";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrWIPDocID", DocId);
                _dBContext.AddParameters("SQstrJBDocID", JobId);
                // A null work centre becomes DBNull.Value; the expiry date below is sent as given.
                _dBContext.AddParameters("SQstrWCCode", WCCode == null ? (object)DBNull.Value : WCCode);
                _dBContext.AddParameters("SQdteSystemDate", SysDate);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQintLineNo", LineNum);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrLocName", LocName);
                _dBContext.AddParameters("SQstrSerialNumber", SerNum);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpDate);
                _dBContext.AddParameters("SQdteExpiryDate", ExpDate);

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For Updating Type By JobID
        /// </summary>
        /// <param name="JobId">JobId</param>
        /// <param name="Type">Type</param>
        /// <returns></returns>
        public string UpdateTypeByJobID(String JobId, int Type)
        {
            // Sets a type value on a job; ProcessWIP calls it with 3 once the posting rows are
            // saved.
            try
            {
                // SP name
                _dBContext.ProcedureName = "UpdateTypeByJobID";

                // Create Parameters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQJBDocID", JobId);
                _dBContext.AddParameters("SQType", Type);

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For updating wip number
        /// </summary>
        /// <returns></returns>
        public string UpdateWIPNumber()
        {
            // Runs UpdateWIPNumber with no parameters. ProcessWIP wraps this call in an empty
            // catch, so a failure here does not stop the posting.
            try
            {
                // SP name
                _dBContext.ProcedureName = "UpdateWIPNumber";

                // Create Parameters
                _dBContext.CreateParameters();

                // Execute, then Save, then "done".
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For Getting Document data from database using Documentsearch 
        /// </summary>
        /// <param name="documentEntity">documentEntity</param>
        /// <param name="DocNum"></param>
        /// <returns></returns>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity, string DocNum = "")
        {
            // Searches stored documents inside a TransactionScope. When a DocNum is given, rows
            // come back and the entity's documentCount is positive, the entity is re-saved under
            // DocNum in the same scope before the search result is returned.
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    // SP name
                    _dBContext.ProcedureName = "prDocuments_Search";

                    // Create Parameters
                    _dBContext.CreateParameters();
                    // Casting to object before ?? means that if DocumentID is a nullable type, a
                    // null boxes to null and is sent as DBNull.Value.
                    _dBContext.AddParameters("lngDocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    // Each string field goes through the same null-to-DBNull test, so an empty
                    // string is still sent as an empty string.
                    _dBContext.AddParameters("strDocumentNumber", documentEntity.DocumentNumber == null ? DBNull.Value : (object)documentEntity.DocumentNumber);
                    _dBContext.AddParameters("strFileName", documentEntity.FileName == null ? DBNull.Value : (object)documentEntity.FileName);
                    _dBContext.AddParameters("strDescription", documentEntity.Description == null ? DBNull.Value : (object)documentEntity.Description);
                    _dBContext.AddParameters("strExtension", documentEntity.Extension == null ? DBNull.Value : (object)documentEntity.Extension);
                    _dBContext.AddParameters("varFile", documentEntity.File ?? (object)SqlDbType.Binary);
                    _dBContext.AddParameters("dteModified", (object)documentEntity.Modified ?? DBNull.Value);
                    _dBContext.AddParameters("strType", documentEntity.Type == null ? DBNull.Value : (object)documentEntity.Type);
                    _dBContext.AddParameters("intSize", (object)documentEntity.Size ?? DBNull.Value);
                    _dBContext.AddParameters("strUserName", documentEntity.UserName == null ? DBNull.Value : (object)documentEntity.UserName);
                    _dBContext.AddParameters("bitEnc", (object)documentEntity.IsEnc ?? DBNull.Value);
                    _dBContext.AddParameters("intAttachOn", (object)documentEntity.AttachOn ?? DBNull.Value);
                    _dBContext.AddParameters("bitItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("bitPosted", (object)documentEntity.IsPosted ?? DBNull.Value);

                    var docsEnt = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());

                    // All three conditions are needed: a non-null result, a non-empty DocNum and a
                    // documentCount above 0.
                    if (docsEnt != null && !string.IsNullOrEmpty(DocNum) && documentEntity.documentCount > 0)
                    {
                        documentEntity.DocumentNumber = DocNum;
                        // DocumentSave opens its own TransactionScope with the default Required
                        // option, so it joins this one rather than committing separately.
                        this.DocumentSave(documentEntity);
                    }

                    // Complete marks this scope done; if DocumentSave throws, Complete is not
                    // reached and the work in the scope rolls back.
                    transaction.Complete();

                    return docsEnt;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For saving document data to database using Documentsave
        /// </summary>
        /// <param name="documentEntity">documentEntity</param>
        /// <returns></returns>
        public string DocumentSave(DocumentEntity documentEntity)
        {
            // Saves one document record in its own TransactionScope. Called inside ProcessWIP or
            // DocumentSearch, the scope joins theirs, so nothing here is final until the outer
            // scope also completes.
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {

                    // SP name
                    _dBContext.ProcedureName = "DocumentSave";

                    // Create Parameters
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("DocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber == null ? DBNull.Value : (object)documentEntity.DocumentNumber);
                    _dBContext.AddParameters("FileName", documentEntity.FileName == null ? DBNull.Value : (object)documentEntity.FileName);
                    _dBContext.AddParameters("Description", documentEntity.Description == null ? DBNull.Value : (object)documentEntity.Description);
                    _dBContext.AddParameters("Extension", documentEntity.Extension == null ? DBNull.Value : (object)documentEntity.Extension);
                    // The file bytes are sent with DbType.Binary; a null file becomes
                    // DBNull.Value.
                    _dBContext.AddParameters("File", documentEntity.File == null ? DBNull.Value : (object)documentEntity.File, DbType.Binary);
                    _dBContext.AddParameters("Modified", (object)documentEntity.Modified ?? DBNull.Value);
                    _dBContext.AddParameters("Type", documentEntity.Type == null ? DBNull.Value : (object)documentEntity.Type);
                    _dBContext.AddParameters("Size", (object)documentEntity.Size ?? DBNull.Value);
                    _dBContext.AddParameters("UserName", documentEntity.UserName == null ? DBNull.Value : (object)documentEntity.UserName);
                    _dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? DBNull.Value);
                    _dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? DBNull.Value);
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    // LineNo is sent here but not in the search.
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? DBNull.Value);

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    // Save runs after the procedure and before Complete, so a Save failure skips
                    // Complete and the scope rolls back.
                    _dBContext.Save();

                    transaction.Complete();

                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Covts data from database
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CoOptEntity> GetCoOptsRecords()
        {
            // Loads company option rows with no parameters, materialised with ToList.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetCoOptsRecords";

                //Create Paramaters
                _dBContext.CreateParameters();

                //Execute the SP
                return _dBContext.ExecWithStoreProcedure<CoOptEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For checking whether to allow negative inventory or not
        /// </summary>
        /// <returns></returns>
        public bool GetNegInvValue()
        {
            // Asks GetNegInvValue whether negative inventory is allowed; any result above 0 means
            // true.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetNegInvValue";

                //Create Paramaters
                _dBContext.CreateParameters();

                // 0 or a negative int from ExecuteWithStoreProc both fall through to false.
                if (_dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()) > 0)
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached when the value is not positive; exceptions never reach here because the
            // catch rethrows.
            return false;
        }

        /// <summary>
        /// For getting ManLabour data from databasae
        /// </summary>
        /// <param name="LabCode"></param>
        /// <returns></returns>
        public LabourEntity GetManLabData(string LabCode)
        {
            // Reads a labour code's GL number, department, description and variable hourly rate
            // straight from tblManLabour through the repository. FirstOrDefault returns null when
            // no row has that code, so SetupGLJournalEntry needs a match before it reads GLNumber.
            try
            {
                return _dBContext.Repository<tblManLabour>().Table().Where(a => a.strLabCode == LabCode).Select(labour => new LabourEntity
                {
                    GLNumber = labour.intGLNumber,
                    Dept = labour.intDept,
                    Description = labour.strDesc,
                    VariableHourly = labour.decVariableHourly
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting manMach data from database 
        /// </summary>
        /// <param name="MachCode"></param>
        /// <returns></returns>
        public ManufactureMachineryEntity GetManMachData(string MachCode)
        {
            try
            {
                // Reads a machine code's GL number, department and variable hourly rate from
                // tblManMachinery; no match gives null.
                return _dBContext.Repository<tblManMachinery>().Table().Where(a => a.strMachCode == MachCode).Select(machinery => new ManufactureMachineryEntity
                {
                    GLNumber = machinery.intGLNumber,
                    Dept = machinery.intDept,
                    VariableHourly = machinery.decVariableHourly
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For proccessing WIP
        /// </summary>
        /// <param name="_listInvBinExtRowId">_listInvBinExtRowId</param>
        /// <param name="InventoryEntities">InventoryEntities</param>
        /// <param name="LabourEntities">LabourEntities</param>
        /// <param name="MachineryEntities">MachineryEntities</param>
        /// <param name="RecoveryCostsEntities">RecoveryCostsEntities</param>
        /// <param name="DocNumber">DocNumber</param>
        /// <param name="JobNumber">JobNumber</param>
        /// <param name="ProfitCenter">ProfitCenter</param>
        /// <param name="JournalID">JournalID</param>
        /// <param name="DocDate">DocDate</param>
        /// <param name="tempGuid">tempGuid</param>
        /// <param name="SelectedWorkCenterItem">SelectedWorkCenterItem</param>
        /// <param name="IsWorkCentreExists">IsWorkCentreExists</param>
        /// <param name="authorizeTrackings">authorizeTrackings</param>
        /// <param name="_serialNumberAdjustEntities">_serialNumberAdjustEntities</param>
        /// <param name="authorizeTrackingEntities">authorizeTrackingEntities</param>
        /// <param name="fileName">fileName</param>
        /// <param name="currentUser">currentUser</param>
        /// <param name="JBNumber">JBNumber</param>
        /// <returns></returns>
        public ManufactureJobEntity ProcessWIP(List<InvExtBinEntity> _listInvBinExtRowId,
         ObservableCollection<InventoryWIPEntity> InventoryEntities, ObservableCollection<LabourEntity> LabourEntities,
         ObservableCollection<ManufactureMachineryEntity> MachineryEntities, ObservableCollection<AccountPickerDisplayEntity> RecoveryCostsEntities,
         String DocNumber, String JobNumber, Guid? ProfitCenter, Int64 JournalID, DateTime DocDate, string tempGuid,
         ManufactureWorkCentreEntity SelectedWorkCenterItem, Boolean IsWorkCentreExists, List<AuthorizeTracking> authorizeTrackings,
         List<SerialNumberAdjustEntity> _serialNumberAdjustEntities,List<AuthorizeTrackingEntity> authorizeTrackingEntities,string fileName,string currentUser,string JBNumber,
         GLEntryHelperEntity gLEntryHelper
         )
        {
            // The result carries the document number and journal id on success, or the next
            // candidate document number after a duplicate-key failure on the header save.
            ManufactureJobEntity getManufactureJobs = new ManufactureJobEntity();

            try
            {
                // Everything from the inventory journal to the document re-filing runs in this one
                // scope, read uncommitted, with a timeout of 15 minutes (new TimeSpan(0, 15, 0)).
                var transactionOptions = new TransactionOptions
                {
                    IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted,
                    Timeout = new TimeSpan(0, 15, 0)
                };
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, transactionOptions))
                {
                    // IsRollBack is cleared at the start and set only on the duplicate-key path,
                    // so the caller can tell that path from a normal return.
                    gLEntryHelper.IsRollBack = false;
                    // One InvEntry collects every inventory movement of this posting as
                    // manufactured stock dated DocDate and typed WorkInProgress.
                    InvEntry invEntry = new InvEntry(InvEntryTypeEnum.ManufacturedStock, DocDate, false, eTIMSStockType.WorkInProgress);

                    // lineNo counts every inventory row, including rows with nothing to post, so
                    // it equals the row's 1-based position; SetupGLJournalEntry uses LineNo - 1 to
                    // find the same row.
                    int lineNo = 0;

                    foreach (InventoryWIPEntity inventoryWIPEntity in InventoryEntities)
                    {
                        lineNo++;

                        // An issue goes into the InvEntry as a negative quantity; example:
                        // ToPostQty 5 adds -5 for that part and location.
                        if (inventoryWIPEntity.ToPostQty > 0)
                        {
                            invEntry.Add(inventoryWIPEntity.PartNumber, inventoryWIPEntity.InvLocation, inventoryWIPEntity.ToPostQty * -1,
                                    lineNo, false);

                            // Bin rows belong to an inventory row when their RowId matches; each
                            // bin's IssueQty is negated the same way as the line quantity.
                            var _inventoryBinEntities = _listInvBinExtRowId.Where(x => x.RowId == inventoryWIPEntity.RowId).ToList();

                            if (_inventoryBinEntities != null)
                            {
                                foreach (var binEntity in _inventoryBinEntities)
                                {
                                    invEntry.AddBinEntries(binEntity.PartNumber, binEntity.LocName,
                                        binEntity.IssueQty * -1, lineNo, binEntity.BinId, false, null);
                                }

                            }

                        }
                        else if (inventoryWIPEntity.ToReturnQty > 0)
                        {
                            // Returned stock needs a value, so a unit price is worked out from the
                            // part's inventory extension rows before the line is added.
                            decimal unitPrice = 0;

                            try
                            {
                                // The part number is passed as both part and bar code. If several
                                // rows come back, the last row's price is the one kept.
                                foreach (InvEntity Invitem in GetInvExtData(inventoryWIPEntity.PartNumber, inventoryWIPEntity.InvLocation, inventoryWIPEntity.PartNumber))
                                {
                                    if (Invitem.OnHand == 0)
                                    {
                                        // With nothing on hand, the price is LastPPUnit divided by
                                        // BuyToStock, rounded to 4 places; example: 25 / 2 gives
                                        // 12.5.
                                        unitPrice = Math.Round((Invitem.LastPPUnit / Invitem.BuyToStock), 4);
                                    }
                                    else
                                    {
                                        // Otherwise the price is Value / OnHand; example: 1000 /
                                        // 80 gives 12.5.
                                        unitPrice = Math.Round((Invitem.Value / Invitem.OnHand), 4);
                                    }
                                }
                            }
                            catch
                            {
                                // Any failure, such as dividing by a zero BuyToStock, sets the
                                // price to 0, so the return still goes in, valued at nothing.
                                unitPrice = 0;
                            }

                            // The return is added with a positive quantity and an amount rounded
                            // to 2 places; example: price 12.5 and ToReturnQty 3 give 37.50.
                            invEntry.Add(inventoryWIPEntity.PartNumber, inventoryWIPEntity.InvLocation, inventoryWIPEntity.ToReturnQty,
                                     lineNo, true, Math.Round(unitPrice * inventoryWIPEntity.ToReturnQty, 2), 0, 0, false, 0, 0, false, 0, false, false, true, false, false, null, false);

                            var _inventoryBinEntities = _listInvBinExtRowId.Where(x => x.RowId == inventoryWIPEntity.RowId).ToList();

                            if (_inventoryBinEntities != null)
                            {
                                foreach (var binEntity in _inventoryBinEntities)
                                {
                                    // Returned bin quantities keep their positive sign.
                                    invEntry.AddBinEntries(binEntity.PartNumber, binEntity.LocName,
                                        binEntity.IssueQty, lineNo, binEntity.BinId, false, null);
                                }
                            }

                        }
                    }

                    // The inventory journal is committed before the GL journal is built, because
                    // SetupGLJournalEntry reads values from this InvEntry.
                    invEntry.CommitJournal(false, false, true, false);

                    SalesHelperEntity salesHelper = new SalesHelperEntity()
                    {
                        DocumentNumber = DocNumber,
                        JournalDate = DocDate,
                        UserName = currentUser
                    };

                    // JournalID is overwritten with the number of the GL journal just committed;
                    // the value passed in is not used after this.
                    JournalID = SetupGLJournalEntry(salesHelper,
                    invEntry, InventoryEntities, LabourEntities, MachineryEntities, RecoveryCostsEntities, gLEntryHelper);

                    // The inventory tracking rows are committed against the GL journal number,
                    // under the document number.
                    invEntry.uCommitInvTrans(JournalID, InvTrackingModuleTypesEnum.Manufacture, DocNumber, DocNumber, salesHelper.UserName);

                    // WriteCenterEntries shows its own errors in a dialog and does not rethrow
                    // them, so an allocation failure does not stop the posting.
                    WriteCenterEntries(InventoryEntities, LabourEntities, MachineryEntities, RecoveryCostsEntities, ProfitCenter, currentUser, JournalID);

                    try
                    {

                        // The two calls differ only in the file name argument; SaveManWIPData
                        // itself turns a null file name into DBNull.
                        if (String.IsNullOrEmpty(fileName))
                        {
                            this.SaveManWIPData(DocNumber, JobNumber, SelectedWorkCenterItem.WorkCentreCode,
                                DateTime.Now, DocDate, salesHelper.UserName, 0, JournalID, null);
                        }
                        else
                        {
                            this.SaveManWIPData(DocNumber, JobNumber, SelectedWorkCenterItem.WorkCentreCode,
                                 DateTime.Now, DocDate, salesHelper.UserName, 0, JournalID, fileName);
                        }
                    }
                    catch (SqlException sqlex)
                    {
                        try
                        {
                            // On a duplicate key the method returns from inside the using block
                            // without Complete, so disposing the scope rolls back everything
                            // enlisted in it. The caller gets the next candidate number instead;
                            // example: NextWIPNumber 41 gives "WIP-000000042" and NextWIPNumber
                            // 42.
                            if (sqlex.Number == 2627) //duplicate pkey, read counter again and get next number
                            {
                                gLEntryHelper.IsRollBack = true;
                                long NextWIPNumber = gLEntryHelper.NextWIPNumber;
                                getManufactureJobs.DocumentNumber = GetNextWIPDocNumber(NextWIPNumber, 1, "");
                                getManufactureJobs.JobDocID = JournalID.ToString();
                                getManufactureJobs.NextWIPNumber = NextWIPNumber + 1;
                                DocNumber = getManufactureJobs.DocumentNumber;

                                // The SqlException is stored on the helper so the caller can
                                // inspect it after the rolled-back return.
                                gLEntryHelper.ExceptionData = sqlex;
                                return getManufactureJobs;
                            }

                        }
                        catch (Exception)
                        {
                            // A failure while building the retry values is rethrown as is.
                            throw;
                        }

                    }


                    // Once the header is saved, each inventory row's own records are written.
                    foreach (InventoryWIPEntity inventoryEntity in InventoryEntities)
                    {
                        // A row is new to the job when its LineNumber is 0, it is not a return,
                        // and the work centre exists; only then is a job inventory line created
                        // for it.
                        if (inventoryEntity.LineNumber == 0 && inventoryEntity.ToReturnQty == 0 && IsWorkCentreExists)
                        {
                            //Get the next line number to save for the current row
                            inventoryEntity.LineNumber = GetNextLineNumber(JobNumber);

                            // The price is worked out as in the return branch above but without a
                            // local catch, so a division failure here ends the posting and rolls
                            // it back.
                            decimal unitPrice = 0;

                            foreach (InvEntity Invitem in GetInvExtData(inventoryEntity.PartNumber, inventoryEntity.InvLocation, inventoryEntity.PartNumber))
                            {
                                if (Invitem.OnHand == 0)
                                {
                                    unitPrice = Math.Round((Invitem.LastPPUnit / Invitem.BuyToStock), 4);
                                }
                                else
                                {
                                    unitPrice = Math.Round((Invitem.Value / Invitem.OnHand), 4);
                                }
                            }

                            // The new job line is saved with zero quantities and amounts, the
                            // computed unit price, and the line number just assigned.
                            this.SaveNewInventoryData(JobNumber, SelectedWorkCenterItem.WorkCentreCode, inventoryEntity.LineNumber,
                                inventoryEntity.PartNumber, inventoryEntity.InvLocation, 0, 0, unitPrice, 0, inventoryEntity.BOMNumber,
                                inventoryEntity.InvDescription);
                        }

                        // Only rows with an issue or a return quantity get a component line on
                        // this document.
                        if (inventoryEntity.ToPostQty > 0 || inventoryEntity.ToReturnQty > 0)
                        {
                            int Type = 0;
                            // Type 1 marks a return and 0 an issue; a row with both quantities
                            // counts as a return.
                            if (inventoryEntity.ToReturnQty > 0)
                            {
                                Type = 1;
                            }
                            else
                            {
                                Type = 0;
                            }

                            // ManufactureQty is sent as the BOM quantity, and ToPostAmount, set by
                            // SetupGLJournalEntry, as the posted amount.
                            this.SaveManWIPCompInvData(DocNumber, inventoryEntity.LineNumber, inventoryEntity.PartNumber, inventoryEntity.InvLocation,
                            inventoryEntity.ManufactureQty, inventoryEntity.PostedQty, inventoryEntity.ToPostQty, inventoryEntity.ManAmount,
                            inventoryEntity.PostedAmount, inventoryEntity.ToPostAmount, inventoryEntity.BOMNumber, Type, inventoryEntity.ToReturnQty, inventoryEntity.InvDescription);

                            int RowId = inventoryEntity.RowId;
                            // Only bins with a positive IssueQty get a bin row for this line.
                            var _inventoryBinEntities = _listInvBinExtRowId.Where(x => x.RowId == RowId).ToList();
                            if (_inventoryBinEntities != null)
                            {
                                foreach (var binEntity in _inventoryBinEntities)
                                {
                                    if (binEntity.IssueQty > 0)
                                    {
                                        InvDocDTBinEntity invDocDTBin = new InvDocDTBinEntity
                                        {
                                            DocId = DocNumber,
                                            LineNo = inventoryEntity.LineNumber,
                                            BinId = binEntity.BinId,
                                            Qty = binEntity.IssueQty
                                        };

                                        this.SaveManWIPCompInvBin(invDocDTBin);
                                    }
                                }
                            }

                            // Serial or lot tracked rows also get their entries saved, each under
                            // the id of the component line just written.
                            if (inventoryEntity.InventorySerialNumber)
                            {
                                // The line is saved above before this call, so the max id belongs
                                // to that line.
                                Int64 IdManWIPComp = GetManWIPCompInvMaxId(DocNumber, inventoryEntity.LineNumber);

                                if (inventoryEntity.UserData != null)
                                {
                                    // Type1 is 1 for a return and 2 for an issue; it is used both
                                    // for the movement check and for the tracking type.
                                    int Type1 = 0;
                                    if (inventoryEntity.ToReturnQty > 0)
                                    {
                                        Type1 = 1;
                                    }
                                    else
                                    {
                                        Type1 = 2;

                                    }

                                    List<SerialNumberEntity> SerNum = new List<SerialNumberEntity>();
                                    // The list used below is the row's own UserData list; the new
                                    // list created just above is discarded.
                                    SerNum = inventoryEntity.UserData;

                                    String DocId = "";
                                    Int64 WIPId = 0;
                                    int LineNum = 0;
                                    String sSerialNum = "";
                                    decimal dTotQty = 0;
                                    String Unit = "";
                                    Boolean ExpDateExists = false;
                                    DateTime ExpDte = DateTime.Now;
                                    int SerialLotType = 0;
                                    Int64 AdjId = 0;

                                    String PartNum = "";
                                    String LotNum_SerialNum = "";
                                    String Username = "";
                                    DateTime Updateddate = DateTime.Now;
                                    int Status = 0;
                                    String Location = "";

                                    //Serial Number Tracking
                                    for (int numOfSerialNumberEntries = 0; numOfSerialNumberEntries < SerNum.Count; numOfSerialNumberEntries++)
                                    {
                                        DocId = DocNumber;
                                        WIPId = IdManWIPComp;
                                        LineNum = inventoryEntity.LineNumber;
                                        sSerialNum = SerNum[numOfSerialNumberEntries].SerialNumber;
                                        dTotQty = SerNum[numOfSerialNumberEntries].Quantity;
                                        Unit = SerNum[numOfSerialNumberEntries].Unit;
                                        ExpDateExists = SerNum[numOfSerialNumberEntries].IsExpiryDateExists;

                                        // With an expiry the date is cut to midnight; without one,
                                        // Convert.ToDateTime on a null value gives
                                        // DateTime.MinValue.
                                        if (ExpDateExists)
                                            ExpDte = Convert.ToDateTime(SerNum[numOfSerialNumberEntries].ExpiryDate?.ToString("yyyy-MM-dd 00:00:00"));
                                        else
                                            ExpDte = Convert.ToDateTime(SerNum[numOfSerialNumberEntries].ExpiryDate);

                                        SerialLotType = SerNum[numOfSerialNumberEntries].SerialLotType;
                                        // The entry's BinId is cast to long; a null BinId would
                                        // throw here.
                                        AdjId = (long)SerNum[numOfSerialNumberEntries].BinId;

                                        // Every entry is saved under the line, whether or not it
                                        // already has a LastDoc.
                                        this.SaveManWIPCompInvSerialData(DocId, WIPId, LineNum, sSerialNum, dTotQty, Unit,
                                            ExpDateExists, ExpDte, SerialLotType, AdjId);

                                        // Tracking and extension updates are done only for entries
                                        // whose LastDoc is null.
                                        if (SerNum[numOfSerialNumberEntries].LastDoc == null)
                                        {
                                            if (SerNum[numOfSerialNumberEntries].SerialLotType == 0)
                                            {
                                                foreach (var exydata in FetchInvSerialExtData(inventoryEntity.PartNumber, SerNum[numOfSerialNumberEntries].SerialNumber))
                                                {
                                                    // A serial is refused when any extension row's
                                                    // Status text equals the Type1 text, or its location
                                                    // differs from the row's location; example: Type1 2
                                                    // and Status 2 throws. Throwing here leaves the
                                                    // scope uncompleted, so the whole posting rolls
                                                    // back.
                                                    if (String.Compare(Convert.ToString(Type1), Convert.ToString(exydata.Status)) == 0 || String.Compare(inventoryEntity.InvLocation, exydata.LocationName) != 0)
                                                    {
                                                        throw new InvalidUserOperationException("Can't Adjust Serial Items that Contain Subsequent Movement - " + SerNum[numOfSerialNumberEntries].SerialNumber);
                                                    }
                                                }
                                            }

                                            decimal TotQty = 0;
                                            PartNum = inventoryEntity.PartNumber;
                                            LotNum_SerialNum = SerNum[numOfSerialNumberEntries].SerialNumber;
                                            Username = currentUser;
                                            Updateddate = DateTime.Now;
                                            Status = 11;
                                            DocId = DocNumber;
                                            LineNum = inventoryEntity.LineNumber;
                                            dTotQty = SerNum[numOfSerialNumberEntries].Quantity;
                                            Location = inventoryEntity.InvLocation;

                                            // Quantity rule: an issued lot moves -Quantity, an
                                            // issued serial moves 0, and any return moves
                                            // +Quantity.
                                            if (Type1 == 2)   // only when the stock is issued
                                            {
                                                if (SerNum[numOfSerialNumberEntries].SerialLotType == 1)
                                                {
                                                    TotQty = SerNum[numOfSerialNumberEntries].Quantity * -1;
                                                }
                                                else
                                                {
                                                    TotQty = 0;
                                                }
                                            }
                                            else
                                            {
                                                TotQty = SerNum[numOfSerialNumberEntries].Quantity;
                                            }

                                            // Type is the variable declared for the component
                                            // line; it now holds Type1 for the tracking and serial
                                            // extension calls below.
                                            Type = Type1;
                                            ExpDateExists = SerNum[numOfSerialNumberEntries].IsExpiryDateExists;
                                            AdjId = (long)SerNum[numOfSerialNumberEntries].BinId;

                                            // The tracking row is written with the entry's own
                                            // quantity (dTotQty), not the signed TotQty used for
                                            // the extensions.
                                            SaveSerialNumberTrackingData(DocId, LineNum, PartNum, Location, dTotQty, LotNum_SerialNum, Username, Updateddate, Status, Type,
                                                          ExpDateExists, ExpDte, AdjId);

                                            int intLotExtResFlag = 0;

                                            // Inventory Lot Extension
                                            if (SerNum[numOfSerialNumberEntries].SerialLotType == 1)
                                            {
                                                // An existing lot at that location and bin is
                                                // updated with IsTag 1; otherwise IsTag 0 is sent.
                                                if (GetCountOfLotNumber(inventoryEntity.PartNumber, SerNum[numOfSerialNumberEntries].SerialNumber, inventoryEntity.InvLocation, (long)SerNum[numOfSerialNumberEntries].BinId) > 0)
                                                {
                                                    intLotExtResFlag = 1;

                                                    AddOrEditInvLotExt(TotQty, Updateddate, ExpDateExists, Convert.ToDateTime(SerNum[numOfSerialNumberEntries].ExpiryDate?.ToString("yyyy-MM-dd 00:00:00")), PartNum,
                                                        SerNum[numOfSerialNumberEntries].SerialNumber, Location, AdjId, intLotExtResFlag);
                                                }
                                                else
                                                {
                                                    AddOrEditInvLotExt(TotQty, Updateddate, ExpDateExists, Convert.ToDateTime(SerNum[numOfSerialNumberEntries].ExpiryDate?.ToString("yyyy-MM-dd 00:00:00")), PartNum,
                                                        SerNum[numOfSerialNumberEntries].SerialNumber, Location, AdjId, intLotExtResFlag);
                                                }
                                            }
                                            // Inventory Serial Extension
                                            else
                                            {
                                                String Dimensions = "";
                                                Boolean IsDimensionExists = false;

                                                // The serial count decides IsTag 1 (existing) or 0
                                                // (new) for the serial extension call.
                                                int iresult = GetCountOfSerialNumber(PartNum, LotNum_SerialNum);

                                                // Dimensions are sent only when the entry says they
                                                // exist; otherwise an empty string and false are
                                                // sent.
                                                if (SerNum[numOfSerialNumberEntries].IsDimensionExists)
                                                {
                                                    IsDimensionExists = true;
                                                    Dimensions = SerNum[numOfSerialNumberEntries].Dimension;
                                                }
                                                else
                                                {
                                                    IsDimensionExists = false;
                                                    Dimensions = "";
                                                }

                                                if (iresult > 0)
                                                {
                                                    intLotExtResFlag = 1;

                                                    AddOrEditInvSerialExt(TotQty, Updateddate, PartNum, LotNum_SerialNum, Location, AdjId, Type, DocId,
                                                        IsDimensionExists, Dimensions, intLotExtResFlag);
                                                }
                                                else
                                                {
                                                    AddOrEditInvSerialExt(TotQty, Updateddate, PartNum, LotNum_SerialNum, Location, AdjId, Type, DocId,
                                                        IsDimensionExists, Dimensions, intLotExtResFlag);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //InventoryEntities not Comp for Serial Number
                    foreach (InventoryWIPEntity inventoryEntity in InventoryEntities)
                    {
                        // After all rows are written, each lot entry is re-read and a negative
                        // quantity aborts the posting, rolling back everything in the scope.
                        if (inventoryEntity.InventorySerialNumber && inventoryEntity.UserData != null)
                        {
                            List<SerialNumberEntity> SerNum = new List<SerialNumberEntity>();
                            SerNum = inventoryEntity.UserData;

                            //Serial Number Tracking
                            for (int numOfSerialNumberEntries = 0; numOfSerialNumberEntries < SerNum.Count; numOfSerialNumberEntries++)
                            {
                                if (SerNum[numOfSerialNumberEntries].SerialLotType == 1)
                                {
                                    if (GetInvLotExtQuantityByPartNum(inventoryEntity.PartNumber, SerNum[numOfSerialNumberEntries].SerialNumber, inventoryEntity.InvLocation, Convert.ToInt64(SerNum[numOfSerialNumberEntries].BinId)) < 0)
                                        throw new InvalidUserOperationException("Can't Change Lot Items that Contain Subsequent Movement - " + SerNum[numOfSerialNumberEntries].SerialNumber);
                                }
                            }
                        }
                    }

                    foreach (LabourEntity LabourEntity in LabourEntities)
                    {
                        // A labour row is new when its LineNumber is 0, it has no return hours,
                        // and the work centre exists.
                        if (LabourEntity.LineNumber == 0 & LabourEntity.ReturnVariableHours == 0 & LabourEntity.ReturnSetupHours == 0 & LabourEntity.ReturnBreakdownHours == 0 && IsWorkCentreExists)
                        {
                            //Get the next line number to save for the current row
                            lineNo = GetLabNextLineNumber(JobNumber);

                            // The new job labour line gets the next line number and only the
                            // rates; hours and amounts are zero.
                            this.SaveNewLabourData(JobNumber, SelectedWorkCenterItem.WorkCentreCode, lineNo, LabourEntity.LabourCode, 0, LabourEntity.VariableRate,
                                                    0, LabourEntity.SetupRate, 0, LabourEntity.BreakdownRate, 0, 0, LabourEntity.BOMNumber);
                        }

                        // Only rows with some post or return hours get a component labour line.
                        if (LabourEntity.PostVariableHours > 0 || LabourEntity.PostSetupHours > 0 || LabourEntity.PostBreakdownHours > 0
                            || LabourEntity.ReturnVariableHours > 0 || LabourEntity.ReturnSetupHours > 0 || LabourEntity.ReturnBreakdownHours > 0)
                        {
                            int Type = 0;
                            // Any return hours mark the line as a return (1); otherwise it is an
                            // issue (0).
                            if (LabourEntity.ReturnVariableHours > 0 || LabourEntity.ReturnSetupHours > 0 || LabourEntity.ReturnBreakdownHours > 0)
                            {
                                Type = 1;
                            }
                            else
                            {
                                Type = 0;

                            }

                            // The row's ManVariableHourly is sent as the variable hours, and the
                            // row's LineNumber is used as the line.
                            this.SaveManWIPCompLabData(DocNumber, LabourEntity.LineNumber, LabourEntity.LabourCode, LabourEntity.ManVariableHourly, LabourEntity.VariableRate, LabourEntity.SetupHours,
                                LabourEntity.SetupRate, LabourEntity.BreakdownHours, LabourEntity.BreakdownRate, LabourEntity.ManAmount, LabourEntity.PostedVariablesHours,
                        LabourEntity.PostedSetupHours, LabourEntity.PostedBreakdownHours, LabourEntity.PostedAmount, LabourEntity.PostAmount, LabourEntity.PostVariableHours, LabourEntity.PostSetupHours,
                        LabourEntity.PostBreakdownHours, LabourEntity.BOMNumber, Type, LabourEntity.ReturnVariableHours, LabourEntity.ReturnSetupHours, LabourEntity.ReturnBreakdownHours);

                        }

                    }

                    foreach (ManufactureMachineryEntity ManufactureMachineryEntity in MachineryEntities)
                    {
                        if (ManufactureMachineryEntity.LineNumber == 0 && ManufactureMachineryEntity.ReturnVariableHours == 0 && ManufactureMachineryEntity.ReturnSetupHours == 0 && ManufactureMachineryEntity.ReturnBreakdownHours == 0 && IsWorkCentreExists)
                        {
                            //Get the next line number to save for the current row
                            lineNo = GetMachNextLineNumber(JobNumber);

                            // The new job machinery line gets the next line number and only the
                            // rates.
                            this.SaveNewMachData(JobNumber, SelectedWorkCenterItem.WorkCentreCode, lineNo, ManufactureMachineryEntity.MachCode, 0, ManufactureMachineryEntity.VariableRate,
                                                        0, ManufactureMachineryEntity.SetupRate, 0, ManufactureMachineryEntity.BreakdownRate, 0, 0, ManufactureMachineryEntity.BOMNumber);
                        }

                        if (ManufactureMachineryEntity.PostVariableHours > 0 || ManufactureMachineryEntity.PostSetupHours > 0 || ManufactureMachineryEntity.PostBreakdownHours > 0
                            || ManufactureMachineryEntity.ReturnVariableHours > 0 || ManufactureMachineryEntity.ReturnSetupHours > 0 || ManufactureMachineryEntity.ReturnBreakdownHours > 0)
                        {
                            int Type = 0;
                            // Any return hours make Type 1, otherwise 0.
                            if (ManufactureMachineryEntity.ReturnVariableHours > 0 || ManufactureMachineryEntity.ReturnSetupHours > 0 || ManufactureMachineryEntity.ReturnBreakdownHours > 0)
                            {
                                Type = 1;
                            }
                            else
                            {
                                Type = 0;

                            }

                            // ManVariableHourly is sent as the variable hours and the row's
                            // LineNumber as the line, as for labour.
                            this.SaveManWIPCompMachData(DocNumber, ManufactureMachineryEntity.LineNumber, ManufactureMachineryEntity.MachCode, ManufactureMachineryEntity.ManVariableHourly,
                                                        ManufactureMachineryEntity.VariableRate, ManufactureMachineryEntity.SetupHours, ManufactureMachineryEntity.SetupRate, ManufactureMachineryEntity.BreakdownHours,
                                                        ManufactureMachineryEntity.BreakdownRate, ManufactureMachineryEntity.ManAmount, ManufactureMachineryEntity.PostedVariablesHours,
                                                        ManufactureMachineryEntity.PostedSetupHours, ManufactureMachineryEntity.PostedBreakdownHours, ManufactureMachineryEntity.PostedAmount, ManufactureMachineryEntity.PostAmount,
                                                        ManufactureMachineryEntity.PostVariableHours, ManufactureMachineryEntity.PostSetupHours, ManufactureMachineryEntity.PostBreakdownHours, ManufactureMachineryEntity.BOMNumber, Type,
                                                        ManufactureMachineryEntity.ReturnVariableHours, ManufactureMachineryEntity.ReturnSetupHours, ManufactureMachineryEntity.ReturnBreakdownHours);

                        }

                    }

                    // Recovery rows use their own LineNumber, so the counter is reset and set per
                    // row.
                    lineNo = 0;
                    foreach (var drrow in RecoveryCostsEntities)
                    {
                        lineNo = drrow.LineNumber;

                        int iDept = 0;
                        // Both branches assign the department GetDepartmentNumber gives for the
                        // row's GLNumber, so iDept is that value.
                        if (NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(drrow.GLNumber) == 0)
                        {
                            iDept = 0;
                        }
                        else
                        {
                            iDept = NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(drrow.GLNumber);
                        }

                        Guid? CenterId;

                        // A blank centre name sends Guid.Empty, which SaveNewRecoveryCostData
                        // turns into DBNull.
                        if (string.IsNullOrWhiteSpace(drrow.CenterName))
                            CenterId = Guid.Empty;
                        else
                            CenterId = drrow.CenterID;

                        // A row is new when its line is 0, it has no return amount, and the work
                        // centre exists; lineNo then holds the new number for both saves.
                        if (lineNo == 0 && drrow.ReturnAmount == 0 && IsWorkCentreExists)
                        {
                            //Get the next line number to save for the current row
                            lineNo = GetRecoveryNextLineNumber(JobNumber);

                            this.SaveNewRecoveryCostData(JobNumber, SelectedWorkCenterItem.WorkCentreCode, lineNo,
                                drrow.GLNumber,
                                        iDept, CenterId, 0, 0, drrow.BOMNumber);

                        }

                        if (drrow.PostAmount > 0 || drrow.ReturnAmount > 0)
                        {
                            int Type = 0;
                            // A positive return amount makes Type 1, otherwise 0.
                            if (drrow.ReturnAmount > 0)
                            {
                                Type = 1;
                            }
                            else
                            {
                                Type = 0;

                            }

                            // ManAmount is sent as the amount, ToPostAmount as the post amount and
                            // PostAmount as the issue amount; the centre comes from
                            // drrow.CenterID, not the CenterId worked out above.
                            this.SaveManWIPCompOverhead(DocNumber, lineNo, drrow.GLNumber, iDept, drrow.CenterID, drrow.ManAmount,
                                                    drrow.PostedAmount, drrow.ToPostAmount, drrow.BOMNumber, Type, drrow.PostAmount, drrow.ReturnAmount);
                        }
                    }

                    // Each out-sequence serial or lot entry is saved with its own line, part,
                    // location and quantity; the expiry is cut to midnight when present.
                    foreach (SerialNumberAdjustEntity serialNumberAdjustEntity in _serialNumberAdjustEntities)
                    {
                        DateTime ExpDte;

                        if (serialNumberAdjustEntity.IsExpiryDateExists)
                            ExpDte = Convert.ToDateTime(serialNumberAdjustEntity.ExpiryDate?.ToString("yyyy-MM-dd 00:00:00"));
                        else
                            ExpDte = Convert.ToDateTime(serialNumberAdjustEntity.ExpiryDate);

                        this.SaveManWIPCompInvSerialOutSeqData(DocNumber, JobNumber, SelectedWorkCenterItem.WorkCentreCode, DateTime.Now, currentUser,
                                serialNumberAdjustEntity.SerialLotType, serialNumberAdjustEntity.LineNumber, serialNumberAdjustEntity.PartNumber, serialNumberAdjustEntity.Location,
                                serialNumberAdjustEntity.SerialNumber, serialNumberAdjustEntity.Quantity, serialNumberAdjustEntity.IsExpiryDateExists, ExpDte);
                    }

                    InvManufacturedService invManufacturedService = new InvManufacturedService();

                    // Runs the manufactured stock sync for this document with the fixed arguments
                    // shown.
                    invManufacturedService.SyncManufactured(DocNumber, 4, false, null, "");

                    // The job's type is set to 3 once all posting rows are saved.
                    this.UpdateTypeByJobID(JobNumber, 3);

                    try
                    {
                        // An UpdateWIPNumber failure is swallowed, so the posting still completes
                        // without it.
                        this.UpdateWIPNumber();
                    }
                    catch { }

                    // Each authorisation tracking object saves its entries under the final
                    // document number.
                    foreach (AuthorizeTracking authorizeTracking in authorizeTrackings)
                    {
                        authorizeTracking.Save(DocNumber, authorizeTrackingEntities);
                    }

                    // Documents filed under a temporary key are moved only when a file name was
                    // given and the key differs from DocNumber, ignoring case; example: key "abc"
                    // and DocNumber "WIP-000000042" moves them, key "wip-000000042" does not.
                    if (!String.IsNullOrEmpty(fileName) && !string.IsNullOrWhiteSpace(tempGuid) && !string.Equals(tempGuid, DocNumber, StringComparison.OrdinalIgnoreCase))
                    {
                        var docEnt = new DocumentEntity();

                        docEnt.DocumentNumber = tempGuid;

                        // This uses DocumentsSearch, which searches by document number only, not
                        // the filtered DocumentSearch.
                        var files = new List<DocumentEntity>(this.DocumentsSearch(docEnt));

                        foreach (var di in files)
                        {
                            di.DocumentNumber = DocNumber;
                            // Each document is re-saved under DocNumber; DocumentSave's scope
                            // joins this one, so the move commits together with the posting.
                            this.DocumentSave(di);
                        }
                    }

                    tempGuid = DocNumber;

                    // This is the only point where the scope is marked complete; an exception or
                    // the duplicate-key return before it rolls the posting back.
                    transaction.Complete();

                }

            }
            catch (Exception ex)
            {
                // The exception is rethrown after the using block has disposed the uncompleted
                // scope.
                throw ex;
            }

            // On success the result carries the posted document number and the GL journal number
            // as a string.
            getManufactureJobs.DocumentNumber = DocNumber;
            getManufactureJobs.JobDocID = JournalID.ToString();

            return getManufactureJobs;
        }

        /// <summary>
        /// For getting data from DB using documentsearch method
        /// </summary>
        /// <param name="documentEntity">documentEntity</param>
        /// <returns></returns>
        public IEnumerable<DocumentEntity> DocumentsSearch(DocumentEntity documentEntity)
        {
            // Searches documents by number through the DocumentsSearch procedure, calls
            // _dBContext.Save after reading, and returns the rows; ProcessWIP uses it to find
            // files stored under a temporary key.
            try
            {
                //Processor name
                _dBContext.ProcedureName = "DocumentsSearch";

                //Create Parameters
                _dBContext.CreateParameters();

                // Add the parameters
                _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber);

                // The rows are returned as ExecWithStoreProcedure gave them, without ToList.
                var results = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For writing the center lines values
        /// </summary>
        /// <param name="InventoryEntities">InventoryEntities</param>
        /// <param name="LabourEntities">LabourEntities</param>
        /// <param name="MachineryEntities">MachineryEntities</param>
        /// <param name="RecoveryCostsEntities">RecoveryCostsEntities</param>
        /// <param name="ProfitCenter">ProfitCenter</param>
        /// <param name="currentUser">currentUser</param>
        /// <param name="committedJournalID">the journal the centre entries are allocated against</param>
        private void WriteCenterEntries(ObservableCollection<InventoryWIPEntity> InventoryEntities, ObservableCollection<LabourEntity> LabourEntities,
        ObservableCollection<ManufactureMachineryEntity> MachineryEntities, ObservableCollection<AccountPickerDisplayEntity> RecoveryCostsEntities,
        Guid? ProfitCenter, String currentUser, long committedJournalID
        )
        {
            // For each labour, machinery and recovery row with a GL account and a centre, it reads
            // the committed journal's lines. Every line on that account gets a 100% allocation of
            // the row's ManAmount to the centre, saved through SaveAllCenterData. Any exception is
            // shown with ErrorDialog and not rethrown.
            try
            {
                // Labour
                for (int cntr = 0; cntr < LabourEntities.Count; cntr++)
                {
                    // Rows without a labour code are skipped.
                    if (!string.IsNullOrEmpty(LabourEntities[cntr].LabourCode) && LabourEntities[cntr].LabourCode.Length > 0)
                    {
                        string tempAccount = string.Empty;
                        // The labour code's GL number and centre come from GetGLnumberByLabCode; a
                        // null result clears the centre.
                        LabourEntity r = GetGLnumberByLabCode(LabourEntities[cntr].LabourCode);

                        if (r != null)
                        {
                            // Convert.ToString on a null CenterID gives an empty string, so a
                            // missing centre becomes Guid.Empty.
                            if (!string.IsNullOrEmpty(Convert.ToString(r.CenterID)))
                            {
                                ProfitCenter = r.CenterID;
                            }
                            else
                            {
                                ProfitCenter = Guid.Empty;
                            }

                            // tempAccount stays empty when no GL number is found, and then no
                            // journal line can match.
                            if (!string.IsNullOrEmpty(Convert.ToString(r.GLNumber)))
                            {
                                tempAccount = r.GLNumber;
                            }
                        }
                        else
                            ProfitCenter = Guid.Empty;

                        // Rows whose centre is Guid.Empty get no allocation.
                        if (ProfitCenter != Guid.Empty)
                        {
                            long journalID = committedJournalID;
                            bool enclosed = false;
                            int iEnclosed = 0;
                            List<CenterLinesEntity> JournalLines;
                            Centers centers = new Centers();

                            // enclosed is false here, so this branch runs and the journal lines
                            // are read with isTag 1.
                            if (!enclosed)
                            {
                                iEnclosed = 1;
                                JournalLines = GetJournalEntDataByJourID(journalID, iEnclosed).ToList();
                            }
                            else
                            {
                                JournalLines = GetJournalEntDataByJourID(journalID, iEnclosed).ToList();
                            }

                            // Only journal lines posted to the labour row's GL account are
                            // allocated.
                            foreach (CenterLinesEntity dr in JournalLines)
                            {
                                if (dr.AcctNumber == tempAccount)
                                {
                                    CenterLines newLine = new CenterLines
                                    {
                                        JournalLineNo = dr.JournalLineNo,
                                        AcctNumber = dr.AcctNumber,
                                        AcctDescription = dr.AcctDescription,
                                        AccountType = (AccountTypeEnum)dr.AccountType,
                                    };

                                    // The journal line's Revenue value is placed in the column for
                                    // its account type: 4 revenue, 5 expense, 1 asset, 2
                                    // liability. Any other type throws, which ends the method
                                    // through its dialog catch.
                                    switch (dr.AccountType)
                                    {
                                        case 4: //Revenue
                                            newLine.Revenue = dr.Revenue;
                                            newLine.Expense = 0;
                                            newLine.Asset = 0;
                                            newLine.Liability = 0;
                                            break;
                                        case 5: //Expense
                                            newLine.Revenue = 0;
                                            newLine.Expense = dr.Revenue;
                                            newLine.Asset = 0;
                                            newLine.Liability = 0;
                                            break;
                                        case 1: //Asset
                                            newLine.Revenue = 0;
                                            newLine.Expense = 0;
                                            newLine.Asset = dr.Revenue;
                                            newLine.Liability = 0;
                                            break;
                                        case 2: //Liability
                                            newLine.Revenue = 0;
                                            newLine.Expense = 0;
                                            newLine.Asset = 0;
                                            newLine.Liability = dr.Revenue;
                                            break;
                                        default:
                                            throw new ArgumentException("Account Type Invalid for Centers");
                                    }
                                    centers.CenterLinesList.Add(newLine);

                                    CenterLineEntity defLine = new CenterLineEntity
                                    {
                                        CenterDesc = "Auto Assign"
                                    };

                                    // Both branches assign the labour row's ManAmount, so the
                                    // allocation amount does not depend on the sign of dr.Revenue.
                                    if (dr.Revenue > 0)  //Revenue
                                        defLine.Amount = LabourEntities[cntr].ManAmount;
                                    else // Expense or Viceversa
                                        defLine.Amount = LabourEntities[cntr].ManAmount;

                                    // The whole amount goes to the one centre at 100 percent.
                                    defLine.Percent = 100;
                                    defLine.CenterID = ProfitCenter;

                                    // The allocation is attached to the centre line for the same
                                    // journal line number.
                                    centers.LineByJournal(dr.JournalLineNo).Add(defLine);

                                }
                            }

                            foreach (CenterLines item in centers.CenterLinesList)
                            {
                                foreach (CenterLineEntity drItem in item.CenterLineList)
                                {
                                    decimal Credits, Debits;
                                    decimal newAmount = drItem.Amount;
                                    // A positive amount is written as Debits and a negative one as
                                    // Credits with its sign flipped; example: 120 gives Debits 120
                                    // and Credits 0, -45 gives Credits 45 and Debits 0. Zero
                                    // throws.
                                    if (item.AccountType == AccountTypeEnum.Revenue || item.AccountType == AccountTypeEnum.Liability)
                                    {
                                        if (newAmount > 0)
                                        {
                                            Credits = 0;
                                            Debits = newAmount;
                                        }
                                        else if (newAmount < 0)
                                        {
                                            newAmount *= -1;
                                            Credits = newAmount;
                                            Debits = 0;
                                        }
                                        else
                                        {
                                            throw new ArgumentException("Amount can't be zero in allocations.");
                                        }
                                    }
                                    else if ((item.AccountType == AccountTypeEnum.Expense || item.AccountType == AccountTypeEnum.Asset))
                                    {
                                        {
                                            if (newAmount > 0)
                                            {
                                                Credits = 0;
                                                Debits = newAmount;
                                            }
                                            else if (newAmount < 0)
                                            {
                                                newAmount *= -1;
                                                Credits = newAmount;
                                                Debits = 0;
                                            }
                                            else
                                            {
                                                throw new ArgumentException("Amount can't be zero in allocations.");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any account type outside the four handled ones ends the
                                        // method here.
                                        throw new ArgumentException("Account Type cannot be equity in centers allocations.");
                                    }

                                    // The comment is the user name, " - " and today's short date,
                                    // cut to 50 characters.
                                    string mycomm = "";
                                    mycomm = currentUser + " - ";
                                    mycomm += DateTime.Now.ToShortDateString();
                                    mycomm = mycomm.Substring(0, Math.Min(mycomm.Length, 50));

                                    if (!enclosed)
                                    {
                                        iEnclosed = 1;
                                        // SaveAllCenterData receives the signed Amount, then
                                        // Credits and Debits in that order, with tag value 1.
                                        SaveAllCenterData(drItem.CenterID, journalID, item.JournalLineNo, drItem.Amount, Credits, Debits, mycomm, iEnclosed);
                                    }
                                    else
                                    {
                                        SaveAllCenterData(drItem.CenterID, journalID, item.JournalLineNo, drItem.Amount, Credits, Debits, mycomm, iEnclosed);
                                    }
                                }
                            }
                        }
                    }
                }

                // Machinery
                for (int cntr = 0; cntr < MachineryEntities.Count; cntr++)
                {
                    // Machinery rows follow the labour steps, with GL data from
                    // GetGLnumberByMachCode.
                    if (!string.IsNullOrEmpty(MachineryEntities[cntr].MachCode) && MachineryEntities[cntr].MachCode.Length > 0)
                    {
                        string tempAccount = string.Empty;
                        ManufactureMachineryEntity r = GetGLnumberByMachCode(MachineryEntities[cntr].MachCode);

                        // A null lookup result or an empty CenterID gives Guid.Empty, and the row
                        // is skipped.
                        if (r != null)
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(r.CenterID)))
                            {
                                ProfitCenter = r.CenterID;
                            }
                            else
                            {
                                ProfitCenter = Guid.Empty;
                            }

                            if (!string.IsNullOrEmpty(Convert.ToString(r.GLNumber)))
                            {
                                tempAccount = r.GLNumber;
                            }
                        }
                        else
                            ProfitCenter = Guid.Empty;

                        if (ProfitCenter != Guid.Empty)
                        {
                            long journalID = committedJournalID;
                            bool enclosed = false;
                            int iEnclosed = 0;
                            List<CenterLinesEntity> JournalLines;
                            Centers centers = new Centers();

                            // As for labour, the first branch runs and journal lines are read with
                            // isTag 1.
                            if (!enclosed)
                            {
                                iEnclosed = 1;
                                JournalLines = GetJournalEntDataByJourID(journalID, iEnclosed).ToList();
                            }
                            else
                            {
                                JournalLines = GetJournalEntDataByJourID(journalID, iEnclosed).ToList();
                            }

                            foreach (CenterLinesEntity dr in JournalLines)
                            {
                                // Only journal lines on the machine's GL account are allocated.
                                if (dr.AcctNumber == tempAccount)
                                {
                                    CenterLines newLine = new CenterLines();

                                    newLine.JournalLineNo = dr.JournalLineNo;
                                    newLine.AcctNumber = dr.AcctNumber;
                                    newLine.AcctDescription = dr.AcctDescription;
                                    newLine.AccountType = (AccountTypeEnum)dr.AccountType;

                                    // Same type-to-column mapping as for labour; unknown types
                                    // throw.
                                    switch (dr.AccountType)
                                    {
                                        case 4: //Revenue
                                            newLine.Revenue = dr.Revenue;
                                            newLine.Expense = 0;
                                            newLine.Asset = 0;
                                            newLine.Liability = 0;
                                            break;
                                        case 5: //Expense
                                            newLine.Revenue = 0;
                                            newLine.Expense = dr.Revenue;
                                            newLine.Asset = 0;
                                            newLine.Liability = 0;
                                            break;
                                        case 1: //Asset
                                            newLine.Revenue = 0;
                                            newLine.Expense = 0;
                                            newLine.Asset = dr.Revenue;
                                            newLine.Liability = 0;
                                            break;
                                        case 2: //Liability
                                            newLine.Revenue = 0;
                                            newLine.Expense = 0;
                                            newLine.Asset = 0;
                                            newLine.Liability = dr.Revenue;
                                            break;
                                        default:
                                            throw new ArgumentException("Account Type Invalid for Centers");
                                    }
                                    centers.CenterLinesList.Add(newLine);

                                    CenterLineEntity defLine = new CenterLineEntity
                                    {
                                        CenterDesc = "Auto Assign"
                                    };

                                    // Both branches assign the machinery row's ManAmount.
                                    if (dr.Revenue > 0)  //Revenue
                                        defLine.Amount = MachineryEntities[cntr].ManAmount;
                                    else // Expense or Viceversa
                                        defLine.Amount = MachineryEntities[cntr].ManAmount;

                                    defLine.Percent = 100;
                                    defLine.CenterID = ProfitCenter;

                                    centers.LineByJournal(dr.JournalLineNo).Add(defLine);

                                }
                            }

                            foreach (CenterLines item in centers.CenterLinesList)
                            {
                                foreach (CenterLineEntity drItem in item.CenterLineList)
                                {
                                    decimal Credits, Debits;
                                    decimal newAmount = drItem.Amount;
                                    // Same sign rule: positive to Debits, negative to Credits,
                                    // zero throws.
                                    if (item.AccountType == AccountTypeEnum.Revenue || item.AccountType == AccountTypeEnum.Liability)
                                    {
                                        if (newAmount > 0)
                                        {
                                            Credits = 0;
                                            Debits = newAmount;
                                        }
                                        else if (newAmount < 0)
                                        {
                                            newAmount *= -1;
                                            Credits = newAmount;
                                            Debits = 0;
                                        }
                                        else
                                        {
                                            throw new ArgumentException("Amount can't be zero in allocations.");
                                        }
                                    }
                                    else if ((item.AccountType == AccountTypeEnum.Expense || item.AccountType == AccountTypeEnum.Asset))
                                    {
                                        {
                                            if (newAmount > 0)
                                            {
                                                Credits = 0;
                                                Debits = newAmount;
                                            }
                                            else if (newAmount < 0)
                                            {
                                                newAmount *= -1;
                                                Credits = newAmount;
                                                Debits = 0;
                                            }
                                            else
                                            {
                                                throw new ArgumentException("Amount can't be zero in allocations.");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        throw new ArgumentException("Account Type cannot be equity in centers allocations.");
                                    }

                                    // Same comment text, cut to 50 characters.
                                    string mycomm = "";
                                    mycomm = currentUser + " - ";
                                    mycomm += DateTime.Now.ToShortDateString();
                                    mycomm = mycomm.Substring(0, Math.Min(mycomm.Length, 50));

                                    if (!enclosed)
                                    {
                                        iEnclosed = 1;
                                        // Saved with the signed amount and tag value 1.
                                        SaveAllCenterData(drItem.CenterID, journalID, item.JournalLineNo, drItem.Amount, Credits, Debits, mycomm, iEnclosed);
                                    }
                                    else
                                    {
                                        SaveAllCenterData(drItem.CenterID, journalID, item.JournalLineNo, drItem.Amount, Credits, Debits, mycomm, iEnclosed);
                                    }
                                }
                            }
                        }
                    }
                }

                // Recovery Cost  
                for (int cntr = 0; cntr < RecoveryCostsEntities.Count; cntr++)
                {
                    // Recovery rows need a non-empty GLNumber; no lookup is made, the account and
                    // centre come from the row itself.
                    if (!string.IsNullOrEmpty(RecoveryCostsEntities[cntr].GLNumber) && RecoveryCostsEntities[cntr].GLNumber.Length > 0)
                    {
                        string tempAccount = string.Empty;
                        // The account part is taken from the combined GLNumber with
                        // GetAccountNumber.
                        tempAccount = NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(RecoveryCostsEntities[cntr].GLNumber);

                        // The row's CenterID is used directly; a null value is not equal to
                        // Guid.Empty, so it passes the check below.
                        ProfitCenter = RecoveryCostsEntities[cntr].CenterID;

                        if (ProfitCenter != Guid.Empty)
                        {
                            long journalID = committedJournalID;
                            bool enclosed = false;
                            int iEnclosed = 0;
                            List<CenterLinesEntity> JournalLines;
                            Centers centers = new Centers();

                            if (!enclosed)
                            {
                                iEnclosed = 1;
                                JournalLines = GetJournalEntDataByJourID(journalID, iEnclosed).ToList();
                            }
                            else
                            {
                                JournalLines = GetJournalEntDataByJourID(journalID, iEnclosed).ToList();
                            }

                            // Only journal lines on the recovery account are allocated.
                            foreach (CenterLinesEntity dr in JournalLines)
                            {
                                if (dr.AcctNumber == tempAccount)
                                {
                                    CenterLines newLine = new CenterLines();

                                    newLine.JournalLineNo = dr.JournalLineNo;
                                    newLine.AcctNumber = dr.AcctNumber;
                                    newLine.AcctDescription = dr.AcctDescription;
                                    newLine.AccountType = (AccountTypeEnum)dr.AccountType;

                                    // Same type-to-column mapping; unknown types throw.
                                    switch (dr.AccountType)
                                    {
                                        case 4: //Revenue
                                            newLine.Revenue = dr.Revenue;
                                            newLine.Expense = 0;
                                            newLine.Asset = 0;
                                            newLine.Liability = 0;
                                            break;
                                        case 5: //Expense
                                            newLine.Revenue = 0;
                                            newLine.Expense = dr.Revenue;
                                            newLine.Asset = 0;
                                            newLine.Liability = 0;
                                            break;
                                        case 1: //Asset
                                            newLine.Revenue = 0;
                                            newLine.Expense = 0;
                                            newLine.Asset = dr.Revenue;
                                            newLine.Liability = 0;
                                            break;
                                        case 2: //Liability
                                            newLine.Revenue = 0;
                                            newLine.Expense = 0;
                                            newLine.Asset = 0;
                                            newLine.Liability = dr.Revenue;
                                            break;
                                        default:
                                            throw new ArgumentException("Account Type Invalid for Centers");
                                    }

                                    centers.CenterLinesList.Add(newLine);

                                    CenterLineEntity defLine = new CenterLineEntity
                                    {
                                        CenterDesc = "Auto Assign"
                                    };

                                    // Both branches assign the recovery row's ManAmount.
                                    if (dr.Revenue > 0)  //Revenue
                                        defLine.Amount = RecoveryCostsEntities[cntr].ManAmount;
                                    else // Expense or Viceversa
                                        defLine.Amount = RecoveryCostsEntities[cntr].ManAmount;

                                    defLine.Percent = 100;
                                    defLine.CenterID = ProfitCenter;

                                    centers.LineByJournal(dr.JournalLineNo).Add(defLine);

                                }
                            }

                            foreach (CenterLines item in centers.CenterLinesList)
                            {
                                foreach (CenterLineEntity drItem in item.CenterLineList)
                                {
                                    decimal Credits, Debits;
                                    decimal newAmount = drItem.Amount;
                                    // Same sign rule; a zero ManAmount throws.
                                    if (item.AccountType == AccountTypeEnum.Revenue || item.AccountType == AccountTypeEnum.Liability)
                                    {
                                        if (newAmount > 0)
                                        {
                                            Credits = 0;
                                            Debits = newAmount;
                                        }
                                        else if (newAmount < 0)
                                        {
                                            newAmount *= -1;
                                            Credits = newAmount;
                                            Debits = 0;
                                        }
                                        else
                                        {
                                            throw new ArgumentException("Amount can't be zero in allocations.");
                                        }
                                    }
                                    else if ((item.AccountType == AccountTypeEnum.Expense || item.AccountType == AccountTypeEnum.Asset))
                                    {
                                        {
                                            if (newAmount > 0)
                                            {
                                                Credits = 0;
                                                Debits = newAmount;
                                            }
                                            else if (newAmount < 0)
                                            {
                                                newAmount *= -1;
                                                Credits = newAmount;
                                                Debits = 0;
                                            }
                                            else
                                            {
                                                throw new ArgumentException("Amount can't be zero in allocations.");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        throw new ArgumentException("Account Type cannot be equity in centers allocations.");
                                    }

                                    // Same comment text, cut to 50 characters.
                                    string mycomm = "";
                                    mycomm = currentUser + " - ";
                                    mycomm += DateTime.Now.ToShortDateString();
                                    mycomm = mycomm.Substring(0, Math.Min(mycomm.Length, 50));

                                    if (!enclosed)
                                    {
                                        iEnclosed = 1;
                                        // Saved with the signed amount and tag value 1.
                                        SaveAllCenterData(drItem.CenterID, journalID, item.JournalLineNo, drItem.Amount, Credits, Debits, mycomm, iEnclosed);
                                    }
                                    else
                                    {
                                        SaveAllCenterData(drItem.CenterID, journalID, item.JournalLineNo, drItem.Amount, Credits, Debits, mycomm, iEnclosed);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are shown to the user here and not rethrown, so ProcessWIP carries on.
                ErrorDialog.ShowDialog(ex);
            }
        }

        /// <summary>
        /// For deleting DocumentsDelete from DB
        /// </summary>
        /// <param name="DocId">DocId</param>
        /// <returns></returns>
        public String DocumentsDelete(Int64 DocId)
        {
            // Deletes one stored document by id through prDocuments_Delete.
            try
            {

                //SP Name
                _dBContext.ProcedureName = "prDocuments_Delete";

                //Create Parameters
                _dBContext.CreateParameters();

                //Add the parameters
                _dBContext.AddParameters("lngDocumentID", DocId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());

                // This method returns "Done" with a capital D, unlike the "done" of the other
                // write methods, so callers comparing strings must match it exactly.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
          
        /// <summary>
        /// For Getting data from DB using documentnumber
        /// </summary>
        /// <param name="docnumber"></param>
        /// <returns></returns>
        public IEnumerable<ManJobEntity> GetParentJobID(string docnumber)
        {
            // Loads job rows for a parent BOM; the document number is sent as SQstrParentBOM.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetParentJobID";

                //Create Paramaters
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrParentBOM", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManJobEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting GetExcludeVisibleExplode
        /// </summary>
        /// <param name="docnumber">docnumber</param>
        /// <returns></returns>

        public IEnumerable<ManJobEntity> GetExcludeVisibleExplode(string docnumber)
        {
            // Loads job rows for the same SQstrParentBOM parameter through
            // GetExcludeVisibleExplode.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetExcludeVisibleExplode";

                //Create Paramaters
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrParentBOM", docnumber);

                return _dBContext.ExecWithStoreProcedure<ManJobEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For getting Child Jobdata
        /// </summary>
        /// <param name="parentJobNumber">parentJobNumber</param>
        /// <param name="docNumber">docNumber</param>
        /// <returns></returns>
        public IEnumerable<ManJobEntity> GetChildJobData(string parentJobNumber, string docNumber)
        {
            // Loads child job rows for a parent job id and a job number, sent as ParentJobID and
            // JobNumber.
            try
            {
                //Set the SP name
                _dBContext.ProcedureName = "GetChildJobData";

                //Create Paramaters
                _dBContext.CreateParameters();

                _dBContext.AddParameters("ParentJobID", parentJobNumber);
                _dBContext.AddParameters("JobNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<ManJobEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// The constructor passes false to the BaseService constructor and does nothing else.
        /// </summary>
        public ManufacturePostWIPService() : base(false)
        {
        }
    }
}
