/*
 * Reads and writes the records behind closing a manufacturing job: job and by-product data, the
 * inventory, labour, machinery and overhead costs held in work in progress, serial and lot
 * numbers, bin quantities, price lists, and the close records themselves. Most methods follow one
 * pattern on the inherited _dBContext: set ProcedureName, clear the parameter list with
 * CreateParameters, add named parameters, then run the procedure. A single value is read with
 * FirstOrDefault, and row sets are read into a list with ToList. Write methods call Save after
 * their procedure and return "done". SetupGLJournalEntry does not call a procedure; it builds a
 * GLEntry from the lines of an InvEntry plus variance and work-in-progress lines, and commits it
 * when the linked accounts load. GetLatestNextLotNumberForJobClose may also read the tblInv
 * repository before it runs its procedure.
 */
using Palladium.Common.Settings;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Entities.Manufacturing;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Xml;
using Palladium.BusinessService.HelperService;
using NorreLio.Obberen.Common;
using static Palladium.Common.Shared.SystemVariables;

namespace Palladium.BusinessService.Manufacturing
{
    /// <summary>
    /// Declares no fields of its own. Every query and write goes through the _dBContext inherited
    /// from BaseService, so the parameter list built by one method is what its own execute call
    /// sends.
    /// </summary>
    public class ManufactureJobCloseService : BaseService
    {
        /// <summary>
        /// The base service is built with false, and every method works through the shared
        /// _dBContext, which holds one procedure name and parameter list at a time, so calls on one
        /// instance must not overlap.
        /// </summary>
        public ManufactureJobCloseService() : base(false)
        {
        }
        /// <summary>
        /// Takes no arguments, but still calls CreateParameters so the list is empty rather than
        /// holding the parameters of an earlier call on the same context. The int is read from the
        /// first row of the procedure's result set.
        /// </summary>
        public int GetCountOfInvSerialLotType()
        {
            // Every method wraps its body the same way. A database or mapping error is caught and
            // rethrown to the caller, so no method turns a failure into a default value.
            try
            {
                // Each method sets the procedure name, resets the list, and adds parameters before
                // it asks GetExecuteSqlCommand for the command. Every method below keeps this
                // order, so the command it runs is built from its own name and list.
                _dBContext.ProcedureName = "GetCountOfInvSerialLotType";
                _dBContext.CreateParameters();
                // FirstOrDefault gives 0 when the procedure returns no row, so no row reads the
                // same as a count of zero.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Reads one flag from a parameterless procedure. The flag is the bool in the first row of
        /// the result set.
        /// </summary>
        public bool GetManPromtekIntegrationValue()
        {
            try
            {
                _dBContext.ProcedureName = "GetManPromtekIntegrationValue";
                _dBContext.CreateParameters();
                // No row reads as false.
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Returns the reference string from the first row for the job document id. When no row
        /// comes back, FirstOrDefault on a string sequence yields null, not an empty string, so a
        /// caller that uses the result directly must allow for null.
        /// </summary>
        public string GetReferenceByJobID(string JobId)
        {
            try
            {
                _dBContext.ProcedureName = "GetReferenceByJobID";
                _dBContext.CreateParameters();
                // SQJBDocID is the parameter name used for the job document id here and in most of
                // the job queries below. The value is passed exactly as the caller gives it.
                _dBContext.AddParameters("SQJBDocID", JobId);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// An unknown job and a job whose quantity really is zero both return 0m. The method gives
        /// no way to tell those two cases apart.
        /// </summary>
        public decimal GetQuantityByJobID(string JobId)
        {
            try
            {
                _dBContext.ProcedureName = "GetQuantityByJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", JobId);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// ToList reads every row into a list before the method returns. The caller gets finished
        /// data rather than a query that would run later against a context that may by then hold
        /// another procedure.
        /// </summary>
        public IEnumerable<InvEntity> GetManJobByProdDataByJobID(string JobId)
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobByProdDataByJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", JobId);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Looks up by job number, not by job document id like most of the other job queries.
        /// </summary>
        public decimal GetPostAmountByJobID(string JobId)
        {
            try
            {
                _dBContext.ProcedureName = "GetPostAmountByJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJobNumber", JobId);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Narrows the job-number lookup of GetPostAmountByJobID to one part. The part goes in as
        /// SQPartNumber beside SQJobNumber, and a missing row gives 0.
        /// </summary>
        public decimal GetPostAmountByPartNumber(string JobId, string PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPostAmountByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJobNumber", JobId);
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// This method and the next three read the cost components held in work in progress for one
        /// job. Each uses the same SQJBDocID parameter but its own procedure and row type; here the
        /// rows are inventory components mapped to InventoryWIPEntity.
        /// </summary>
        public IEnumerable<InventoryWIPEntity> GetManWIPCompInvAmountByJobID(string JobId)
        {
            try
            {
                _dBContext.ProcedureName = "GetManWIPCompInvAmountByJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", JobId);
                return _dBContext.ExecWithStoreProcedure<InventoryWIPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Labour components of the same job, mapped to LabourEntity. The query is keyed the same
        /// way as the inventory one.
        /// </summary>
        public IEnumerable<LabourEntity> GetManWIPCompLabAmountByJobID(string JobId)
        {
            try
            {
                _dBContext.ProcedureName = "GetManWIPCompLabAmountByJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", JobId);
                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Machinery components, mapped to ManufactureMachineryEntity.
        /// </summary>
        public IEnumerable<ManufactureMachineryEntity> GetManWIPCompMachAmountByJobID(string JobId)
        {
            try
            {
                _dBContext.ProcedureName = "GetManWIPCompMachAmountByJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", JobId);
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Overhead components come back as AccountPickerDisplayEntity rows rather than a
        /// cost-specific type. A caller therefore reads the overhead amounts through that entity's
        /// members.
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetManWIPCompOverheadAmountByJobID(string JobId)
        {
            try
            {
                _dBContext.ProcedureName = "GetManWIPCompOverheadAmountByJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", JobId);
                return _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Navigation queries give 0 when there is no journal before or after the given one.
        /// </summary>
        public long GetNavPreviousNumber(long JournalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetNavPreviousNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJournalID", JournalID);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// The counterpart of GetNavPreviousNumber. It takes the same SQJournalID and reads the
        /// first long of the result.
        /// </summary>
        public long GetNavNextNumber(long JournalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetNavNextNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJournalID", JournalID);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Keeps only the first row the procedure returns; any further rows for the same journal
        /// are dropped. GetManJobCloseDataByJourID returns all of them.
        /// </summary>
        public ManClosedJobEntity GetUserEnteredData(long JournalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserEnteredData";
                _dBContext.CreateParameters();
                // JournalID is a long and cannot be null, so this always passes the number itself.
                _dBContext.AddParameters("SQJournalID", JournalID==null?DBNull.Value:(object)JournalID);
                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Returns every close line recorded under one journal, for example one row per part closed
        /// in that posting.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetManJobCloseDataByJourID(long JournalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobCloseDataByJourID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJournalID", JournalID);
                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// GetSerialNumberDataByPartNumber takes the same two arguments under the same parameter
        /// names but runs a different procedure. The job number is sent as SQDocNumber.
        /// </summary>
        public IEnumerable<SerialNumberEntity> GetSerialNumberData(string JobNum, string PartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetSerialNumberData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", JobNum);
                _dBContext.AddParameters("SQPartNumber", PartNum);
                return _dBContext.ExecWithStoreProcedure<SerialNumberEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Filters by job and journal together. Its parameter names, SQstrJBDocId and SQlngJourID,
        /// differ from the SQJBDocID and SQJournalID used by the single-key queries, so each name
        /// has to match its own procedure.
        /// </summary>
        public IEnumerable<ManClosedJobEntity> GetManJobCloseDataByJobID(string JobId, long JournalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobCloseDataByJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrJBDocId", JobId);
                _dBContext.AddParameters("SQlngJourID", JournalID);
                return _dBContext.ExecWithStoreProcedure<ManClosedJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        public IEnumerable<SerialNumberEntity> GetSerialNumberDataByPartNumber(string JobNum, string PartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetSerialNumberDataByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", JobNum);
                _dBContext.AddParameters("SQPartNumber", PartNum);
                return _dBContext.ExecWithStoreProcedure<SerialNumberEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Sends a location name and bin code and returns the int result of ExecuteWithStoreProc.
        /// GetCountOfUserNameByUserID adds a user id to the same pair.
        /// </summary>
        public int GetCountOfUserName(string LocName, string BinLocCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetCountOfUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQBinLocCode", BinLocCode);
                // The count is whatever ExecuteWithStoreProc returns for this procedure, not a row
                // read from a result set as in the ExecWithStoreProcedure calls.
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        public int GetCountOfUserNameByUserID(string LocName, string BinLocCode, string UserID)
        {
            try
            {
                _dBContext.ProcedureName = "GetCountOfUserNameByUserID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQBinLocCode", BinLocCode);
                _dBContext.AddParameters("SQUserID", UserID);
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        public int GetManJobTypeValue(string JobID)
        {
            try
            {
                _dBContext.ProcedureName = "GetManJobTypeValue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", JobID);
                // The job type comes from the ExecuteWithStoreProc return value, the same way as
                // the count methods.
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Returns the part numbers the procedure finds for a location and bin. The location goes
        /// in as SQstrloc and the bin code as SQstrbin.
        /// </summary>
        public IEnumerable<string> GetPartNumberByLocName(string LocName, string BinCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetPartNumberByLocName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrloc", LocName);
                _dBContext.AddParameters("SQstrbin", BinCode);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Inventory rows for one part number, sent as SQstritem.
        /// </summary>
        public IEnumerable<InvEntity> GetInvDataByPartNum(string PartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDataByPartNum";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstritem", PartNum);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// When no serial type is passed but a part number is, the part's own serial type is looked
        /// up and used; if the part is not found the procedure receives null.
        /// </summary>
        public LatestNextLotNumberEntity GetLatestNextLotNumberForJobClose(string invSerialType, string PartNum = "")
        {
            try
            {
                // Starts from the passed serial type. For example, "X" with a part number is used
                // as is, a blank type with part "A1" is replaced by A1's type, and a blank type
                // with no part number is sent unchanged.
                string invSerType = invSerialType;
                if (string.IsNullOrWhiteSpace(invSerialType) && (!string.IsNullOrWhiteSpace(PartNum)))
                {
                    // Reads through the tblInv repository instead of a procedure, and does it
                    // before ProcedureName is set below. If several rows share the part number,
                    // only the first one's strInvSerialType is used.
                    invSerType = _dBContext.Repository<tblInv>().Table().Where(x => x.strPartNumber == PartNum).Select(x => x.strInvSerialType).FirstOrDefault();
                }
                // The procedure is GetLatestNextLotNumber, not the method's name, and its
                // parameter InvSerialType has no SQ prefix.
                _dBContext.ProcedureName = "GetLatestNextLotNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvSerialType", invSerType);
                return _dBContext.ExecWithStoreProcedure<LatestNextLotNumberEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Bin lines for one inventory document id, sent as SQstrInvDocID.
        /// </summary>
        public IEnumerable<InvExtBinEntity> GetInvBinData(string DocId)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvBinData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrInvDocID", DocId);
                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Sends a part number and a bar code and returns the bool in the first row. An empty
        /// result gives false, the same as a real false.
        /// </summary>
        public bool GetInvSerTypesData(string PartNum, string BarCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSerTypesData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", PartNum);
                _dBContext.AddParameters("SQBarCode", BarCode);
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Sends a file name and returns the int result of ExecuteWithStoreProc, like the other
        /// count methods.
        /// </summary>
        public int GetCountOflngIDByFileName(string FileName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCountOflngIDByFileName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQFileName", FileName);
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Returns a DataSet rather than entities, so each result set the procedure produces
        /// arrives as its own table. It is read by position or name, not mapped to a type.
        /// </summary>
        public DataSet ReadEN_XMLData(string XMLData,string JobID)
        {
            try
            {
                _dBContext.ProcedureName = "ReadEN_XML";
                _dBContext.CreateParameters();
                // The XML text is passed as a typed XML parameter read as one whole document, so
                // text that is not well-formed fails while the parameter is being read, before the
                // procedure runs.
                _dBContext.Parameters.Add(new SqlParameter("MyXML", System.Data.SqlDbType.Xml, 0, System.Data.ParameterDirection.Input, true, 0, 0, null, System.Data.DataRowVersion.Current, new SqlXml(new XmlTextReader(XMLData, XmlNodeType.Document, null))));
                // The job document id is added after the XML, so the list goes MyXML, then
                // SQJBDocID.
                _dBContext.AddParameters("SQJBDocID", JobID);
                // Passes the procedure name and the parameter list itself, not
                // GetExecuteSqlCommand and an array as the entity queries do.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Bin rows matching a part, a location and a bin code, each sent under its own SQstr
        /// parameter.
        /// </summary>
        public IEnumerable<InvLocationBinEntity> GetInvBinDataByBinCode(string PartNum, string LocName, string BinCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvBinDataByBinCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrLocName", LocName);
                _dBContext.AddParameters("SQstrBinCode", BinCode);
                return _dBContext.ExecWithStoreProcedure<InvLocationBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }

        }
        /// <summary>
        /// Posts one job-close journal and returns its journal number; the number stays 0 when the
        /// linked accounts cannot all be loaded, because the journal is then never committed.
        /// </summary>
        public long SetupGLJournalEntry(SalesHelperEntity salesHelper, InvEntry invEntry, System.Collections.ObjectModel.ObservableCollection<ManClosedJobEntity> manJobCloseEntities, decimal varTotal, bool isCloseChecked, decimal manTotal, decimal wipTotal)
        {
            // If anything in the try block throws, the exception propagates and this value is
            // never returned.
            long ReturnValue = 0;
            try
            {
                // The journal uses the customer currency with an exchange rate of exactly one, so
                // amounts are posted as given with no conversion.
                GLEntry theGLEntry = new GLEntry(salesHelper.JournalDate, salesHelper.CustomerCurrencyCode, decimal.One, false, salesHelper.UserName);
                // Marks the journal as an inventory-module miscellaneous transaction. These three
                // settings classify the posting and do not change any amount.
                theGLEntry.CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices;
                theGLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                theGLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Inventory;
                // The journal is tied to the most recent inventory tracking record so the ledger
                // lines can be traced back to the stock movement.
                theGLEntry.CustVendGenInvID = invEntry.GetLastInvTrackId().ToString();
                theGLEntry.EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                theGLEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                theGLEntry.Comment = "Manufacturing - Job Closed";
                // The document number becomes the journal source and is also passed as the
                // reference on every line added below, so all lines share one reference.
                theGLEntry.Source = salesHelper.DocumentNumber;

                // Each inventory entry adds its revenue, expense and variance lines, and the asset
                // line only when stock is integrated with the ledger, so with non-integrated stock
                // the journal carries no inventory asset movement.
                for (int index = 0; index < invEntry.EntriesCount; index++)
                {
                    // Each AddEntry takes its account, amount and credit flag from the inventory
                    // entry at this index, and passes zero or empty values for every other
                    // argument. For example, an entry with revenue 100 marked as credit adds one
                    // 100 credit line to its revenue account.
                    theGLEntry.AddEntry(invEntry.Entries(index).RevenueAccount, invEntry.Entries(index).AmountRevenue, invEntry.Entries(index).AmountRevenueIsCredit, salesHelper.DocumentNumber, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    theGLEntry.AddEntry(invEntry.Entries(index).ExpenseAccount, invEntry.Entries(index).AmountExp, invEntry.Entries(index).AmountExpIsCredit, salesHelper.DocumentNumber, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");

                    theGLEntry.AddEntry(invEntry.Entries(index).VarianceAccount, invEntry.Entries(index).AmountVariance, invEntry.Entries(index).AmountVarianceIsCredit, salesHelper.DocumentNumber, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    // With stock integrated, a fourth line per entry moves the asset account; with
                    // non-integrated stock that line is skipped.
                    if (!SystemVariables.PL_NonIntegratedStock)
                        theGLEntry.AddEntry(invEntry.Entries(index).AssetAccount, invEntry.Entries(index).AmountAsset, invEntry.Entries(index).AmountAssetIsCredit, salesHelper.DocumentNumber, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                }
                // Created before the variance and work-in-progress lines because those lines take
                // their accounts from its StandardCostVariance and WorkInProgress properties. For
                // example, with wipTotal 1000 and manTotal 800, closing credits 1000 to work in
                // progress and a partial posting credits 800.
                LinkedAccountForSetUpGLService linkedAccounts = new LinkedAccountForSetUpGLService(NorreLio.Obberen.Common.Settings.mSysVariables.dteCurrentYearBegan, "");
                // The standard cost variance line is posted only when the job is being closed and
                // the variance is not zero; the non-short-circuit & still evaluates both sides,
                // which has no side effects here.
                if (varTotal != decimal.Zero & isCloseChecked)
                {
                    // A positive variance is credited to the variance account and a negative one
                    // is debited at its absolute value, so the amount passed is never negative;
                    // for example a varTotal of -25.50 is posted as a 25.50 debit.
                    if (varTotal > decimal.Zero)
                        theGLEntry.AddEntry(linkedAccounts.StandardCostVariance, varTotal, true, salesHelper.DocumentNumber, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    else
                        theGLEntry.AddEntry(linkedAccounts.StandardCostVariance, (varTotal * -1), false, salesHelper.DocumentNumber, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                }
                // When closing, the whole work-in-progress total is credited out of work in
                // progress; otherwise only the manufactured total is, leaving the rest in work in
                // progress for a later close.
                if (isCloseChecked)
                    theGLEntry.AddEntry(linkedAccounts.WorkInProgress, wipTotal, true, salesHelper.DocumentNumber, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                else
                    theGLEntry.AddEntry(linkedAccounts.WorkInProgress, manTotal, true, salesHelper.DocumentNumber, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");

                // Commit needs the currency exchange, current earnings and retained earnings
                // accounts, so those are copied into the helper only after every linked account
                // has been read.
                if (linkedAccounts.GetAllAccounts())
                {
                    // The helper is filled only inside this branch, so when GetAllAccounts returns
                    // false, uCommit is not called at all.
                    GLEntryHelperEntity glEntryHelper = new GLEntryHelperEntity();                    
                    glEntryHelper.LinkedAcctTrans_CurrencyExchange = linkedAccounts.CurrencyExchange;
                    glEntryHelper.LinkedAcctTrans_CurrentEarnings = linkedAccounts.CurrentEarnings;
                    glEntryHelper.LinkedAcctCY_CurrentEarnings = linkedAccounts.CurrentEarnings;
                    glEntryHelper.LinkedAcctCY_RetainedEarnings = linkedAccounts.RetainedEarnings;
                    theGLEntry.uCommit(glEntryHelper, true, false, 0, false, decimal.Zero);
                }
                // Read after the commit attempt; if the commit was skipped this is whatever the
                // entry holds before committing.
                ReturnValue = theGLEntry.RETURNTransJournalNumber;
            }
            catch (Exception ex)
            {
                throw ex;

            }
            // Returned outside the try block, after the journal number has been read from the
            // entry.
            return ReturnValue;
        }
        /// <summary>
        /// Sends the job as SQDocID with a part number and returns ExecuteWithStoreProc's int.
        /// </summary>
        public int GetCountOfJobID(string JobId, string PartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetCountOfJobID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", JobId);
                _dBContext.AddParameters("SQPartNumber", PartNum);
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Writes one by-product row for the job: part, description, location and quantity.
        /// </summary>
        public string InsertManJobByProdData(string JobId, string PartNum, string PartDesc, string Location, decimal Qty)
        {
            try
            {
                _dBContext.ProcedureName = "InsertManJobByProdData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", JobId);
                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQPartDesc", PartDesc);
                _dBContext.AddParameters("SQLocation", Location);
                _dBContext.AddParameters("SQQty", Qty);
                // Every insert and update runs its procedure and then saves the context, and
                // returns the fixed text "done"; any failure is rethrown instead of being reported
                // through the return value.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        public string InsertManJobByProdSerialData(string JobId, string PartNum, string SerNum, decimal Qty, string Unit, bool isExpDate, DateTime ExpDate, int SerLotType, long BinId)
        {
            try
            {
                _dBContext.ProcedureName = "InsertManJobByProdSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", JobId);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrSerialNumber", SerNum);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrUnit", Unit);
                // The expiry flag is always sent. When it is false the date is still sent as
                // given, so the stored date holds whatever the caller passed.
                _dBContext.AddParameters("SQbitExpiryDate", isExpDate);
                // The expiry date is cut back to midnight so only the calendar day is stored and
                // lookups by day match; when there is no expiry date it is passed on unchanged.
                if (isExpDate)
                    ExpDate = Convert.ToDateTime(ExpDate.ToString("yyyy-MM-dd 00:00:00"));
                // A DateTime is a value type and is never null, so this always passes the date
                // itself.
                _dBContext.AddParameters("SQdteExpiryDate", ExpDate==null?DBNull.Value:(object)ExpDate);
                // The serial/lot type and bin id go in last, as plain int and long values.
                _dBContext.AddParameters("SQintSerialLotType", SerLotType);
                _dBContext.AddParameters("SQlngBinID", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }

        }
        /// <summary>
        /// Reads extended serial rows for one part and serial number pair.
        /// </summary>
        public IEnumerable<InvSerialExtEntity> GetInvSerExtData(string PartNum, string SerNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSerExtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrSerialNumber", SerNum);
                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Writes one tracking row for a serial number. It carries who made the change and when,
        /// the document and line it belongs to, the quantity, the location, the bin, and the expiry
        /// values.
        /// </summary>
        public string InsertSerialNumberTrackingData(string PartNum, string SerNum, string UserName, DateTime UpdateDate, int Type, string JobId, int LineNum, decimal Qty, string Location, int Status, bool isExpDate, DateTime ExpDate, long BinId)
        {
            try
            {
                _dBContext.ProcedureName = "InsertSerialNumberTrackingData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrSerialNumber", SerNum);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.AddParameters("SQdteUpdatedDate", UpdateDate);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQstrDocID", JobId);
                _dBContext.AddParameters("SQintLineNo", LineNum);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrLocation", Location);
                _dBContext.AddParameters("SQintStatus", Status);
                _dBContext.AddParameters("SQbitExpiryDate", isExpDate);
                // Expiry dates are stored at midnight for the same reason as in the job serial
                // insert, so the two records agree on the day.
                if (isExpDate)
                    ExpDate = Convert.ToDateTime(ExpDate.ToString("yyyy-MM-dd 00:00:00"));
                _dBContext.AddParameters("SQdteExpiryDate", ExpDate==null?DBNull.Value:(object)ExpDate);
                _dBContext.AddParameters("SQlngBinID", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Writes one close row for a part of the job. It carries the manufactured and closed
        /// quantities, unit cost and amount, and the journal id. LRC, AC and SC go to SQLRC,
        /// SQActualCost and SQStandardCost, and ManSC to SQManStandardCost.
        /// </summary>
        public string InsertManJobCloseData(string JobId, string PartNum, DateTime SysDate, DateTime JourDate, string UserName, int Type, decimal ManQty, decimal ManQtyClosed, decimal UnitCost, decimal ManAmount, long JourId, decimal LRC, decimal AC, decimal SC, bool ManSC, string FileName)
        {
            try
            {
                _dBContext.ProcedureName = "InsertManJobCloseData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", JobId);
                _dBContext.AddParameters("SQSystemDate", SysDate);
                _dBContext.AddParameters("SQJournalDate", JourDate);
                _dBContext.AddParameters("SQUserName", UserName);
                _dBContext.AddParameters("SQType", Type);
                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQManQty", ManQty);
                _dBContext.AddParameters("SQManQtyClosed", ManQtyClosed);
                _dBContext.AddParameters("SQManUnitCost", UnitCost);
                _dBContext.AddParameters("SQManAmount", ManAmount);
                _dBContext.AddParameters("SQJourID", JourId);
                _dBContext.AddParameters("SQLRC", LRC);
                _dBContext.AddParameters("SQActualCost", AC);
                _dBContext.AddParameters("SQStandardCost", SC);
                _dBContext.AddParameters("SQManStandardCost", ManSC);
                // The file name is stored with the close row; GetCountOflngIDByFileName takes a
                // file name as its only parameter.
                _dBContext.AddParameters("SQstrFileName", FileName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Reads its five values from the passed entity and sends them to prManCloseJobBin_Save.
        /// </summary>
        public string SaveManCloseJobBin(InvDocDTBinEntity invDocDTBinEntity)
        {
            try
            {
                // An existing bin line or a new one is written through the same save procedure,
                // keyed by the passed Id.
                _dBContext.ProcedureName = "prManCloseJobBin_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngId", invDocDTBinEntity.Id);
                // The entity's DocId is sent under the name SQstrOrdPGDocID, not under any of the
                // job id names used elsewhere.
                _dBContext.AddParameters("SQstrOrdPGDocID", invDocDTBinEntity.DocId);
                _dBContext.AddParameters("SQintLineNo", invDocDTBinEntity.LineNo);
                _dBContext.AddParameters("SQlngBinId", invDocDTBinEntity.BinId);
                _dBContext.AddParameters("SQdecQty", invDocDTBinEntity.Qty);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Sends one part number and one decimal under SQPartNumber and SQLastPPUnit.
        /// </summary>
        public string UpdateInvData(string PartNum, decimal LastPPUnit)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQLastPPUnit", LastPPUnit);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Runs GetInvPriceListdata with the part number alone, and returns its first result set as
        /// a DataTable instead of entities.
        /// </summary>
        public DataTable GetInvPriceListdata(string PartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvPriceListdata";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                // This overload takes the procedure name, while the otherwise identical
                // GetPricelistItemDetailsData passes the built command; both run
                // GetPricelistItemDetails with the same parameters.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Both this method and GetPricelistItemDetailsData run GetPricelistItemDetails with the
        /// same six parameters in the same order. This one hands ExecWithStoreProcedureDataTable
        /// the procedure name; the other hands it the built command.
        /// </summary>
        public DataTable GetPricelistItemDetails(string PartNum, int Type2, int Type4, string PriceList, string PriceLvlType, Guid PriceBaseId)
        {
            try
            {
                _dBContext.ProcedureName = "GetPricelistItemDetails";
                _dBContext.CreateParameters();
                // These parameters use the Sql prefix rather than SQ, and SqlPriceBaseId also
                // appears in UpdateInvPriceData, so the names must match what the procedures
                // expect.
                _dBContext.AddParameters("SqlPriceBaseId", PriceBaseId);
                _dBContext.AddParameters("SqlPricelist", PriceList);
                _dBContext.AddParameters("SqlPartNumber", PartNum);
                _dBContext.AddParameters("SqlPriceLevelType", PriceLvlType);
                _dBContext.AddParameters("SqlType2", Type2);
                _dBContext.AddParameters("SqlType4", Type4);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        public DataTable GetPricelistItemDetailsData(string PartNum, int Type2, int Type4, string PriceList, string PriceLvlType, Guid PriceBaseId)
        {
            try
            {
                _dBContext.ProcedureName = "GetPricelistItemDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SqlPriceBaseId", PriceBaseId);
                _dBContext.AddParameters("SqlPricelist", PriceList);
                _dBContext.AddParameters("SqlPartNumber", PartNum);
                _dBContext.AddParameters("SqlPriceLevelType", PriceLvlType);
                _dBContext.AddParameters("SqlType2", Type2);
                _dBContext.AddParameters("SqlType4", Type4);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Writes a selling value for one part within one price list and price base.
        /// </summary>
        public string UpdateInvPriceData(string Pricelist, Guid PriceBaseId, string PartNum, decimal Selling)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvPriceData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPricelist", Pricelist);
                _dBContext.AddParameters("SqlPriceBaseId", PriceBaseId);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQdecSelling", Selling);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Sends a type value for one job document. UpdateManWIPData sends the same two parameters
        /// to a different procedure, so a caller closing a job can update the job and its
        /// work-in-progress rows with the same type.
        /// </summary>
        public string UpdateManJobDataByDocId(int Type, string DocId)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateManJobDataByDocId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQType", Type);
                _dBContext.AddParameters("SQJBDocID", DocId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        public string UpdateManWIPData(int Type, string DocId)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateManWIPData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQType", Type);
                _dBContext.AddParameters("SQJBDocID", DocId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
    }
}
