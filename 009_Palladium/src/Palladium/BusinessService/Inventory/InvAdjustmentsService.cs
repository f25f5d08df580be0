/*
 * Reads and files inventory adjustment, issue requisition, internal requisition and branch
 * transfer order documents. It reaches the database mostly through stored procedures on the
 * inherited _dBContext, plus a few LINQ queries on its repositories. Nearly every lookup follows
 * the same sequence on that one shared context: set ProcedureName, call CreateParameters, add
 * named parameters, then execute. Because the context's procedure name and parameter list are
 * overwritten on each call, one instance must not run two calls at once. The four FileRecord
 * methods run inside a read-uncommitted TransactionScope and write the header, detail rows (as
 * table-valued parameters on SQL Server), serial data and attachments, then either post journal
 * entries or sync allocation figures. Any failure is stored in the helper's ExceptionData instead
 * of thrown, and since Complete is never reached the whole filing rolls back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.Entities.Inventory;
using Palladium.BusinessService.HelperService;
using System.Collections;
using Microsoft.SqlServer.Server;
using Palladium.Model;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Holds no state of its own apart from commonService. Every database call goes through the
    /// inherited _dBContext, whose ProcedureName and Parameters are replaced by each call, so the
    /// order of the set-procedure, create-parameters, add-parameters and execute steps inside each
    /// method matters and calls on one instance run in sequence.
    /// </summary>
    public class InvAdjustmentsService : BaseService
    {
        /// <summary>
        /// Used by the adjustment, issue and internal requisition FileRecord paths to look up
        /// documents attached under the helper's TempGuid and save them against the final document
        /// number. The branch transfer path uses it only for the lookup.
        /// </summary>
        private CommonService commonService;

        /// <summary>
        /// Creates commonService once, so every FileRecord call made on this instance reuses the
        /// same CommonService rather than building a new one per filing.
        /// </summary>
        public InvAdjustmentsService()
            : base(false)
        {

            commonService = new CommonService("", false);
        }

        /// <summary>
        /// Returns the locations the GetInvAdjustmentLocations procedure yields for userName.
        /// ToList materialises the rows, so the result is fully read before the method returns and
        /// the caller gets a list rather than a live query.
        /// </summary>
        public IEnumerable<InvLocEntity> GetInvAdjustmentLocations(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvAdjustmentLocations";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                return _dBContext.ExecWithStoreProcedure<InvLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the next document number for one adjustment type, computed by the procedure. The
        /// type codes match GetUserDataInvAdjustments: 1 adjustments, 2 internal requisitions, 3
        /// issue requisitions, 4 transfers. FirstOrDefault yields 0 when the procedure returns no
        /// row.
        /// </summary>
        public long GetNextDocNumberInvAdjustments(int adjustmentType)
        {
            try
            {
                _dBContext.ProcedureName = "GetNextDocNumberInvAdjustments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AdjustmentType", adjustmentType);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the highest transfer order document id the procedure reports. It takes no
        /// parameters, but CreateParameters is still called so that values left from an earlier
        /// call are not reused. FirstOrDefault gives 0 when no row comes back.
        /// </summary>
        public long GetInvTrfOrdDocMAXId()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTrfOrdDocMAXId";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the profit-center and project flags for internal requisitions, issues and
        /// adjustments from the first tblCoOpt row into a CoOptEntity. Returns null when tblCoOpt
        /// is empty, so callers must check the result before reading any flag.
        /// </summary>
        public CoOptEntity GetDefaultInvAdjDetails()
        {
            try
            {
                var result = _dBContext.Repository<tblCoOpt>().Table().Select(defaultdetails => new CoOptEntity
                {
                    ProjInvIntReq = defaultdetails.bitProjInvIntReq,
                    PCInvIssReq = defaultdetails.bitPCInvIssReq,
                    PCAllocPerc = defaultdetails.bitPCAllocPerc,
                    ProjInvIssReq = defaultdetails.bitProjInvIssReq,
                    PCInvAdj = defaultdetails.bitPCInvAdj,
                    ProjInvAdj = defaultdetails.bitProjInvAdj
                }).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true only when a tblInvIntReqDoc row with this id exists and its bitCleared flag
        /// is set. A missing row gives the default value from FirstOrDefault, which
        /// Convert.ToBoolean turns into false.
        /// </summary>
        public bool GetClearedFromInvIntReqDoc(string docNumber)
        {
            try
            {
                var result = (from m in _dBContext.Repository<tblInvIntReqDoc>().Table()
                              where m.strInvIntReqDocID == docNumber
                              select m.bitCleared).FirstOrDefault();
                return Convert.ToBoolean(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts tblInvIntReqDoc rows whose strInvIssReqDocID equals docNr, that is, internal
        /// requisitions that point at that issue document. The result is 0 when no requisition
        /// carries the number.
        /// </summary>
        public int GetCountInvIssReqDoc(string docNr)
        {
            try
            {

                return (from m in _dBContext.Repository<tblInvIntReqDoc>().Table()
                        where m.strInvIssReqDocID == docNr
                        select m.strInvIssReqDocID).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the user name and system date recorded on a document. adjustmentType selects the
        /// source: 1 reads tblInvAdjDoc, 2 reads tblInvIntReqDoc, 3 reads tblInvIssReqDoc, and 4
        /// calls GetUserEnteredBTO.
        /// </summary>
        public OrderDocEntity GetUserDataInvAdjustments(string docNumber, int adjustmentType)
        {
            try
            {
                // When adjustmentType is outside 1 to 4, no case matches and this empty entity is
                // returned. When the type is valid but the document is not found, FirstOrDefault
                // returns null and that null is returned instead, so callers must handle both
                // shapes.
                OrderDocEntity result = new OrderDocEntity();
                switch (adjustmentType)
                {
                    //AdjustmentsInv
                    case 1:
                        // Only SystemDate and UserName are projected, so the returned entity has
                        // no other fields set. Cases 2 and 3 repeat this projection against the
                        // requisition tables with their own id columns.
                        result = _dBContext.Repository<tblInvAdjDoc>().Table().Where(i => i.strAdjDocID == docNumber)
                               .Select(invoiveDoc => new OrderDocEntity
                               {
                                   SystemDate = invoiveDoc.dteSystemDate,
                                   UserName = invoiveDoc.strUserName
                               }).FirstOrDefault();
                        break;
                    //AdjustmentRequisition
                    case 2:
                        result = _dBContext.Repository<tblInvIntReqDoc>().Table().Where(i => i.strInvIntReqDocID == docNumber)
                                                      .Select(invoiveDoc => new OrderDocEntity
                                                      {
                                                          SystemDate = invoiveDoc.dteSystemDate,
                                                          UserName = invoiveDoc.strUserName
                                                      }).FirstOrDefault();
                        break;
                    // AdjustmentsIssue
                    case 3:
                        result = _dBContext.Repository<tblInvIssReqDoc>().Table().Where(i => i.strInvIssReqDocID == docNumber)
                                                      .Select(invoiveDoc => new OrderDocEntity
                                                      {
                                                          SystemDate = invoiveDoc.dteSystemDate,
                                                          UserName = invoiveDoc.strUserName
                                                      }).FirstOrDefault();
                        break;
                    //AdjustmentsTransfer
                    case 4:
                        // Transfer orders are read through the GetUserEnteredBTO procedure with a
                        // DocID parameter rather than a table query, and the first row it returns,
                        // or null, becomes the result.
                        _dBContext.ProcedureName = "GetUserEnteredBTO";

                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocID", docNumber);
                        result = _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the neighbouring document number for docNumber within one adjustment type, in
        /// the direction set by isPrevious. The result is null when the procedure yields no row.
        /// </summary>
        public string NavigateDocumentAdjustments(string docNumber, bool isPrevious, int adjustmentType)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateDocumentAdjustments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                _dBContext.AddParameters("AdjustmentType", adjustmentType);

                string result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the header fields of one document of the given adjustment type, passing
        /// isConversion through to the procedure. Returns null when no row matches.
        /// </summary>
        public Entities.Inventory.InvAdjustmentsEntity GetInvAdjustmentsDetails(string docNumber, int adjustmentType, bool isConversion)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvAdjustmentsDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("AdjustmentType", adjustmentType);
                _dBContext.AddParameters("IsConversion", isConversion);

                var results = _dBContext.ExecWithStoreProcedure<InvAdjustmentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the grid lines of one document as a materialised list. The parameter set depends
        /// on adjustmentType, so one procedure serves all document types.
        /// </summary>
        public IEnumerable<InvAdjustmentsDocEntity> GetInvAdjustmentsGridData(string docNumber, int adjustmentType, bool isConversion, string location, string toLocation)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvAdjustmentsGridData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("AdjustmentType", adjustmentType);
                _dBContext.AddParameters("IsConversion", isConversion);

                // Only transfer orders (type 4) send the source and destination locations. For
                // every other type the procedure receives just DocNumber, AdjustmentType and
                // IsConversion, and location and toLocation are ignored.
                if (adjustmentType == 4)
                {
                    _dBContext.AddParameters("LocNumber", location);
                    _dBContext.AddParameters("ToLocNumber", toLocation);
                }

                var results = _dBContext.ExecWithStoreProcedure<InvAdjustmentsDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the serial and lot rows stored for one line of a document. Unlike most lookups
        /// in this class, the result is handed back without ToList or FirstOrDefault.
        /// </summary>
        public IEnumerable<OrderDocDTSerialEntity> GetOrderDocDTSerialDataInvAdjustments(string documentNumber, int docLineNumber, int adjustmentType)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDTSerialDataInvAdjustments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", documentNumber);
                _dBContext.AddParameters("DocLineNumber", docLineNumber);
                _dBContext.AddParameters("AdjustmentType", adjustmentType);

                IEnumerable<OrderDocDTSerialEntity> results = _dBContext.ExecWithStoreProcedure<OrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decides whether profit-center allocation may be removed from an adjustment's journal. It
        /// looks up the journal, and when center entries exist it lists their accounts in a Yes/No
        /// message box. On Yes it deletes them and returns true; on No it returns false. In every
        /// other case it returns true without asking.
        /// </summary>
        public bool AllowProfitCenterAllocInvAdjustments(string docNumber)
        {

            try
            {
                // Only the Yes path writes anything and reaches Complete. Every earlier return
                // disposes the scope uncommitted, which has no effect because nothing was written
                // before those returns.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    long journalID = 0;
                    string accounts = string.Empty;
                    DateTime journalDate = new DateTime();
                    bool useThisYear = false;
                    // Journal id and journal date come from the adjustment header. An unknown
                    // docNumber leaves journalID at 0 and journalDate at DateTime.MinValue.
                    var docDetails = _dBContext.Repository<tblInvAdjDoc>().Table().Where(x => x.strAdjDocID == docNumber)
                                        .Select(x => new InvoiceDocEntity
                                        {
                                            JourID = x.lngJourID,
                                            JournalDate = x.dteJournalDate
                                        }).FirstOrDefault();
                    if (docDetails != null)
                    {
                        journalID = Convert.ToInt64(docDetails.JourID);
                        journalDate = docDetails.JournalDate;
                    }
                    // The journal date picks the year table. A date on or after the current year
                    // start uses tblCenterEnt; a date on or after last year's start uses
                    // tblCenterEntLY; anything older returns true with no prompt. A missing
                    // document, whose date stayed at DateTime.MinValue, therefore returns true
                    // here.
                    if (journalDate >= mSysVariables.dteCurrentYearBegan)
                    {
                        useThisYear = true;
                    }
                    else if (journalDate >= mSysVariables.dteLYStarted)
                    {
                        useThisYear = false;
                    }
                    else
                    {
                        return true;
                    }
                    // Asks GetJournalCenterData for the account numbers that carry center entries
                    // on this journal, in the year table chosen above.
                    _dBContext.ProcedureName = "GetJournalCenterData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JournalID", journalID);
                    _dBContext.AddParameters("IsCurrentYearAdjust", useThisYear);
                    var accountNoList = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // When no accounts come back, nothing is allocated to centers, so the method
                    // returns true without showing a prompt.
                    if (accountNoList != null && accountNoList.Count() > 0)
                    {
                        foreach (var account in accountNoList)
                        {
                            // Builds the account list one account per line, e.g. accounts 1000 and
                            // 2000 give 1000, newline, 2000, newline. This text fills the
                            // placeholder in ProfitCenterAllocDisable.
                            accounts += account + Environment.NewLine;
                        }
                        // The modal Windows Forms dialog blocks this call until the user answers,
                        // and the transaction scope stays open until then.
                        var response = System.Windows.Forms.MessageBox.Show(String.Format(SystemVariables.ProfitCenterAllocDisable, accounts), SystemVariables.ApplicationProductName,
                                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                        if (response == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Deletes every center entry for this journal from the table that
                            // matches the year chosen above. The delete only commits when
                            // transactionScope.Complete runs below.
                            if (useThisYear)
                            {
                                _dBContext.Repository<tblCenterEnt>().Delete(c => c.lngJourID == journalID);
                            }
                            else
                            {
                                _dBContext.Repository<tblCenterEntLY>().Delete(c => c.lngJourID == journalID);
                            }
                        }
                        else { return false; }
                    }
                    else { return true; }

                    transactionScope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Reads stock extension data for one part at one location. Note that this procedure uses
        /// lower-case parameter names. Returns null when no row comes back.
        /// </summary>
        public GetInvInvExtDataEntity GetInvAdjustmentsInvExtData(string partNumber, string locName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvAdjustmentsInvExtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("partNumber", partNumber);
                _dBContext.AddParameters("locName", locName);

                GetInvInvExtDataEntity result = _dBContext.ExecWithStoreProcedure<GetInvInvExtDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the bin id and bin code that the procedure gives for a part at a location,
        /// mapped onto an InvAdjustmentsDocEntity. Returns null when the part has no bin at that
        /// location.
        /// </summary>
        public Entities.Inventory.InvAdjustmentsDocEntity GetBinCodeandBinIdByLocNameandPartNumber(string partNumber, string locName)
        {
            try
            {
                _dBContext.ProcedureName = "GetBinCodeandBinIdByLocNameandPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", locName);

                var result = _dBContext.ExecWithStoreProcedure<Entities.Inventory.InvAdjustmentsDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the inventory, project and unit-of-measure counts from three output parameters and
        /// joins them into one comma-separated string, e.g. 3,0,1. The method is marked async but
        /// contains no await, so it runs to completion synchronously and returns a task that is
        /// already finished.
        /// </summary>
        public async Task<string> GetInvandProjectCountsforAdjustment(string partNumber, string location, string projectNumber, string unit)
        {
            try
            {
                int inventoryCount = 0;
                int projectCount = 0;
                int uomCount = 0;

                // A null project number or unit is replaced by an empty string, so the procedure
                // always receives a value for every input parameter.
                List<SqlParameter> oParamList = new List<SqlParameter>()
                {
                    new SqlParameter { ParameterName = "@PartNumber", Value = partNumber },
                    new SqlParameter { ParameterName = "@LocName", Value = location },
                    new SqlParameter { ParameterName = "@ProjNumber", Value = projectNumber ?? "" },
                    new SqlParameter { ParameterName = "@Unit", Value = unit ?? "" },
                    new SqlParameter("@InventoryCount", System.Data.SqlDbType.Int) {Direction = System.Data.ParameterDirection.Output},
                    new SqlParameter("@ProjectCount", System.Data.SqlDbType.Int) {Direction = System.Data.ParameterDirection.Output},
                    new SqlParameter("@UOMCount", System.Data.SqlDbType.Int) {Direction = System.Data.ParameterDirection.Output}
                };

                // Runs through ADONetOperations on the connection string in
                // SystemVariables.PL_CurrentConnectionString, outside _dBContext. Output
                // parameters are read straight from oParamList after the call.
                ADONetOperations.ADOExecuteNonQuery(SystemVariables.PL_CurrentConnectionString, "GetInvandProjectCountsforAdjustment", oParamList, 0);

                // The outputs are read by position 4, 5 and 6, which matches their order in
                // oParamList. Reordering or inserting entries in that list would change which
                // count lands in which variable.
                inventoryCount = Convert.ToInt32(oParamList[4].Value);
                projectCount = Convert.ToInt32(oParamList[5].Value);
                uomCount = Convert.ToInt32(oParamList[6].Value);
                // The output order is fixed as inventory, project, unit of measure, so callers
                // that split on commas rely on this order.
                return String.Format("{0},{1},{2}", inventoryCount, projectCount, uomCount);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns unit-of-measure details for a part, location and unit, used when importing
        /// adjustments. Returns null when the procedure finds no row.
        /// </summary>
        public Entities.Inventory.InvAdjustmentsDocEntity GetInvUOMDetailsforImportAdjustment(string partNumber, string locName, string unit)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvUOMDetailsforImportAdjustment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", locName);
                _dBContext.AddParameters("Unit", unit);

                var result = _dBContext.ExecWithStoreProcedure<Entities.Inventory.InvAdjustmentsDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads grid details for one part or barcode. The document type picks the procedure:
        /// Transfer uses GetBranchTransferOrderDetails, Issue uses GetIssueRequisitionDetails, and
        /// every other type uses GetInvAdjustGridDetails. Returns the first row, or null.
        /// </summary>
        public InvAdjustmentDetailsEntity GetInvAdjDetails(string partNumber, string barCode, string location, string toLocation,
                                                string unit, string empNumber, mEnums.PL_AdjustmentDocType pL_AdjustmentDocType)
        {
            try
            {
                string procedureName = "GetInvAdjustGridDetails";

                // procedureName starts as GetInvAdjustGridDetails and is replaced only for
                // Transfer and Issue, so any new document type falls back to the adjustment
                // procedure.
                if (pL_AdjustmentDocType == mEnums.PL_AdjustmentDocType.Transfer)
                {
                    procedureName = "GetBranchTransferOrderDetails";
                }
                else if (pL_AdjustmentDocType == mEnums.PL_AdjustmentDocType.Issue)
                {
                    procedureName = "GetIssueRequisitionDetails";
                }
                _dBContext.ProcedureName = procedureName;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber);
                _dBContext.AddParameters("BarCode", barCode);
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("ToLocation", toLocation);
                // A blank or whitespace unit is left out of the call entirely, rather than being
                // sent as an empty value.
                if (!string.IsNullOrWhiteSpace(unit))
                {
                    _dBContext.AddParameters("Unit", unit);
                }
                // EmpNumber is added only for Issue documents, and only when it has text. The
                // other two procedures never receive it.
                if ((pL_AdjustmentDocType == mEnums.PL_AdjustmentDocType.Issue) && (!string.IsNullOrWhiteSpace(empNumber)))
                {
                    _dBContext.AddParameters("EmpNumber", empNumber);
                }
                var result = _dBContext.ExecWithStoreProcedure<InvAdjustmentDetailsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the serial or lot type settings for one part. Returns null when the part has no
        /// serial type row.
        /// </summary>
        public InvSerialTypeEntity GetInvAdjustmentsSerialTypeData(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvAdjustmentsSerialTypeData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);

                var results = _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads three option flags from the first tblCoOpt row into a CoOptEntity. Returns null
        /// when tblCoOpt is empty.
        /// </summary>
        public CoOptEntity GetInvAdjustCoOpts()
        {
            try
            {
                var result = _dBContext.Repository<tblCoOpt>().Table().Select(InvAdjustCoOpts => new CoOptEntity
                {
                    IsManPromtekRead = InvAdjustCoOpts.bitManPromtekRead,
                    InvAdjustWHTransferCost = InvAdjustCoOpts.bitInvAdjustWHTransferCost,
                    InvEmpLineLevel = InvAdjustCoOpts.bitInvEmpLevel,

                }).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns employees formatted as number, space, dash, space, name. For example, number E01
        /// and name Stores give E01 - Stores.
        /// </summary>
        public List<string> GetInvEmployeeList()
        {
            try
            {

                _dBContext.ProcedureName = "GetInvEmployeeList";
                _dBContext.CreateParameters();
                var empList = _dBContext.ExecWithStoreProcedure<EmployeeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                List<string> empNumberList = new List<string>();
                if (empList == null)
                {
                    return null;
                }
                else
                {
                    foreach (var item in empList)
                    {
                        // Builds the entries in the order the procedure returns the employees; no
                        // sorting is done here.
                        empNumberList.Add(item.EmployeeNumber + " - " + item.EmployeeName);
                    }
                    return empNumberList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the approval document limits that the procedure selects for the given limit
        /// amount, as a DataTable built from the context's current procedure name and parameters.
        /// </summary>
        public DataTable GetApprovalsDocLimitByLimit(decimal limit)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalsDocLimitByLimit";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Limit", limit);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns an IQueryable ordered by StatusTypeCode without running it. The database is only
        /// read when the caller enumerates the result, after this try block has already exited.
        /// </summary>
        public IEnumerable<StatusTypesEntity> GetAllStatusTypes()
        {
            try
            {
                return _dBContext.Repository<tblStatusType>().Table().Select(statustypes => new StatusTypesEntity
                {
                    ID = statustypes.lngID,
                    StatusTypeCode = statustypes.strStatusTypeCode,
                    StatusTypeDesc = statustypes.strStatusTypeDesc,
                    Inactive = statustypes.bitInactive
                }).OrderBy(j => j.StatusTypeCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same deferred pattern as GetAllStatusTypes, for requisition reasons ordered by
        /// RequisitionReasonCode. Enumeration, and any database error it raises, happens at the
        /// caller.
        /// </summary>
        public IEnumerable<RequisitionReasonEntity> GetAllRequisitionReasonReasons()
        {
            try
            {
                return _dBContext.Repository<tblRequisitionReason>().Table().Select(requisitionreason => new RequisitionReasonEntity
                {
                    ID = requisitionreason.lngID,
                    RequisitionReasonCode = requisitionreason.strIRReasonCode,
                    RequisitionReasonDesc = requisitionreason.strIRReasonDesc,
                    Inactive = requisitionreason.bitInactive
                }).OrderBy(j => j.RequisitionReasonCode);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the quantity of a part already used by an employee between startDate and
        /// endDate, as computed by the procedure. FirstOrDefault gives 0 when no row comes back.
        /// </summary>
        public decimal GetApproveNonBudgetItemsUsedQty(DateTime startDate, DateTime endDate, string empNumber, string part)
        {
            try
            {
                _dBContext.ProcedureName = "GetApproveNonBudgetItemsUsedQty";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                _dBContext.AddParameters("EmpNumber", empNumber);
                _dBContext.AddParameters("Part", part);

                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ClearPO(string purchaseOrderDocID)
        {
            try
            {
                _dBContext.ProcedureName = "UpdatePOClear";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", purchaseOrderDocID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the single flag returned by IsIREnforceSecurity. The result is false when the
        /// procedure returns no row.
        /// </summary>
        public bool IsIREnforceSecurity()
        {
            try
            {
                _dBContext.ProcedureName = "IsIREnforceSecurity";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns how many fingerprints are stored for the employee. The result is 0 when the
        /// procedure returns no row.
        /// </summary>
        public int EmpFingerprintsCount(string empNumber)
        {
            try
            {
                _dBContext.ProcedureName = "EmpFingerprintsCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EmpNumber", empNumber);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the stored fingerprint rows for one employee as a materialised list.
        /// </summary>
        public IEnumerable<EmpFingerprintsEntity> EmpFingerprintsDetails(string empNumber)
        {
            try
            {
                _dBContext.ProcedureName = "EmpFingerprintsDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EmpNumber", empNumber);

                return _dBContext.ExecWithStoreProcedure<EmpFingerprintsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Files an inventory adjustment. The steps are: gather the grid lines into an InvEntry,
        /// post journal and inventory tracking, insert the header and detail rows under the final
        /// number, recheck lot movements, move attachments and save authorization tracking. The
        /// journal must come first because the header stores the InvTrackingID and JournalID that
        /// only exist once it has been committed.
        /// </summary>
        public InvAdjustmentsHelperEntity FileRecordInvAdjAdjustments(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            try
            {
                // This read-uncommitted scope covers every step below. If any step throws, control
                // jumps to the catch outside the using block without calling Complete, so
                // everything written during the filing rolls back.
                using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required,
                        new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    // One InvEntry, dated BuildDate, collects the movements for all lines, so they
                    // are posted together by WriteJournalEnrtries.
                    HelperService.InvEntry oInv = new HelperService.InvEntry(InvEntryTypeEnum.ieAssembly, invAdjustmentsHelper.BuildDate, false, eTIMSStockType.Adjustment);

                    for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
                    {
                        Entities.Inventory.InvAdjustmentsDocEntity item = invAdjustmentsHelper.InvAdjustmentsDocEntities[i];
                        if (!String.IsNullOrEmpty(item.Number))
                        {
                            // The entered quantity is converted to stock units. Multiply uses
                            // BuyToStock directly; Divide uses its reciprocal rounded to four
                            // places. For example, Qty 24 with Divide and BuyToStock 12 gives
                            // factor 0.0833 and calcQty 1.9992, while Qty 2 with Multiply and
                            // BuyToStock 12 gives 24.
                            decimal factor = item.BuyToStock;
                            decimal calcQty = 0;
                            if (item.FactorType == "Divide")
                            {
                                // With Divide, a BuyToStock of 0 makes the decimal division throw
                                // DivideByZeroException. That exception ends up in ExceptionData
                                // and the filing rolls back.
                                factor = Math.Round(1 / item.BuyToStock, 4);
                            }
                            calcQty = Math.Round(item.Qty * factor, 4);
                            // When the converted quantity is 0, for instance with BuyToStock 0
                            // under Multiply, the raw Qty is used instead. The last argument
                            // passes the revaluation choice into the inventory entry.
                            oInv.Add(item.Number, invAdjustmentsHelper.Location, calcQty == 0 ? item.Qty : calcQty, i + 1, true,
                                        item.Amount, 0, 0, false, 0, 0, false, 0, false, false, false,
                                            false, false, null, invAdjustmentsHelper.IsRevaluationChecked /*revalue*/);
                            // Revaluation filings add no bin entries. Quantity filings add one bin
                            // entry per line, against the line's BinId, using the same converted
                            // quantity.
                            if (!invAdjustmentsHelper.IsRevaluationChecked)
                            {
                                oInv.AddBinEntries(item.Number, invAdjustmentsHelper.Location,
                                    calcQty == 0 ? item.Qty : calcQty, i + 1, Convert.ToInt64(item.BinId), false, null);
                            }
                        }
                    }
                    // department is 0 when no department is selected or departments are disabled.
                    // Otherwise the first four characters of Department are parsed as an integer,
                    // so a value starting 0012 gives 12. A Department shorter than four characters
                    // makes Substring throw.
                    int department = 0;
                    if (invAdjustmentsHelper.DepartmentIndex == 0 || !invAdjustmentsHelper.PL_DepartmentsEnabled)
                    {
                        department = 0;
                    }
                    else
                    {
                        department = Convert.ToInt32(invAdjustmentsHelper.Department.Substring(0, 4));
                    }
                    // Commits the inventory entry and the journal before anything else. This fills
                    // oInv.InvTrackingID and, for integrated stock,
                    // invAdjustmentsHelper.JournalID, and the header insert below stores both.
                    WriteJournalEnrtries(invAdjustmentsHelper, oInv, department);

                    // Copies the tracking id onto the helper before InsertHeaderRecord reads it
                    // from there.
                    invAdjustmentsHelper.InvTrackID = oInv.InvTrackingID;
                    // On a SqlException numbered 2627 the header insert replaces DocNumber with a
                    // fresh number instead of throwing. The detail, serial and attachment steps
                    // that follow read DocNumber afterwards, so they use whatever number the
                    // header ended up with.
                    InsertHeaderRecord(invAdjustmentsHelper, department);
                    InsertDetailRecords(invAdjustmentsHelper);
                    // Runs after the detail and serial inserts, still inside the scope. It throws
                    // for any lot whose remaining quantity is negative, and that throw rolls back
                    // the whole filing.
                    AssignSerialLotType(invAdjustmentsHelper);

                    // Finds attachments saved under the temporary GUID and saves them against the
                    // final document number. Setting TempGuid to DocNumber afterwards makes later
                    // attachment lookups use the real number.
                    DocumentEntity documentEntity = new DocumentEntity();
                    documentEntity.DocumentNumber = invAdjustmentsHelper.TempGuid;
                    List<DocumentEntity> documentlist = new List<DocumentEntity>(commonService.DocumentsSearch(documentEntity));
                    commonService.SaveDocumentData(documentlist, invAdjustmentsHelper.DocNumber);
                    // From this point TempGuid and DocNumber hold the same value on the returned
                    // helper.
                    invAdjustmentsHelper.TempGuid = invAdjustmentsHelper.DocNumber;

                    // Authorization tracking is saved only when the helper carries a list; a null
                    // list skips the step.
                    if (invAdjustmentsHelper.AuthorizationTrackingList != null)
                    {
                        SaveAuthorizationTracking(invAdjustmentsHelper.DocNumber, invAdjustmentsHelper.AuthorizationTrackingList);
                    }

                    transactionScope.Complete();
                }
                return invAdjustmentsHelper;
            }
            catch (Exception ex)
            {
                // The exception is returned on the helper rather than thrown. Callers must check
                // ExceptionData to find out whether filing succeeded.
                invAdjustmentsHelper.ExceptionData = ex;
                return invAdjustmentsHelper;
            }
        }

        /// <summary>
        /// Runs the removal procedure for an internal requisition, passing userName, then saves the
        /// context. Returns the literal Done on success; a failure throws instead.
        /// </summary>
        public string RemoveInvIntReqDoc(string docNumber, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RemoveInvIntReqDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("userName", userName);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // The fixed string Done is the only success value this method returns.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the user name recorded on a transfer order document, or null when the procedure
        /// returns no row.
        /// </summary>
        public string GetInvTrfOrdDocForUserName(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTrfOrdDocForUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches attached documents by the fields set on documentEntity. Every field is sent on
        /// every call, with null fields sent as DBNull. The query runs inside its own scope, which
        /// joins a surrounding transaction if there is one.
        /// </summary>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity, string DocNum)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSearch";
                    _dBContext.CreateParameters();
                    // Reference-type fields use ?? with an object cast so that a null becomes
                    // DBNull.Value instead of an absent parameter value.
                    _dBContext.AddParameters("DocumentID", documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("FileName", documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Description", documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Extension", documentEntity.Extension ?? (object)DBNull.Value);
                    // File is given DbType.Binary explicitly, so the byte content is typed as
                    // binary even when it is DBNull.
                    _dBContext.AddParameters("File", documentEntity.File ?? (object)DBNull.Value, DbType.Binary);
                    _dBContext.AddParameters("Modified", documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Type", documentEntity.Type ?? (object)DBNull.Value);
                    // Value fields are boxed to object first so that ?? can apply. A nullable
                    // field without a value becomes DBNull; a non-nullable field always sends its
                    // value.
                    _dBContext.AddParameters("Size", (object)documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("UserName", (object)documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? (object)DBNull.Value);
                    var doc = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Complete is called before returning, so the scope commits even though this
                    // call only reads.
                    transactionScope.Complete();
                    return doc;
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves the authorization entries for the document number through a new AuthorizeTracking
        /// object created on every call.
        /// </summary>
        private void SaveAuthorizationTracking(string docNumber, List<AuthorizeTrackingEntity> authorizeTrackingList)
        {
            AuthorizeTracking authorizeTracking = new AuthorizeTracking();
            authorizeTracking.Save(docNumber, authorizeTrackingList);
        }

        /// <summary>
        /// Checks every line that has a part number, serial tracking and serial data. For each lot
        /// entry it asks GetInvLotExtQty for that lot's remaining quantity at the helper's location
        /// and the entry's bin, and throws an exception naming the lot when the quantity is below
        /// zero. Serial entries that are not lots are not checked.
        /// </summary>
        private void AssignSerialLotType(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            foreach (var invAdjustmentsDocEntity in invAdjustmentsHelper.InvAdjustmentsDocEntities)
            {
                // Lines without a part, without serial tracking or with null UserData are skipped.
                if (!String.IsNullOrEmpty(invAdjustmentsDocEntity.Number) && invAdjustmentsDocEntity.InventorySerialNumber
                    && invAdjustmentsDocEntity.UserData != null)
                {
                    List<SerialNumberEntity> serialNumberList = invAdjustmentsDocEntity.UserData;
                    for (int i = 0; i < serialNumberList.Count; i++)
                    {
                        // Only entries whose SerialLotType equals the Lot enum value are checked.
                        if (serialNumberList[i].SerialLotType == (int)SerialLotTypeEnum.Lot)
                        {
                            // A remaining quantity of, say, -2 means stock has already moved out
                            // of this lot, and the thrown message ends with the lot number.
                            if (GetInvLotExtQty(invAdjustmentsDocEntity.Number,
                                                 serialNumberList[i].SerialNumber, invAdjustmentsHelper.Location,
                                                   Convert.ToInt64(serialNumberList[i].BinId)).Quantity < 0)
                                throw new Exception("Can't Change Lot Items that Contain Subsequent Movement - " +
                                                        serialNumberList[i].SerialNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the remaining quantity of one lot of a part at a location and bin. Returns null
        /// when no row matches.
        /// </summary>
        public InvLotExtEntity GetInvLotExtQty(string PartNumber, string LotNumber, string LocName, long BinId)
        {
            try
            {

                _dBContext.ProcedureName = "GetInvLotExtQty";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQlngBinId", BinId);

                var results = _dBContext.ExecWithStoreProcedure<InvLotExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one detail row for each grid line that has a part number, and one project row for
        /// each of those lines that also carries a Project. On SQL Server it then inserts both sets
        /// in a single call, tracks serials for every line and updates each part's last purchase
        /// price. On any other provider this method writes nothing.
        /// </summary>
        private void InsertDetailRecords(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            List<InvAdjDocDTEntity> invAdjDocDTEntities = new List<InvAdjDocDTEntity>();
            List<InvAdjDocDTPrjEntity> invAdjDocProjDTEntities = new List<InvAdjDocDTPrjEntity>();
            // LineNo is i + 1, taken from the grid position, so it stays aligned with the line
            // numbers passed to the InvEntry even when blank rows are skipped.
            for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
            {
                if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number))
                {
                    InvAdjDocDTEntity invAdjDoc = new InvAdjDocDTEntity();
                    invAdjDoc.AdjDocID = invAdjustmentsHelper.DocNumber;
                    // The same 1-based line number is later used in the serial records, so detail
                    // and serial rows share a key.
                    invAdjDoc.LineNo = i + 1;
                    invAdjDoc.PartNumber = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number;
                    invAdjDoc.Qty = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Qty;
                    invAdjDoc.UnitCost = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Cost;
                    invAdjDoc.NewUnitCost = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].NewUnitCost;
                    invAdjDoc.Amount = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Amount;
                    invAdjDoc.BinID = Convert.ToInt64(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].BinId);
                    invAdjDoc.OnHand = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].OnHand;
                    invAdjDoc.Value = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Value;
                    invAdjDoc.NewValue = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].NewValue;
                    invAdjDoc.FromUnit = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Unit;
                    invAdjDoc.ConversionType = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].FactorType;
                    invAdjDoc.ConversionFactor = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].BuyToStock;
                    invAdjDoc.StockUnit = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].StockUnit;
                    invAdjDocDTEntities.Add(invAdjDoc);
                    // A project row reuses the document number and line number, so it matches its
                    // detail row on those two keys.
                    if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Project))
                    {
                        InvAdjDocDTPrjEntity invAdjDocProject = new InvAdjDocDTPrjEntity();
                        invAdjDocProject.AdjDocId = invAdjustmentsHelper.DocNumber;
                        invAdjDocProject.LineNo = i + 1;
                        invAdjDocProject.ProjNumber = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number;
                        invAdjDocProjDTEntities.Add(invAdjDocProject);
                    }
                }
            }
            // If this is a sql server then we need to use the new table params
            if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
            {
                // The detail rows go to InvAdjDocDTTableType, and the table type's columns must
                // match the record metadata built in CreateSqlDataRecordsForInvAdjDocDT, by
                // position.
                var parameter1 = new SqlParameter();
                parameter1.ParameterName = "@InvAdjDocDTTableType";
                parameter1.SqlDbType = SqlDbType.Structured;
                // An empty list is sent as null because SqlClient rejects a table-valued parameter
                // whose record enumeration yields no rows.
                parameter1.Value = invAdjDocDTEntities != null ? invAdjDocDTEntities.Count > 0 ? CreateSqlDataRecordsForInvAdjDocDT(invAdjDocDTEntities) : null : null;
                parameter1.TypeName = "InvAdjDocDTTableType";

                var parameter2 = new SqlParameter();
                parameter2.ParameterName = "@InvAdjDocDTPrjTableType";
                parameter2.SqlDbType = SqlDbType.Structured;
                parameter2.Value = invAdjDocProjDTEntities != null ? invAdjDocProjDTEntities.Count > 0 ? CreateSqlDataRecordsForInvAdjDocProjDT(invAdjDocProjDTEntities) : null : null;
                parameter2.TypeName = "InvAdjDocDTPrjTableType";
                // The records come from a lazy iterator and are read while this procedure
                // executes. Both tables are inserted in one call.
                _dBContext.ExecuteWithStoreProcedure("InsertInvAdjDocDT @InvAdjDocDTTableType,@InvAdjDocDTPrjTableType", new object[] { parameter1, parameter2 });
                // track the serial numbers and the serial numbers details 
                for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
                {
                    // Called for every grid line. TrackSerials itself skips lines that have no
                    // serial tracking or no serial data.
                    TrackSerials(invAdjustmentsHelper, "tblInvAdjDocDTSerial", "strAdjDocID", i);
                }
                //Update LastPPUnit into Inventory coulmn
                foreach (var item in invAdjDocDTEntities)
                {
                    // Runs one procedure call for each detail row, so a part that appears on two
                    // lines ends up with the later line's price.
                    _dBContext.ProcedureName = "UpdateLastPurchasePriceForInvAdj";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsRevaluationChecked", invAdjustmentsHelper.IsRevaluationChecked);
                    _dBContext.AddParameters("PartNumber", item.PartNumber);
                    // On revaluation the new unit cost becomes the last purchase price; otherwise
                    // the line's unit cost does.
                    _dBContext.AddParameters("LastPPUnit", (invAdjustmentsHelper.IsRevaluationChecked ? item.NewUnitCost : item.UnitCost));
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
        }

        /// <summary>
        /// Handles serial data for one grid row. It writes the row's serial lines into the table
        /// named by serialTable, writes the serial tracking rows, and on Inventory documents also
        /// runs UpdateSerialNumbersIfRequired first and UpdateNextLotNumber last. serialTable must
        /// match one of the two names compared below; any other name skips the document serial
        /// insert but still writes tracking.
        /// </summary>
        private void TrackSerials(InvAdjustmentsHelperEntity invAdjustmentsHelper, string serialTable, string transactionID, int row)
        {
            // Rows without serial tracking write nothing here.
            if (invAdjustmentsHelper.InvAdjustmentsDocEntities[row].InventorySerialNumber)
            {
                // Null serial data ends processing for this row, before any lookup or insert.
                if (invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData == null) { return; }

                // Only Inventory documents run the lot number checks across all lines. This
                // happens once per serial-tracked row, because TrackSerials is called per row.
                if (invAdjustmentsHelper.AdjustmentDocType == mEnums.PL_AdjustmentDocType.Inventory)
                {
                    UpdateSerialNumbersIfRequired(invAdjustmentsHelper);
                }

                // The table name string picks the insert procedure; transactionID is passed along
                // to the record builder.
                if (serialTable == "tblInvIssReqDocDTSerial")
                {
                    InsertingInvIssReqDocDTSerialData(invAdjustmentsHelper,
                                                      transactionID, row);
                }
                else if (serialTable == "tblInvAdjDocDTSerial")
                {
                    InsertingInvAdjDocDTSerialData(invAdjustmentsHelper, transactionID, row);
                }

                // Tracking rows are written for both document types, after the document-specific
                // serial rows.
                InsertingSerialNumberTracking(invAdjustmentsHelper, row);

                // Lot number advancement happens only on Inventory documents, after the serial
                // rows for this line are saved.
                if (invAdjustmentsHelper.AdjustmentDocType == mEnums.PL_AdjustmentDocType.Inventory)
                {
                    UpdateNextLotNumber(invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData);
                }
            }
        }

        /// <summary>
        /// Advances a serial type's next lot number. It reads the type of the last entry, and when
        /// that type has Type equal to 1 and auto-created lot numbers, parses the first entry's lot
        /// number and stores the result if it is not below NextLotNumber. For example, with
        /// NextLotNumber 1235, a first lot of 1234 in the plain numeric format gives 1235 and is
        /// stored, while 1200 gives 1201 and is not.
        /// </summary>
        public string UpdateNextLotNumber(List<SerialNumberEntity> oSerialUserData)
        {
            LatestNextLotNumberEntity oSerialTypeNextNum = null;

            // The serial type is read from the last entry of the list, so an empty list makes this
            // index throw.
            oSerialTypeNextNum = GetLatestNextLotNumber(oSerialUserData[oSerialUserData.Count - 1].InvSerialType);
            // A null result, a Type other than 1, or auto-creation switched off all leave the
            // serial type unchanged.
            if (oSerialTypeNextNum != null && (oSerialTypeNextNum.Type == 1) && oSerialTypeNextNum.IsAutoCreateLotNumber)
            {
                // The lot number is parsed from the first entry, while the serial type comes from
                // the last entry.
                int serialLotNumber = GetNumberPartFromCreatedLotNumber(oSerialUserData[0].SerialNumber, oSerialTypeNextNum.Format);

                // The comparison uses <=, so a parsed number equal to NextLotNumber is still
                // written back.
                if (oSerialTypeNextNum.NextLotNumber <= serialLotNumber)
                {
                    UpdateInvSerialTypes(serialLotNumber, oSerialUserData[oSerialUserData.Count - 1].InvSerialType);
                }
            }
            // Always returns Done; any failure surfaces as an exception from the lookups.
            return "Done";
        }

        /// <summary>
        /// Turns the filled InvEntry into a general ledger journal. The adjustment account is
        /// posted against every adding and removing entry, and each entry's revenue, expense,
        /// variance and (for integrated stock) asset lines are added. The GL is then committed and
        /// inventory tracking is written with the journal number. With PL_NonIntegratedStock set,
        /// the GL is not committed and JournalID keeps the value the helper already had.
        /// </summary>
        private void WriteJournalEnrtries(InvAdjustmentsHelperEntity invAdjustmentsHelper, HelperService.InvEntry invEntry, int department)
        {
            // Runs before the loops below, which read the entry counts, the entry lists and
            // InvTrackingID from invEntry.
            invEntry.CommitJournal(false, false, true, invAdjustmentsHelper.IsRevaluationChecked);

            // The journal is dated BuildDate, uses the home currency code and is recorded under
            // the helper's UserName.
            HelperService.GLEntry oGL = new HelperService.GLEntry(invAdjustmentsHelper.BuildDate, SystemVariables.PL_HomeCurrencyCode, 1, false, invAdjustmentsHelper.UserName);

            oGL.CallingModule = HelperService.GLEntry.JournalModule.aecjm_InventoryAndServices;
            oGL.BankReconTransType = HelperService.GLEntry.BankReconTransTransactionTypes.Misc;
            oGL.BankReconType = HelperService.GLEntry.BankReconTransModuleTypes.Inventory;
            // The inventory tracking id becomes the journal's customer, vendor or general
            // reference, which links the GL entry to the stock movement.
            oGL.CustVendGenInvID = invEntry.InvTrackingID.ToString();
            oGL.EntryType = HelperService.GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
            oGL.PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed;
            oGL.Comment = invAdjustmentsHelper.Comment;
            oGL.Source = invAdjustmentsHelper.DocNumber;

            // Adding entries post their SpecifiedValue to the adjustment Account with the third
            // argument true; removing entries below use false. Both carry the document number and
            // the department from the caller.
            for (int i = 0; i < invEntry.AddEntriesCount; i++)
            {
                oGL.AddEntry(invAdjustmentsHelper.Account, invEntry._addingEntries[i].SpecifiedValue,
                    true, invAdjustmentsHelper.DocNumber, department,0,"",false,"",0,false,false,false,"");
            }

            // One GL line per removing entry, each posted to the same adjustment Account.
            for (int i = 0; i < invEntry.RemoveEntriesCount; i++)
            {
                oGL.AddEntry(invAdjustmentsHelper.Account, invEntry._removingEntries[i].SpecifiedValue,
                    false, invAdjustmentsHelper.DocNumber, department,0,"",false,"",0,false,false,false,"");
            }

            // Every entry adds revenue, expense and variance lines to its own accounts, using the
            // credit flags carried by the entry.
            for (int i = 0; i <= invEntry.EntriesCount - 1; i++)
            {
                oGL.AddEntry(invEntry.Entries(i).RevenueAccount, invEntry.Entries(i).AmountRevenue,
                    invEntry.Entries(i).AmountRevenueIsCredit, invAdjustmentsHelper.DocNumber, department,0,"",false,"",0,false,false,false,"");
                oGL.AddEntry(invEntry.Entries(i).ExpenseAccount, invEntry.Entries(i).AmountExp,
                    invEntry.Entries(i).AmountExpIsCredit, invAdjustmentsHelper.DocNumber, department,0,"",false,"",0,false,false,false,"");
                oGL.AddEntry(invEntry.Entries(i).VarianceAccount, invEntry.Entries(i).AmountVariance,
                    invEntry.Entries(i).AmountVarianceIsCredit, invAdjustmentsHelper.DocNumber, department,0,"",false,"",0,false,false,false,"");
                // Asset lines are added only for integrated stock, matching the GL commit
                // condition below.
                if (!invAdjustmentsHelper.PL_NonIntegratedStock)
                {
                    oGL.AddEntry(invEntry.Entries(i).AssetAccount, invEntry.Entries(i).AmountAsset,
                        invEntry.Entries(i).AmountAssetIsCredit, invAdjustmentsHelper.DocNumber, department,0,"",false,"",0,false,false,false,"");
                }
            }

            // Only integrated stock commits the GL, and only then is JournalID replaced with the
            // new journal number.
            if (!invAdjustmentsHelper.PL_NonIntegratedStock)
            {
                // GLHelper from the helper is passed to the commit; the remaining arguments are
                // fixed.
                oGL.uCommit(invAdjustmentsHelper.GLHelper, false, false, 0, false, 0);
                invAdjustmentsHelper.JournalID = oGL.RETURNTransJournalNumber;
            }
            // Inventory tracking is committed in both cases, linked to JournalID, the document
            // number, the comment and the user.
            invEntry.uCommitInvTrans(invAdjustmentsHelper.JournalID, InvTrackingModuleTypesEnum.AdjustmentsAndStockCount, invAdjustmentsHelper.DocNumber,
                invAdjustmentsHelper.Comment, invAdjustmentsHelper.UserName, false, false, false);
        }

        /// <summary>
        /// Walks every grid line that has serial tracking and a SerialLot of Assigned. For
        /// lot-controlled lines whose serial type auto-creates lot numbers, it reads the type
        /// through GetLatestNextLotNumber and parses lot numbers with
        /// GetNumberPartFromCreatedLotNumber. A lot number that does not parse for its format
        /// throws, which aborts the filing.
        /// </summary>
        private void UpdateSerialNumbersIfRequired(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            int currentRow = 0;
            foreach (var invAdjustmentsDocEntity in invAdjustmentsHelper.InvAdjustmentsDocEntities)
            {
                // currentRow is 1-based. The first line takes the branch that looks up the type by
                // part number; later lines take the branch further down.
                currentRow++;
                // SerialLot is compared with the exact text Assigned, so any other value skips the
                // line.
                if (invAdjustmentsDocEntity.InventorySerialNumber && invAdjustmentsDocEntity.SerialLot == "Assigned")
                {
                    List<SerialNumberEntity> serialNumberList = new List<SerialNumberEntity>();
                    // The first line reads its serial type from the first entry of its list.
                    if (currentRow == 1)
                    {
                        serialNumberList = invAdjustmentsDocEntity.UserData;
                        if (serialNumberList[0].SerialLotType == (int)SerialLotTypeEnum.Lot)
                        {
                            string val = serialNumberList[0].InvSerialType;
                            LatestNextLotNumberEntity SerialTypeNextNum;
                            string PartNumber = invAdjustmentsDocEntity.Number;
                            // Only the first line, and later lines without a temporary number,
                            // pass their part number to the lookup. The other lookups pass just
                            // the serial type.
                            SerialTypeNextNum = GetLatestNextLotNumber(val, PartNumber);
                            if (SerialTypeNextNum.IsAutoCreateLotNumber)
                            {
                                int serialLotNumber = GetNumberPartFromCreatedLotNumber(serialNumberList[0].SerialNumber, SerialTypeNextNum.Format);
                                if (SerialTypeNextNum.NextLotNumber > serialLotNumber)
                                {
                                    int label = 0;
                                    for (label = 0; label < serialNumberList.Count; label++)
                                    {
                                        if (label != 0)
                                        {
                                            GetNumberPartFromCreatedLotNumber(serialNumberList[label - 1].SerialNumber, SerialTypeNextNum.Format);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (currentRow > 1)
                    {
                        // tempLineNumber stays 0 unless the inner loop parses a number, and that
                        // value picks which of the two checks below runs.
                        int tempLineNumber = 0;
                        for (int row = 0; row < (currentRow - 2); row++)
                        {
                            if (invAdjustmentsDocEntity.SerialLot == "Assigned")
                            {
                                serialNumberList = invAdjustmentsDocEntity.UserData;
                                if (serialNumberList[0].SerialLotType == (int)SerialLotTypeEnum.Lot)
                                {
                                    string val = serialNumberList[serialNumberList.Count - 1].InvSerialType;
                                    LatestNextLotNumberEntity result;
                                    // Looks up the type of the last entry without a part number.
                                    result = GetLatestNextLotNumber(val);
                                    if (result.IsAutoCreateLotNumber)
                                    {
                                        int format = result.Format;
                                        tempLineNumber = GetNumberPartFromCreatedLotNumber(serialNumberList[serialNumberList.Count - 1].SerialNumber, format);
                                    }
                                }
                            }
                        }

                        serialNumberList = invAdjustmentsDocEntity.UserData;
                        if (serialNumberList[0].SerialLotType == (int)SerialLotTypeEnum.Lot)
                        {
                            if (tempLineNumber != 0)
                            {
                                string val = serialNumberList[0].InvSerialType;
                                LatestNextLotNumberEntity results;
                                results = GetLatestNextLotNumber(val);
                                if (results.IsAutoCreateLotNumber)
                                {
                                    int format = results.Format;
                                    if (GetNumberPartFromCreatedLotNumber(serialNumberList[serialNumberList.Count - 1].SerialNumber,
                                        format) <= tempLineNumber)
                                    {
                                        int i;
                                        for (i = 0; i < serialNumberList.Count; i++)
                                        {
                                            if (i != 0)
                                            {
                                                GetNumberPartFromCreatedLotNumber(serialNumberList[i - 1].SerialNumber,
                                                                                   format);
                                            }
                                        }
                                    }
                                }
                            }

                            if (tempLineNumber == 0)
                            {
                                if (serialNumberList[0].SerialLotType == (int)SerialLotTypeEnum.Lot)
                                {
                                    string val = serialNumberList[0].InvSerialType;
                                    LatestNextLotNumberEntity results;
                                    results = GetLatestNextLotNumber(val, invAdjustmentsDocEntity.Number);
                                    if (results.IsAutoCreateLotNumber)
                                    {
                                        int format = results.Format;
                                        int lotNumber = GetNumberPartFromCreatedLotNumber(serialNumberList[0].SerialNumber, format);
                                        if (results.NextLotNumber <= lotNumber)
                                        {
                                            int i;
                                            for (i = 0; i < serialNumberList.Count; i++)
                                            {
                                                if (i != 0)
                                                {
                                                    GetNumberPartFromCreatedLotNumber(serialNumberList[i - 1].SerialNumber, format);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the number that follows a created lot number for the three numeric formats, and
        /// the parsed whole text for any other format. For example, 1234 in the plain format gives
        /// 1235, 10Mins-1234 takes the part after the first dash and gives 1235, and 1234-1Hr10Min
        /// takes the part before it and gives 1235.
        /// </summary>
        public int GetNumberPartFromCreatedLotNumber(string serialLotNumber, int format)
        {
            switch (format)
            {
                // Text that is not an integer where one is expected makes Convert.ToInt32 throw
                // FormatException. A missing dash in the two dashed formats makes the index throw
                // IndexOutOfRangeException.
                case (int)LotNumberFormatTypesEnum.eNumericNoDelimeter: // 1234
                    return Convert.ToInt32(serialLotNumber) + 1;
                case (int)LotNumberFormatTypesEnum.e10minsNumeric: // 10Mins-1234
                    return Convert.ToInt32(serialLotNumber.Split('-')[1]) + 1;
                case (int)LotNumberFormatTypesEnum.eNumeric1hrMin: // 1234-1Hr10Min
                    return Convert.ToInt32(serialLotNumber.Split('-')[0]) + 1;
                default: //ePattern 25JAN11-10Mins-PL-1234
                    // Formats other than the three numeric ones parse the entire text and do not
                    // add one.
                    return Convert.ToInt32(serialLotNumber);
            }
        }

        /// <summary>
        /// Reads the next-lot settings for a serial type. PartNumber defaults to an empty string,
        /// so callers that pass only the type still send the parameter. Returns null when no row
        /// matches.
        /// </summary>
        public LatestNextLotNumberEntity GetLatestNextLotNumber(string invSerialType, string PartNumber = "")
        {
            try
            {
                _dBContext.ProcedureName = "GetLatestNextLotNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvSerialType", invSerialType);
                _dBContext.AddParameters("PartNumber", PartNumber);

                var results = _dBContext.ExecWithStoreProcedure<LatestNextLotNumberEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bulk-inserts one tracking row for each serial entry of one grid row. This happens only
        /// on SQL Server and only when the row has at least one entry. SerialType, control type,
        /// current time and document number are shared by every row; the context is saved
        /// afterwards.
        /// </summary>
        private void InsertingSerialNumberTracking(InvAdjustmentsHelperEntity invAdjustmentsHelper, int row)
        {
            try
            {
                // A null or empty UserData, or a provider other than SQL Server, skips the insert,
                // so no empty table is ever sent.
                if (invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData != null && invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData.Count > 0
                    && _dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    var parameter1 = new SqlParameter();
                    parameter1.ParameterName = "@SerialNumberTrackingData";
                    parameter1.SqlDbType = SqlDbType.Structured;
                    parameter1.Value = invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData != null && invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData.Count > 0 ? CreateSqlDataRecordsForSerialNumberTracking(invAdjustmentsHelper, row) : null;
                    parameter1.TypeName = "SerialNumberTrackingTableType";
                    _dBContext.CreateParameters();
                    var parameter2 = new SqlParameter("@SerialType", SqlDbType.TinyInt);
                    parameter2.Value = SerialNumberTypesEnum.InvAdjustment;
                    var parameter3 = new SqlParameter("@SerialLotControlType", SqlDbType.TinyInt);
                    // The control type parameter is always Lot, whatever each entry's own
                    // SerialLotType; the per-entry type is carried in the table rows.
                    parameter3.Value = SerialLotTypeEnum.Lot;
                    var parameter4 = new SqlParameter("@CurrentTime", SqlDbType.DateTime);
                    // The call time uses DateTime.Now, while the records' UpdatedDate uses
                    // DateTime.Today.
                    parameter4.Value = DateTime.Now;
                    var parameter5 = new SqlParameter("@DocumentNumber", SqlDbType.VarChar, 50);
                    parameter5.Value = invAdjustmentsHelper.DocNumber;

                    // The parameters are passed positionally in the SQL text, so their order here
                    // must match the procedure's parameter order.
                    _dBContext.ExecuteWithStoreProcedure("SerialNumberTrackingBulkInsert @SerialNumberTrackingData, @SerialType, @SerialLotControlType, @CurrentTime, @DocumentNumber", new object[] { parameter1, parameter2, parameter3, parameter4, parameter5 });

                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the issue requisition serial lines for one grid row as a table-valued parameter.
        /// This happens only on SQL Server and only when the row has serial entries; the context is
        /// saved afterwards.
        /// </summary>
        private void InsertingInvIssReqDocDTSerialData(InvAdjustmentsHelperEntity invAdjustmentsHelper, string transactionID, int row)
        {
            try
            {
                if (invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData != null && invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData.Count > 0
                    && _dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    var parameter1 = new SqlParameter();
                    parameter1.ParameterName = "@InvIssReqDocDTSerialData";
                    parameter1.SqlDbType = SqlDbType.Structured;
                    parameter1.Value = invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData != null && invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData.Count > 0 ? CreateSqlDataRecordsForSerial(invAdjustmentsHelper, transactionID, row) : null;
                    parameter1.TypeName = "InvIssReqDocDTSerialTableType";
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure("InvIssReqDocDTSerialInsert @InvIssReqDocDTSerialData", new object[] { parameter1 });

                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the adjustment document serial lines for one grid row, in the same way as the
        /// issue requisition version, using InvAdjDocDTSerialTableType and InvAdjDocDTSerialInsert.
        /// </summary>
        private void InsertingInvAdjDocDTSerialData(InvAdjustmentsHelperEntity invAdjustmentsHelper, string transactionID, int row)
        {
            try
            {
                if (invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData != null && invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData.Count > 0
                    && _dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    var parameter1 = new SqlParameter();
                    parameter1.ParameterName = "@InvAdjDocDTSerialData";
                    parameter1.SqlDbType = SqlDbType.Structured;
                    parameter1.Value = invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData != null && invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData.Count > 0 ? CreateSqlDataRecordsForSerial(invAdjustmentsHelper, transactionID, row) : null;
                    parameter1.TypeName = "InvAdjDocDTSerialTableType";
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure("InvAdjDocDTSerialInsert @InvAdjDocDTSerialData", new object[] { parameter1 });

                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Yields one tracking record per serial entry of the row. The direction test differs by
        /// type: on Inventory documents a negative line Qty is outgoing, and on every other type a
        /// positive line Qty is. Outgoing entries get status 2 and a SerialLotQty of minus the
        /// entry quantity for lots, or 0 for serials; incoming entries get status 1 and the
        /// quantity unchanged. For example, an issue line of Qty 5 with a lot of 3 gives -3 and
        /// status 2.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(InvAdjustmentsHelperEntity invAdjustmentsHelper, int row)
        {
            // One record object is reused for every row. SqlClient sends each yielded record
            // before asking for the next, so overwriting its fields for the next entry does not
            // change rows already sent.
            SqlDataRecord lineRow = new SqlDataRecord(
                  new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50)                // PartNumber
                , new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100)                  // SerialNumber
                , new SqlMetaData("UserName", SqlDbType.NVarChar, 20)                       // User
                , new SqlMetaData("SerialLotType", SqlDbType.TinyInt)                       // SerialLot Type
                , new SqlMetaData("SerialLotQty", SqlDbType.Money)                       // SerialLotQty
                , new SqlMetaData("DocID", SqlDbType.NVarChar, 50)                  //DocID
                , new SqlMetaData("LineNo", SqlDbType.Int)           //LineNo
                , new SqlMetaData("Qty", SqlDbType.Money)           //Qty
                , new SqlMetaData("Location", SqlDbType.NVarChar, 10)           //Location
                , new SqlMetaData("Status", SqlDbType.TinyInt)           //Status
                , new SqlMetaData("IsExpiryDate", SqlDbType.Bit)           //IsExpiryDate
                , new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime)           //ExpiryDate
                , new SqlMetaData("IsDimensionExist", SqlDbType.Bit)           //IsDimensionExist
                , new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime)           //DimensionDate
                , new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime)           //UpdatedDate
                , new SqlMetaData("BinID", SqlDbType.BigInt)           //BinID
                );
            foreach (var serialNumberEntity in invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData)
            {
                decimal tempQty = 0;
                byte status = 0;
                // For Inventory documents, a line Qty of 0 counts as incoming and gets status 1.
                if (invAdjustmentsHelper.AdjustmentDocType == mEnums.PL_AdjustmentDocType.Inventory)
                {
                    if (invAdjustmentsHelper.InvAdjustmentsDocEntities[row].Qty < 0)
                    {
                        if (serialNumberEntity.SerialLotType == (int)SerialLotTypeEnum.Lot)
                        {
                            tempQty = Convert.ToDecimal(serialNumberEntity.Quantity) * -1;
                        }
                        else
                        {
                            tempQty = 0;
                        }
                        // Status 2 marks outgoing entries and status 1 incoming ones; both values
                        // are set only in these branches.
                        status = 2;
                    }
                    else
                    {
                        tempQty = Convert.ToDecimal(serialNumberEntity.Quantity);
                        status = 1;
                    }
                }
                else
                {
                    // Negating Qty reverses the test, so on non-Inventory documents a Qty above 0
                    // takes the outgoing branch. For example, a Qty of 4 gives -4 < 0, which is
                    // true.
                    if ((invAdjustmentsHelper.InvAdjustmentsDocEntities[row].Qty * -1) < 0)
                    {
                        if (serialNumberEntity.SerialLotType == (int)SerialLotTypeEnum.Lot)
                        {
                            tempQty = Convert.ToDecimal(serialNumberEntity.Quantity) * -1;
                        }
                        else
                        {
                            tempQty = 0;
                        }
                        status = 2;
                    }
                    else
                    {
                        tempQty = Convert.ToDecimal(serialNumberEntity.Quantity);
                        status = 1;
                    }
                }
                // The Set calls are not in column order, but each one names its column by index: 4
                // is SerialLotQty, 9 Status, 11 ExpiryDate, 12 IsDimensionExist.
                lineRow.SetSqlString(0, invAdjustmentsHelper.InvAdjustmentsDocEntities[row].Number);
                lineRow.SetSqlString(1, serialNumberEntity.SerialNumber);
                lineRow.SetSqlString(2, invAdjustmentsHelper.UserName);
                lineRow.SetSqlByte(3, (byte)serialNumberEntity.SerialLotType);
                lineRow.SetSqlString(5, invAdjustmentsHelper.DocNumber);
                lineRow.SetSqlInt32(6, row + 1);
                // The Qty column always carries the entry's own quantity unsigned, while
                // SerialLotQty at index 4 carries the signed value.
                lineRow.SetSqlMoney(7, serialNumberEntity.Quantity);
                lineRow.SetSqlString(8, invAdjustmentsHelper.Location);
                // A null ExpiryDate is sent as SqlDateTime.Null; otherwise it is converted with
                // Convert.ToDateTime.
                lineRow.SetSqlDateTime(11, (serialNumberEntity.ExpiryDate == null ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(serialNumberEntity.ExpiryDate)));
                lineRow.SetSqlByte(9, status);
                lineRow.SetSqlMoney(4, tempQty);
                lineRow.SetSqlBoolean(10, serialNumberEntity.IsExpiryDateExists);
                // DimensionDate is always null, and UpdatedDate is today's date with no time part.
                lineRow.SetSqlDateTime(13, System.Data.SqlTypes.SqlDateTime.Null);
                // DateTime.Today carries no time part, which fits the SmallDateTime column.
                lineRow.SetSqlDateTime(14, DateTime.Today);
                if (serialNumberEntity.IsDimensionExists)
                {
                    lineRow.SetSqlBoolean(12, true);
                }
                else
                {
                    lineRow.SetSqlBoolean(12, false);
                }
                // A null BinId is sent as SqlInt64.Null, and any other value is converted with
                // Convert.ToInt64.
                lineRow.SetSqlInt64(15,
                                serialNumberEntity.BinId == null ? System.Data.SqlTypes.SqlInt64.Null : Convert.ToInt64(serialNumberEntity.BinId)
                        );
                yield return lineRow;
            }
        }

        /// <summary>
        /// Yields one record per serial entry of the row with document number, 1-based line number,
        /// serial number, quantity, unit, expiry and bin. Both the adjustment and the issue
        /// requisition serial inserts use it, so both table types must take these nine columns in
        /// this order.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerial(InvAdjustmentsHelperEntity invAdjustmentsHelper, string transactionID, int row)
        {
            // Table-valued parameter columns are matched by position, so the metadata order here
            // must equal the column order of the SQL table type.
            SqlDataRecord lineRow = new SqlDataRecord(
                  new SqlMetaData("AdjDocID", SqlDbType.NVarChar, 50)                // AdjDocID
                , new SqlMetaData("LineNo", SqlDbType.Int)                  // LineNo
                , new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100)                       // Serial Number
                , new SqlMetaData("Qty", SqlDbType.Money)                       // Qty
                , new SqlMetaData("Unit", SqlDbType.NVarChar, 15)                       // Unit
                , new SqlMetaData("IsExpiryDate", SqlDbType.Bit)                  // IsExpiryDate
                , new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime)                           // ExpiryDate
                , new SqlMetaData("SerialLotType", SqlDbType.Int)           // SerialLotType
                , new SqlMetaData("BinID", SqlDbType.BigInt)           // BinID
                );
            foreach (var serialNumberEntity in invAdjustmentsHelper.InvAdjustmentsDocEntities[row].UserData)
            {
                lineRow.SetSqlString(0, invAdjustmentsHelper.DocNumber);
                lineRow.SetSqlInt32(1, row + 1);
                lineRow.SetSqlString(2, serialNumberEntity.SerialNumber);
                lineRow.SetSqlMoney(3, serialNumberEntity.Quantity);
                lineRow.SetSqlString(4, serialNumberEntity.Unit);
                lineRow.SetSqlBoolean(5, serialNumberEntity.IsExpiryDateExists);
                lineRow.SetSqlDateTime(6, (serialNumberEntity.ExpiryDate == null ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(serialNumberEntity.ExpiryDate)));
                lineRow.SetSqlInt32(7, serialNumberEntity.SerialLotType);
                lineRow.SetSqlInt64(8,
                                        serialNumberEntity.BinId == null ? System.Data.SqlTypes.SqlInt64.Null : Convert.ToInt64(serialNumberEntity.BinId)
                       );

                yield return lineRow;
            }
        }

        /// <summary>
        /// Inserts the adjustment header using the journal and tracking ids produced earlier by
        /// WriteJournalEnrtries. StockCount false and null Actual and SetQtyZero are sent on every
        /// call. The helper is returned in every case, with its number fields changed only after a
        /// SqlException numbered 2627.
        /// </summary>
        private InvAdjustmentsHelperEntity InsertHeaderRecord(InvAdjustmentsHelperEntity invAdjustmentsHelper, int department)
        {
            try
            {
                _dBContext.ProcedureName = "InsertInvAdjHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", invAdjustmentsHelper.DocNumber);
                _dBContext.AddParameters("AdjDocID", invAdjustmentsHelper.AdjDocID);
                _dBContext.AddParameters("InvTrackID", invAdjustmentsHelper.InvTrackID);
                _dBContext.AddParameters("JourID", invAdjustmentsHelper.JournalID);
                _dBContext.AddParameters("SystemDate", invAdjustmentsHelper.SystemDate);
                _dBContext.AddParameters("JournalDate", invAdjustmentsHelper.BuildDate);
                _dBContext.AddParameters("UserName", invAdjustmentsHelper.UserName);
                _dBContext.AddParameters("LocName", invAdjustmentsHelper.LocName);
                _dBContext.AddParameters("Comment", invAdjustmentsHelper.Comment);
                _dBContext.AddParameters("Account", invAdjustmentsHelper.Account);
                _dBContext.AddParameters("Total", invAdjustmentsHelper.Total);
                // A department of 0 is stored as NULL rather than as 0.
                if (department == 0)
                {
                    _dBContext.AddParameters("Dept", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Dept", department);
                }
                _dBContext.AddParameters("FileName", invAdjustmentsHelper.FileName);
                _dBContext.AddParameters("Revaluation", invAdjustmentsHelper.Revaluation);

                // These three fixed values are sent unchanged on every call.
                _dBContext.AddParameters("StockCount", false);
                _dBContext.AddParameters("Actual", DBNull.Value);
                _dBContext.AddParameters("SetQtyZero", DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (SqlException ex) when (ex.Number == 2627)
            {
                //Get Next available DocNumber
                invAdjustmentsHelper.DocNumber = GetNextDocNumber(mEnums.PL_AdjustmentDocType.Inventory, invAdjustmentsHelper.NextDocNumber, 1);
                // After a SqlException numbered 2627 the next number is built from NextDocNumber
                // plus one; NextDocNumber and AdjDocID move up to it and IsRollBack is set. The
                // header is not retried. For example, NextDocNumber 41 gives DocNumber
                // IAJ-000000042, NextDocNumber 42 and AdjDocID 42.
                invAdjustmentsHelper.NextDocNumber = invAdjustmentsHelper.NextDocNumber + 1;
                invAdjustmentsHelper.AdjDocID = invAdjustmentsHelper.NextDocNumber;
                invAdjustmentsHelper.IsRollBack = true;
                // Any other exception is not caught here and propagates to
                // FileRecordInvAdjAdjustments.
                return invAdjustmentsHelper;
            }

            return invAdjustmentsHelper;
        }

        /// <summary>
        /// Streams adjustment detail rows in the column order of InvAdjDocDTTableType. A null
        /// ConversionType is sent as an empty string, and BinID passes through Convert.ToInt64.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvAdjDocDT(IEnumerable<InvAdjDocDTEntity> invAdjDocDTEntities)
        {
            // A single record object is reused for every row, and the yield pattern sends each row
            // before it is overwritten.
            SqlDataRecord fileRow = new SqlDataRecord(
                  new SqlMetaData("AdjDocID", SqlDbType.NVarChar, 50)                // AdjDocID
                , new SqlMetaData("LineNo", SqlDbType.Int)
                , new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50)
                , new SqlMetaData("Qty", SqlDbType.Money)                       // Qty
                , new SqlMetaData("UnitCost", SqlDbType.Money)                       // UnitCost
                , new SqlMetaData("Amount", SqlDbType.Money)                  // Amount
                , new SqlMetaData("BinID", SqlDbType.BigInt)                           // BinID
                , new SqlMetaData("OnHand", SqlDbType.Money)           // OnHand
                , new SqlMetaData("Value", SqlDbType.Money)           // Value
                , new SqlMetaData("NewValue", SqlDbType.Money)
                , new SqlMetaData("FromUnit", SqlDbType.NVarChar, 15)
                , new SqlMetaData("ConversionType", SqlDbType.NVarChar, 50)
                , new SqlMetaData("ConversionFactor", SqlDbType.Money)
                , new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15)
                );
            foreach (var invAdjDocDT in invAdjDocDTEntities)
            {
                fileRow.SetSqlString(0, invAdjDocDT.AdjDocID);
                fileRow.SetSqlInt32(1, invAdjDocDT.LineNo);
                fileRow.SetSqlString(2, invAdjDocDT.PartNumber);
                fileRow.SetSqlMoney(3, invAdjDocDT.Qty);
                fileRow.SetSqlMoney(4, invAdjDocDT.UnitCost);
                fileRow.SetSqlMoney(5, invAdjDocDT.Amount);
                fileRow.SetSqlInt64(6, Convert.ToInt64(invAdjDocDT.BinID));
                fileRow.SetSqlMoney(7, invAdjDocDT.OnHand);
                fileRow.SetSqlMoney(8, invAdjDocDT.Value);
                fileRow.SetSqlMoney(9, invAdjDocDT.NewValue);
                fileRow.SetSqlString(10, invAdjDocDT.FromUnit);
                // Only ConversionType is guarded against null here; the other string fields are
                // passed as they are.
                fileRow.SetSqlString(11, invAdjDocDT.ConversionType == null ? "" : invAdjDocDT.ConversionType);
                fileRow.SetSqlMoney(12, invAdjDocDT.ConversionFactor);
                fileRow.SetSqlString(13, invAdjDocDT.StockUnit);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams project rows with document id, line number and project number. Here the document
        /// id column is 100 characters wide, against 50 in the detail type.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvAdjDocProjDT(IEnumerable<InvAdjDocDTPrjEntity> invAdjDocProjDTEntities)
        {
            // Column order must match InvAdjDocDTPrjTableType.
            SqlDataRecord fileRow = new SqlDataRecord(
                  new SqlMetaData("AdjDocID", SqlDbType.NVarChar, 100)                // AdjDocID
                , new SqlMetaData("LineNo", SqlDbType.Int)
                , new SqlMetaData("ProjNumber", SqlDbType.NVarChar, 100)
                );
            foreach (var InvAdjDocDT in invAdjDocProjDTEntities)
            {
                fileRow.SetSqlString(0, InvAdjDocDT.AdjDocId);
                fileRow.SetSqlInt32(1, InvAdjDocDT.LineNo);
                fileRow.SetSqlString(2, InvAdjDocDT.ProjNumber);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams issue requisition detail rows. These carry the request quantity, employee,
        /// budget and reference columns on top of the adjustment columns, in the order of
        /// InvIssReqDocDTTableType. AdjDocID fills the InvIssReqDocID column.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvIssueReqDocDT(IEnumerable<InvAdjDocDTEntity> invAdjDocDTEntities)
        {
            SqlDataRecord fileRow = new SqlDataRecord(
                  new SqlMetaData("InvIssReqDocID", SqlDbType.NVarChar, 50)                // InvIssRequestDocID
                , new SqlMetaData("LineNo", SqlDbType.Int)                  // LineNum
                , new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50)                       // Part
                , new SqlMetaData("Qty", SqlDbType.Money)                       // Qty
                , new SqlMetaData("UnitCost", SqlDbType.Money)                       // UnitPrice
                , new SqlMetaData("Amount", SqlDbType.Money)                  // Amount
                , new SqlMetaData("ReqQty", SqlDbType.Money)                           // RequestQty
                , new SqlMetaData("EmpNumber", SqlDbType.NVarChar, 50)           // Employee
                , new SqlMetaData("BudgetQty", SqlDbType.Money)           // BudgetQty
                , new SqlMetaData("BudgetFrequency", SqlDbType.Int)           // BudgetFrequency
                , new SqlMetaData("ReferenceNo", SqlDbType.NVarChar, 100)           // ReferenceNo
                , new SqlMetaData("NonBudgetRefNo", SqlDbType.NVarChar, 100)           // NonBudgetRefNo
                , new SqlMetaData("FromUnit", SqlDbType.NVarChar, 15)
                , new SqlMetaData("ConversionType", SqlDbType.NVarChar, 50)
                , new SqlMetaData("ConversionFactor", SqlDbType.Money)
                , new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15)
                );
            foreach (var invAdjDocDT in invAdjDocDTEntities)
            {
                fileRow.SetSqlString(0, invAdjDocDT.AdjDocID);
                fileRow.SetSqlInt32(1, invAdjDocDT.LineNo);
                fileRow.SetSqlString(2, invAdjDocDT.PartNumber);
                fileRow.SetSqlMoney(3, invAdjDocDT.Qty);
                fileRow.SetSqlMoney(4, invAdjDocDT.UnitCost);
                fileRow.SetSqlMoney(5, invAdjDocDT.Amount);
                fileRow.SetSqlMoney(6, invAdjDocDT.ReqQty);
                // An empty employee number is sent as SQL NULL, so lines without an employee store
                // no value.
                fileRow.SetSqlString(7, (String.IsNullOrEmpty(invAdjDocDT.EmpNumber)) ? System.Data.SqlTypes.SqlString.Null : invAdjDocDT.EmpNumber);
                fileRow.SetSqlMoney(8, invAdjDocDT.BudgetQty);
                fileRow.SetSqlInt32(9, invAdjDocDT.BudgetFrequency);
                fileRow.SetSqlString(10, invAdjDocDT.ReferenceNo);
                fileRow.SetSqlString(11, invAdjDocDT.NonBudgetRefNo);
                fileRow.SetSqlString(12, invAdjDocDT.FromUnit);
                fileRow.SetSqlString(13, invAdjDocDT.ConversionType);
                fileRow.SetSqlMoney(14, invAdjDocDT.ConversionFactor);
                fileRow.SetSqlString(15, invAdjDocDT.StockUnit);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams issue requisition project rows in the column order of
        /// InvIssReqDocDTPrjTableType.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvIssueReqDocProjDT(IEnumerable<InvAdjDocDTPrjEntity> invAdjDocProjDTEntities)
        {
            SqlDataRecord fileRow = new SqlDataRecord(
                  new SqlMetaData("InvIssReqDocID", SqlDbType.NVarChar, 100)                // InvIssRequestDocID
                , new SqlMetaData("LineNo", SqlDbType.Int)                  // LineNum
                , new SqlMetaData("ProjNumber", SqlDbType.NVarChar, 100)
                );
            foreach (var InvAdjDocDT in invAdjDocProjDTEntities)
            {
                fileRow.SetSqlString(0, InvAdjDocDT.AdjDocId);
                fileRow.SetSqlInt32(1, InvAdjDocDT.LineNo);
                fileRow.SetSqlString(2, InvAdjDocDT.ProjNumber);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams internal requisition detail rows in the column order of InvIntReqDocDTTableType.
        /// AdjDocID fills the InvIntReqDocID column.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvIntReqDocDT(IEnumerable<InvAdjDocDTEntity> invAdjDocDTEntities)
        {
            SqlDataRecord fileRow = new SqlDataRecord(
                  new SqlMetaData("InvIntReqDocID", SqlDbType.NVarChar, 50)
                , new SqlMetaData("LineNo", SqlDbType.Int)                  // LineNum
                , new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50)                       // Part
                , new SqlMetaData("Qty", SqlDbType.Money)                       // Qty
                , new SqlMetaData("UnitCost", SqlDbType.Money)                       // UnitPrice
                , new SqlMetaData("Amount", SqlDbType.Money)                  // Amount
                , new SqlMetaData("EmpNumber", SqlDbType.NVarChar, 50)           // Employee
                , new SqlMetaData("FromUnit", SqlDbType.NVarChar, 15)
                , new SqlMetaData("ConversionType", SqlDbType.NVarChar, 50)
                , new SqlMetaData("ConversionFactor", SqlDbType.Money)
                , new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15)
                );
            foreach (var invAdjDocDT in invAdjDocDTEntities)
            {
                fileRow.SetSqlString(0, invAdjDocDT.AdjDocID);
                fileRow.SetSqlInt32(1, invAdjDocDT.LineNo);
                fileRow.SetSqlString(2, invAdjDocDT.PartNumber);
                fileRow.SetSqlMoney(3, invAdjDocDT.Qty);
                fileRow.SetSqlMoney(4, invAdjDocDT.UnitCost);
                fileRow.SetSqlMoney(5, invAdjDocDT.Amount);
                // Both an empty employee number and the -- None -- placeholder are stored as null.
                fileRow.SetSqlString(6, (String.IsNullOrEmpty(invAdjDocDT.EmpNumber) || invAdjDocDT.EmpNumber == "-- None --") ? null : invAdjDocDT.EmpNumber);
                fileRow.SetSqlString(7, invAdjDocDT.FromUnit);
                fileRow.SetSqlString(8, invAdjDocDT.ConversionType == null ? "" :invAdjDocDT.ConversionType);
                fileRow.SetSqlMoney(9, invAdjDocDT.ConversionFactor);
                fileRow.SetSqlString(10, invAdjDocDT.StockUnit);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams internal requisition project rows in the column order of
        /// InvIntReqDocDTPrjTableType.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvInvIntReqDocProjDT(IEnumerable<InvAdjDocDTPrjEntity> invAdjDocProjDTEntities)
        {
            SqlDataRecord fileRow = new SqlDataRecord(
                  new SqlMetaData("InvIntReqDocID", SqlDbType.NVarChar, 100)
                , new SqlMetaData("LineNo", SqlDbType.Int)                  // LineNum
                , new SqlMetaData("ProjNumber", SqlDbType.NVarChar, 100)
                );
            foreach (var InvAdjDocDT in invAdjDocProjDTEntities)
            {
                fileRow.SetSqlString(0, InvAdjDocDT.AdjDocId);
                fileRow.SetSqlInt32(1, InvAdjDocDT.LineNo);
                fileRow.SetSqlString(2, InvAdjDocDT.ProjNumber);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds a document number from a prefix and nextNumber plus addIncrement, left-padded
        /// with zeros to nine digits. Requisition uses ICR-, Issue IIR-, Transfer BTO-, and any
        /// other type IAJ-. For example, Issue with 41 and 1 gives IIR-000000042.
        /// </summary>
        private string GetNextDocNumber(mEnums.PL_AdjustmentDocType pL_AdjustmentDocType, long nextNumber, long addIncrement = 0)
        {
            string result = string.Empty;
            long currentNumber = (nextNumber + addIncrement);
            string zeroNumber = string.Empty;
            // A number of nine or more digits gives a count of zero or less, so no zeros are
            // added; 1234567890 gives IAJ-1234567890.
            int zeroNumberCount = 9 - currentNumber.ToString().Length;
            for (int i = 0; i < zeroNumberCount; i++)
            {
                zeroNumber = zeroNumber + "0";
            }
            // Inventory has no case of its own, so it takes the default IAJ- prefix.
            switch (pL_AdjustmentDocType)
            {
                case mEnums.PL_AdjustmentDocType.Requisition:
                    result = "ICR-" + zeroNumber + currentNumber;
                    break;
                case mEnums.PL_AdjustmentDocType.Issue:
                    result = "IIR-" + zeroNumber + currentNumber;
                    break;
                case mEnums.PL_AdjustmentDocType.Transfer:
                    result = "BTO-" + zeroNumber + currentNumber;
                    break;
                default:
                    result = "IAJ-" + zeroNumber + currentNumber;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Files an issue requisition. Every line is posted as an outgoing stock movement, then the
        /// journal and center entries are written, followed by the header, details, bins and
        /// serials, the lot check, attachments and authorization. When the issue was converted from
        /// an internal requisition, that requisition's projects are linked and it is marked issued.
        /// Failures are returned in ExceptionData and roll back the scope.
        /// </summary>
        public InvAdjustmentsHelperEntity FileRecordInvAdjIssReq(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            try
            {
                // The same read-uncommitted scope covers every step, including the requisition
                // updates at the end.
                using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required,
                        new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    // One InvEntry, dated BuildDate, collects the outgoing movement for every
                    // line.
                    HelperService.InvEntry oInv = new HelperService.InvEntry(InvEntryTypeEnum.ieAssembly, invAdjustmentsHelper.BuildDate, false, eTIMSStockType.Adjustment);
                    for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
                    {
                        Entities.Inventory.InvAdjustmentsDocEntity item = invAdjustmentsHelper.InvAdjustmentsDocEntities[i];
                        if (!String.IsNullOrEmpty(item.Number))
                        {
                            decimal factor = item.BuyToStock;
                            decimal calcQty = 0;
                            if (item.FactorType == "Divide")
                            {
                                factor = Math.Round(1 / item.BuyToStock, 4);
                            }
                            // Quantity and amount are negated so the issue removes stock. For
                            // example, Qty 10 with Multiply and BuyToStock 1 gives -10, and an
                            // Amount of 50 gives -50. Unlike the adjustment path, there is no
                            // fallback to the raw Qty when the product is 0.
                            calcQty = Math.Round(item.Qty * factor, 4) * -1;
                            // The last argument is false, so issues never revalue.
                            oInv.Add(item.Number, invAdjustmentsHelper.Location, calcQty, i + 1, true, item.Amount * -1, 0, 0, false, 0, 0, false, 0, false, false, false,
                                        false, false, null, false);
                            // Bin movements come from the ListInvBinExtRowId entries whose RowId
                            // equals the line's RowID. Each IssueQty is converted by the same
                            // factor and negated, and a line with no matching entries adds no bin
                            // movement.
                            var tempInvExtBin = invAdjustmentsHelper.ListInvBinExtRowId.Where(x => x.RowId == item.RowID).ToList();
                            if (tempInvExtBin != null)
                            {
                                foreach (var tempItem in tempInvExtBin)
                                {
                                    decimal calcQty1 = 0;
                                    calcQty1 = Math.Round(tempItem.IssueQty * factor, 4) * -1;
                                    // Bin entries use each entry's own part and location rather
                                    // than the helper's Location.
                                    oInv.AddBinEntries(tempItem.PartNumber, tempItem.LocName, calcQty1, i + 1, tempItem.BinId, false, null);
                                }
                            }
                        }
                    }
                    // Same department rule as the adjustment path: 0, or the first four characters
                    // of Department parsed as an integer.
                    int department = 0;
                    if (invAdjustmentsHelper.DepartmentIndex == 0 || !invAdjustmentsHelper.PL_DepartmentsEnabled)
                    {
                        department = 0;
                    }
                    else
                    {
                        department = Convert.ToInt32(invAdjustmentsHelper.Department.Substring(0, 4));
                    }
                    // The journal is written first, then center entries, because
                    // WriteCenterEntries reads the JournalID set by the journal commit.
                    WriteJournalEnrtries(invAdjustmentsHelper, oInv, department);
                    // The center step deletes and rebuilds center entries for that journal, and a
                    // zero-amount line or an unsupported account type throws here and rolls back
                    // the filing.
                    WriteCenterEntries(invAdjustmentsHelper);
                    // The tracking id is copied after the journal commit so the header below can
                    // store it.
                    invAdjustmentsHelper.InvTrackID = oInv.InvTrackingID;
                    // The header uses NextDocNumber as its numeric id. On a SqlException numbered
                    // 2627 it switches DocNumber to the next IIR- number instead of throwing.
                    InsertInvIssReqDocHeader(invAdjustmentsHelper, department);
                    // Detail, bin and serial rows are written after the header, under whatever
                    // DocNumber the header ended with.
                    InsertIssReqDetailRecords(invAdjustmentsHelper);
                    // Lot movements are checked after the issue's own rows are written, and a
                    // negative remaining lot quantity aborts the filing.
                    AssignSerialLotType(invAdjustmentsHelper);

                    DocumentEntity documentEntity = new DocumentEntity();
                    documentEntity.DocumentNumber = invAdjustmentsHelper.TempGuid;
                    List<DocumentEntity> documentlist = new List<DocumentEntity>(commonService.DocumentsSearch(documentEntity));
                    commonService.SaveDocumentData(documentlist, invAdjustmentsHelper.DocNumber);
                    invAdjustmentsHelper.TempGuid = invAdjustmentsHelper.DocNumber;

                    if (invAdjustmentsHelper.AuthorizationTrackingList != null)
                    {
                        SaveAuthorizationTracking(invAdjustmentsHelper.DocNumber, invAdjustmentsHelper.AuthorizationTrackingList);
                    }
                    // DocToConvert names a source internal requisition; an empty string means the
                    // issue was entered directly, and this step is skipped.
                    if (invAdjustmentsHelper.DocToConvert != "")
                    {
                        // Links the source requisition's projects to the new issue, then marks it
                        // issued, in that order.
                        SetInternalRequisitionProjects(invAdjustmentsHelper.DocToConvert, invAdjustmentsHelper.DocNumber);
                        SetRequisitionIssued(invAdjustmentsHelper.DocToConvert, invAdjustmentsHelper.DocNumber);
                    }
                    transactionScope.Complete();
                }
                return invAdjustmentsHelper;
            }
            catch (Exception ex)
            {
                invAdjustmentsHelper.ExceptionData = ex;
                return invAdjustmentsHelper;
            }
        }

        /// <summary>
        /// Inserts the issue header with InvIssReqDocID set to NextDocNumber. Dept is NULL when it
        /// is 0 or departments are off, and empty EmpNumber, IssueType and ReasonCode are sent as
        /// NULL. After a SqlException numbered 2627 it builds an IIR- number from NextDocNumber
        /// plus one; unlike InsertHeaderRecord, AdjDocID is left unchanged.
        /// </summary>
        private InvAdjustmentsHelperEntity InsertInvIssReqDocHeader(InvAdjustmentsHelperEntity invAdjustmentsHelper, int department)
        {
            try
            {
                _dBContext.ProcedureName = "InsertInvIssReqDocHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", invAdjustmentsHelper.DocNumber);
                // The numeric id sent is the current NextDocNumber, while DocID carries the
                // formatted text number.
                _dBContext.AddParameters("InvIssReqDocID", invAdjustmentsHelper.NextDocNumber);
                _dBContext.AddParameters("InvTrackID", invAdjustmentsHelper.InvTrackID);
                _dBContext.AddParameters("JourID", invAdjustmentsHelper.JournalID);
                _dBContext.AddParameters("SystemDate", invAdjustmentsHelper.SystemDate);
                _dBContext.AddParameters("JournalDate", invAdjustmentsHelper.BuildDate);
                _dBContext.AddParameters("UserName", invAdjustmentsHelper.UserName);
                _dBContext.AddParameters("LocName", invAdjustmentsHelper.LocName);
                _dBContext.AddParameters("Comment", invAdjustmentsHelper.Comment);
                _dBContext.AddParameters("Account", invAdjustmentsHelper.Account);
                _dBContext.AddParameters("Total", invAdjustmentsHelper.Total);
                // Both a department of 0 and disabled departments send NULL.
                if (department == 0 || !invAdjustmentsHelper.PL_DepartmentsEnabled)
                {
                    _dBContext.AddParameters("Dept", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Dept", department);
                }
                _dBContext.AddParameters("FileName", invAdjustmentsHelper.FileName);
                _dBContext.AddParameters("Revaluation", invAdjustmentsHelper.Revaluation);
                _dBContext.AddParameters("StockCount", false);
                _dBContext.AddParameters("Actual", DBNull.Value);
                _dBContext.AddParameters("SetQtyZero", DBNull.Value);
                // The object cast lets the conditional choose between the string and DBNull.Value.
                _dBContext.AddParameters("EmpNumber", !string.IsNullOrEmpty(invAdjustmentsHelper.EmpNumber) ? (object)invAdjustmentsHelper.EmpNumber : DBNull.Value);
                _dBContext.AddParameters("IssueType", !string.IsNullOrEmpty(invAdjustmentsHelper.IssueType) ? (object)invAdjustmentsHelper.IssueType : DBNull.Value);
                _dBContext.AddParameters("ReasonCode", !string.IsNullOrEmpty(invAdjustmentsHelper.ReasonCode) ? (object)invAdjustmentsHelper.ReasonCode : DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return invAdjustmentsHelper;
            }
            catch (SqlException ex) when (ex.Number == 2627)
            {
                // For example, NextDocNumber 7 gives IIR-000000008 and NextDocNumber 8, with
                // IsRollBack set on the helper.
                invAdjustmentsHelper.DocNumber = GetNextDocNumber(mEnums.PL_AdjustmentDocType.Issue, invAdjustmentsHelper.NextDocNumber, 1);
                invAdjustmentsHelper.NextDocNumber = invAdjustmentsHelper.NextDocNumber + 1;
                invAdjustmentsHelper.IsRollBack = true;
                return invAdjustmentsHelper;
            }
        }

        /// <summary>
        /// Builds issue detail and project rows as InsertDetailRecords does, adding request
        /// quantity, employee, budget and reference fields, and inserts them as table-valued
        /// parameters on SQL Server. Then, on any provider, it tracks each line's serials into the
        /// issue serial table and saves each line's bin quantities.
        /// </summary>
        private void InsertIssReqDetailRecords(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            List<InvAdjDocDTEntity> invAdjDocDTEntities = new List<InvAdjDocDTEntity>();
            List<InvAdjDocDTPrjEntity> invAdjDocProjDTEntities = new List<InvAdjDocDTPrjEntity>();
            for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
            {
                if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number))
                {
                    InvAdjDocDTEntity invAdjDoc = new InvAdjDocDTEntity();
                    invAdjDoc.AdjDocID = invAdjustmentsHelper.DocNumber;
                    invAdjDoc.LineNo = i + 1;
                    invAdjDoc.PartNumber = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number;
                    // A missing requested quantity is stored as 0.
                    invAdjDoc.ReqQty = (!invAdjustmentsHelper.InvAdjustmentsDocEntities[i].ReqQty.HasValue) ? 0 : invAdjustmentsHelper.InvAdjustmentsDocEntities[i].ReqQty.Value;
                    invAdjDoc.Qty = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Qty;
                    invAdjDoc.UnitCost = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Cost;
                    invAdjDoc.Amount = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Amount;
                    // The line's Employee only decides whether an employee applies; the number
                    // stored is always the header's EmpNumber.
                    if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Employee))
                    {
                        invAdjDoc.EmpNumber = invAdjustmentsHelper.EmpNumber;
                    }
                    invAdjDoc.BudgetQty = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].BudgetQty;
                    // BudgetFrequency is cast to int for the Int column of the table type.
                    invAdjDoc.BudgetFrequency = (int)invAdjustmentsHelper.InvAdjustmentsDocEntities[i].BudgetFrequency;
                    invAdjDoc.ReferenceNo = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].OverBudgetRefNo;
                    invAdjDoc.NonBudgetRefNo = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].NonBudgetRefNo;
                    invAdjDoc.FromUnit = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Unit;
                    invAdjDoc.ConversionType = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].FactorType;
                    invAdjDoc.ConversionFactor = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].BuyToStock;
                    invAdjDoc.StockUnit = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].StockUnit;
                    invAdjDocDTEntities.Add(invAdjDoc);
                    if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Project))
                    {
                        InvAdjDocDTPrjEntity invAdjDocProject = new InvAdjDocDTPrjEntity();
                        invAdjDocProject.AdjDocId = invAdjustmentsHelper.DocNumber;
                        invAdjDocProject.LineNo = i + 1;
                        invAdjDocProject.ProjNumber = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number;
                        invAdjDocProjDTEntities.Add(invAdjDocProject);
                    }
                }
            }
            // If this is a sql server then we need to use the new table params
            if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
            {
                var parameter1 = new SqlParameter();
                parameter1.ParameterName = "@InvIssReqDocDTTableType";
                parameter1.SqlDbType = SqlDbType.Structured;
                parameter1.Value = invAdjDocDTEntities != null ? invAdjDocDTEntities.Count > 0 ? CreateSqlDataRecordsForInvIssueReqDocDT(invAdjDocDTEntities) : null : null;
                parameter1.TypeName = "InvIssReqDocDTTableType";

                var parameter2 = new SqlParameter();
                parameter2.ParameterName = "@InvIssReqDocDTPrjTableType";
                parameter2.SqlDbType = SqlDbType.Structured;
                parameter2.Value = invAdjDocProjDTEntities != null ? invAdjDocProjDTEntities.Count > 0 ? CreateSqlDataRecordsForInvIssueReqDocProjDT(invAdjDocProjDTEntities) : null : null;
                parameter2.TypeName = "InvIssReqDocDTPrjTableType";
                _dBContext.ExecuteWithStoreProcedure("InsertIssReqDocDT @InvIssReqDocDTTableType,@InvIssReqDocDTPrjTableType", new object[] { parameter1, parameter2 });
            }
            //Insert into Inv ISSUE REQ DOC DT Bin Table 
            for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
            {
                // track the serial numbers and the serial numbers details 
                TrackSerials(invAdjustmentsHelper, "tblInvIssReqDocDTSerial", "strInvIssReqDocID", i);
                // This loop runs outside the provider check, so serial tracking and bin rows are
                // handled for every line on any provider.
                int tempRowID = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].RowID;
                List<InvExtBinEntity> QtyBin = new List<InvExtBinEntity>(invAdjustmentsHelper.ListInvBinExtRowId.Where(x => x.RowId == tempRowID)).ToList();

                if (QtyBin != null && QtyBin.Count > 0)
                {
                    List<InvDocDTBinEntity> invDocDTBinEntityList = new List<InvDocDTBinEntity>();

                    foreach (var Item in QtyBin)
                    {
                        // Bin entries with an IssueQty of 0 are left out, and a line whose entries
                        // are all zero saves no bin rows.
                        if (Item.IssueQty != 0)
                        {
                            InvDocDTBinEntity invDocDTBinEntity = new InvDocDTBinEntity();
                            invDocDTBinEntity.DocId = invAdjustmentsHelper.DocNumber;
                            invDocDTBinEntity.LineNo = i + 1;
                            invDocDTBinEntity.BinId = Item.BinId;
                            invDocDTBinEntity.Qty = Item.IssueQty;
                            invDocDTBinEntityList.Add(invDocDTBinEntity);
                        }
                    }
                    // The save is skipped when no non-zero bin entry remains for the line.
                    if (invDocDTBinEntityList.Count > 0)
                    {
                        // A new CommonService is created for each line that has bin rows, rather
                        // than reusing the commonService field.
                        new CommonService("", false).SaveInvIssReqDocDTBin(invDocDTBinEntityList);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the source requisition id and the new issue number to
        /// SetInternalRequisitionProjects; it runs before SetRequisitionIssued in the issue filing.
        /// </summary>
        private void SetInternalRequisitionProjects(string docToConvert, string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "SetInternalRequisitionProjects";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvIntReqDocID", docToConvert);
                _dBContext.AddParameters("adjustmentNr", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks the source internal requisition cleared and links it to the issue number, then
        /// recalculates allocated quantities from that requisition.
        /// </summary>
        private void SetRequisitionIssued(string docToConvert, string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "SetRequisitionIssued";
                _dBContext.CreateParameters();
                // IsCleared is always sent as true; this method is only called while converting a
                // requisition.
                _dBContext.AddParameters("IsCleared", true);
                _dBContext.AddParameters("InvIntReqDocID", docToConvert);
                _dBContext.AddParameters("InvIssReqDocID", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                InvAllocated oInvAllocated = new InvAllocated();//doc to convert is IIR but using the IR type so sync internal requistion        
                // Syncs allocation with the first argument false, keyed by the source requisition
                // id.
                oInvAllocated.SyncAllocated(false, AllocationSourceEnum.OpenRequistion, docToConvert, null, "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Files a new internal requisition, or replaces an existing one when IsAdjustment is set.
        /// It captures the existing detail rows, writes the header, deletes the old detail data,
        /// inserts the new detail rows, moves attachments, and then syncs allocation for the old
        /// rows and for the new document. This path posts no journal or inventory tracking.
        /// </summary>
        public InvAdjustmentsHelperEntity FileRecordInvAdjIntReq(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required,
                        new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    DataTable dsExistingInvJournal = new DataTable();
                    // The old rows must be read before DeleteRequisitionInfo removes them, because
                    // the allocation sync at the end uses this table.
                    if (invAdjustmentsHelper.IsAdjustment)
                    {
                        dsExistingInvJournal = GetInvIntReqDocDT(invAdjustmentsHelper.DocNumber);
                    }
                    HelperService.InvEntry oInv = new HelperService.InvEntry(InvEntryTypeEnum.ieAssembly, invAdjustmentsHelper.BuildDate, false, eTIMSStockType.Adjustment);

                    for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
                    {
                        Entities.Inventory.InvAdjustmentsDocEntity item = invAdjustmentsHelper.InvAdjustmentsDocEntities[i];
                        if (!String.IsNullOrEmpty(item.Number))
                        {
                            decimal factor = item.BuyToStock == 0 ? 1 : item.BuyToStock;
                            decimal calcQty = 0;
                            if (item.FactorType == "Divide")
                            {
                                factor = Math.Round(1 / item.BuyToStock, 4);
                            }
                            calcQty = Math.Round(item.Qty * factor, 4);
                            oInv.Add(item.Number, invAdjustmentsHelper.Location, calcQty, i + 1, true, item.Amount, 0, 0, false, 0, 0, false, 0, false, false, false,
                                        false, false, null, false);
                        }
                    }
                    int department = 0;

                    if (invAdjustmentsHelper.DepartmentIndex == 0 || !invAdjustmentsHelper.PL_DepartmentsEnabled)
                    {
                        department = 0;
                    }
                    else
                    {
                        department = Convert.ToInt32(invAdjustmentsHelper.Department.Substring(0, 4));
                    }

                    // The header is written before the old detail data is deleted and the new rows
                    // inserted, and all three steps use DocNumber.
                    InsertInternalReqDoc(invAdjustmentsHelper, department);

                    // Old detail data is deleted only when replacing an existing requisition; a
                    // new one has nothing to delete.
                    if (invAdjustmentsHelper.IsAdjustment)
                    {
                        DeleteRequisitionInfo(invAdjustmentsHelper);
                    }

                    // On SQL Server, the project table is sent only when project rows exist;
                    // otherwise a details-only procedure is used.
                    InsertInternalReqDocDT(invAdjustmentsHelper);

                    DocumentEntity documentEntity = new DocumentEntity();
                    documentEntity.DocumentNumber = invAdjustmentsHelper.TempGuid;
                    List<DocumentEntity> documentlist = new List<DocumentEntity>(commonService.DocumentsSearch(documentEntity));
                    commonService.SaveDocumentData(documentlist, invAdjustmentsHelper.DocNumber);
                    invAdjustmentsHelper.TempGuid = invAdjustmentsHelper.DocNumber;

                    InvAllocated oInvAllocated = new InvAllocated();//sync internal requistion
                    // With IsAdjustment, the first call passes true and the captured old rows. The
                    // second call passes false and the document number, so old lines are synced
                    // before the new document.
                    if (invAdjustmentsHelper.IsAdjustment)
                    {
                        oInvAllocated.SyncAllocated(true, AllocationSourceEnum.OpenRequistion, "", dsExistingInvJournal, "");
                    }
                    // Runs for both new and replaced requisitions, keyed by the final DocNumber.
                    oInvAllocated.SyncAllocated(false, AllocationSourceEnum.OpenRequistion, invAdjustmentsHelper.DocNumber, null, "");

                    transactionScope.Complete();
                }
                return invAdjustmentsHelper;
            }
            catch (Exception ex)
            {
                invAdjustmentsHelper.ExceptionData = ex;
                return invAdjustmentsHelper;
            }
        }

        /// <summary>
        /// Sends the internal requisition header together with IsAdjustment. IntReqDocID is
        /// NextDocNumber, InvIssReqDocID and TrfDocID are NULL, and SystemDate is today's date
        /// rather than the helper's SystemDate. After a SqlException numbered 2627 it builds the
        /// next ICR- number from NextDocNumber plus one and sets IsRollBack.
        /// </summary>
        private InvAdjustmentsHelperEntity InsertInternalReqDoc(InvAdjustmentsHelperEntity invAdjustmentsHelper, int department)
        {
            try
            {
                _dBContext.ProcedureName = "InsertInvIntReqDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAdjustment", invAdjustmentsHelper.IsAdjustment);
                // The numeric id is the current NextDocNumber, and InvIntReqDocID carries the
                // formatted number.
                _dBContext.AddParameters("IntReqDocID", invAdjustmentsHelper.NextDocNumber);
                _dBContext.AddParameters("InvIssReqDocID", DBNull.Value);
                _dBContext.AddParameters("TrfDocID", DBNull.Value);
                _dBContext.AddParameters("InvIntReqDocID", invAdjustmentsHelper.DocNumber);
                // DateTime.Today is used here, so the stored system date has no time part.
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", invAdjustmentsHelper.BuildDate);
                _dBContext.AddParameters("UserName", invAdjustmentsHelper.UserName);
                _dBContext.AddParameters("LocName", invAdjustmentsHelper.LocName);
                _dBContext.AddParameters("Comment", invAdjustmentsHelper.Comment);
                // Account passes through mSysFunctions.GetAccountNumber before being sent, unlike
                // the adjustment and issue headers.
                _dBContext.AddParameters("Account", mSysFunctions.GetAccountNumber(invAdjustmentsHelper.Account));
                _dBContext.AddParameters("Total", invAdjustmentsHelper.Total);
                if (department == 0 || !invAdjustmentsHelper.PL_DepartmentsEnabled)
                {
                    _dBContext.AddParameters("Dept", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Dept", department);
                }
                _dBContext.AddParameters("EmpNumber", !string.IsNullOrEmpty(invAdjustmentsHelper.EmpNumber) ? (object)invAdjustmentsHelper.EmpNumber : DBNull.Value);
                _dBContext.AddParameters("IssueType", invAdjustmentsHelper.IssueType);
                _dBContext.AddParameters("ReasonCode", invAdjustmentsHelper.ReasonCode);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return invAdjustmentsHelper;
            }
            catch (SqlException ex) when (ex.Number == 2627)
            {
                // For example, NextDocNumber 99 gives ICR-000000100 and NextDocNumber 100.
                invAdjustmentsHelper.DocNumber = GetNextDocNumber(mEnums.PL_AdjustmentDocType.Requisition, invAdjustmentsHelper.NextDocNumber, 1);
                invAdjustmentsHelper.NextDocNumber = invAdjustmentsHelper.NextDocNumber + 1;
                invAdjustmentsHelper.IsRollBack = true;
                return invAdjustmentsHelper;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the stored detail data of the requisition identified by DocNumber. It is called
        /// only when a requisition is being replaced, after the old rows have been captured.
        /// </summary>
        private void DeleteRequisitionInfo(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteRequisitionInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvIntReqDocID", invAdjustmentsHelper.DocNumber);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the stored detail data of the transfer order identified by DocNumber. It is
        /// called only when a transfer order is being replaced.
        /// </summary>
        private void DeleteInvTrfOrdDocIDInfo(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteInvTrfOrdDocIDInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvTrfOrdDocID", invAdjustmentsHelper.DocNumber);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds detail rows with the header EmpNumber on every line, plus project rows. On SQL
        /// Server it calls InsertInvIntReqDocDT with both tables and a flag when any project row
        /// exists, and InsertInvIntReqDocDTOnly with the detail table alone otherwise. Other
        /// providers write nothing here.
        /// </summary>
        private void InsertInternalReqDocDT(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            List<InvAdjDocDTEntity> invAdjDocDTEntities = new List<InvAdjDocDTEntity>();
            List<InvAdjDocDTPrjEntity> invAdjDocProjDTEntities = new List<InvAdjDocDTPrjEntity>();
            for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
            {
                if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number))
                {
                    InvAdjDocDTEntity invAdjDoc = new InvAdjDocDTEntity();
                    invAdjDoc.AdjDocID = invAdjustmentsHelper.DocNumber;
                    invAdjDoc.LineNo = i + 1;
                    invAdjDoc.PartNumber = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number;
                    invAdjDoc.Qty = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Qty;
                    invAdjDoc.UnitCost = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Cost;
                    invAdjDoc.Amount = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Amount;
                    // Every line takes the header's EmpNumber, whatever the line itself holds.
                    invAdjDoc.EmpNumber = invAdjustmentsHelper.EmpNumber;
                    invAdjDoc.FromUnit = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Unit;
                    invAdjDoc.ConversionType = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].FactorType;
                    invAdjDoc.ConversionFactor = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].BuyToStock;
                    invAdjDoc.StockUnit = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].StockUnit;
                    invAdjDocDTEntities.Add(invAdjDoc);
                    if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Project))
                    {
                        InvAdjDocDTPrjEntity invAdjDocProject = new InvAdjDocDTPrjEntity();
                        invAdjDocProject.AdjDocId = invAdjustmentsHelper.DocNumber;
                        invAdjDocProject.LineNo = i + 1;
                        invAdjDocProject.ProjNumber = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number;
                        invAdjDocProjDTEntities.Add(invAdjDocProject);
                    }
                }
            }
            // If this is a sql server then we need to use the new table params
            if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
            {
                var parameter1 = new SqlParameter();
                parameter1.ParameterName = "@InvIntReqDocDTTableType";
                parameter1.SqlDbType = SqlDbType.Structured;
                parameter1.Value = invAdjDocDTEntities != null ? invAdjDocDTEntities.Count > 0 ? CreateSqlDataRecordsForInvIntReqDocDT(invAdjDocDTEntities) : null : null;
                parameter1.TypeName = "InvIntReqDocDTTableType";

                // Choosing the procedure by this flag means the project table is never sent empty.
                bool IsPrjDTInsert = (invAdjDocProjDTEntities != null && invAdjDocProjDTEntities.Count > 0);
                if (IsPrjDTInsert)
                {
                    var parameter2 = new SqlParameter();
                    parameter2.ParameterName = "@InvIntReqDocDTPrjTableType";
                    parameter2.SqlDbType = SqlDbType.Structured;
                    parameter2.Value = IsPrjDTInsert ? CreateSqlDataRecordsForInvInvIntReqDocProjDT(invAdjDocProjDTEntities) : null;
                    parameter2.TypeName = "InvIntReqDocDTPrjTableType";
                    var parameter3 = new SqlParameter("@IsPrjDTInsert", SqlDbType.Bit) { Value = IsPrjDTInsert };
                    _dBContext.ExecuteWithStoreProcedure("InsertInvIntReqDocDT @InvIntReqDocDTTableType,@InvIntReqDocDTPrjTableType,@IsPrjDTInsert", new object[] { parameter1, parameter2, parameter3 });
                }
                else
                {
                    // The details-only procedure receives just the detail table, which is null
                    // when there are no detail rows.
                    _dBContext.ExecuteWithStoreProcedure("InsertInvIntReqDocDTOnly @InvIntReqDocDTTableType", new object[] { parameter1 });

                }
            }
        }

        /// <summary>
        /// Returns a requisition's current detail rows as a DataTable. The filing path captures
        /// this before deleting the rows so allocation can be synced for them.
        /// </summary>
        public DataTable GetInvIntReqDocDT(string invIntReqDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvIntReqDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvIntReqDocID", invIntReqDocID);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a transfer order's current detail rows as a DataTable. Its first two columns
        /// supply the part and location pairs used by the transfer filing.
        /// </summary>
        public DataTable GetInvTrfOrdDocDT(string invTrfOrdDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTrfOrdDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvTrfOrdDocID", invTrfOrdDocID);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Files a new branch transfer order, or replaces an existing one when IsAdjustment is set.
        /// It captures the old detail rows, writes the header, deletes the old detail data, inserts
        /// the new details and re-saves attachments under the final number one by one. It then
        /// syncs allocated and on-order figures for the old rows and for the new order. No journal
        /// is posted.
        /// </summary>
        public InvAdjustmentsHelperEntity FileRecordInvBranchTransferOrder(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required,
                        new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    DataTable dsExistingInvJournal = new DataTable();
                    // The old rows must be read before DeleteInvTrfOrdDocIDInfo removes them. For
                    // a new order the table stays empty.
                    if (invAdjustmentsHelper.IsAdjustment)
                    {
                        dsExistingInvJournal = GetInvTrfOrdDocDT(invAdjustmentsHelper.DocNumber);
                    }
                    HelperService.InvEntry oInv = new HelperService.InvEntry(InvEntryTypeEnum.ieAssembly, invAdjustmentsHelper.BuildDate, false, eTIMSStockType.Adjustment);
                    for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
                    {
                        Entities.Inventory.InvAdjustmentsDocEntity item = invAdjustmentsHelper.InvAdjustmentsDocEntities[i];
                        if (!String.IsNullOrEmpty(item.Number))
                        {
                            oInv.Add(item.Number, invAdjustmentsHelper.Location, item.Qty, i + 1, true, item.Amount, 0, 0, false, 0, 0, false, 0, false, false, false,
                                  false, false, null, false);
                        }
                    }
                    int department = 0;
                    if (invAdjustmentsHelper.DepartmentIndex == 0 || !invAdjustmentsHelper.PL_DepartmentsEnabled)
                    {
                        department = 0;
                    }
                    else
                    {
                        department = Convert.ToInt32(invAdjustmentsHelper.Department.Substring(0, 4));
                    }

                    // The header goes in first. On a SqlException numbered 2627 DocNumber switches
                    // to the next BTO- number, which the following steps then use.
                    InsertInvTrfOrdDoc(invAdjustmentsHelper, department);

                    // Old detail data is deleted only when replacing an existing order.
                    if (invAdjustmentsHelper.IsAdjustment)
                    {
                        DeleteInvTrfOrdDocIDInfo(invAdjustmentsHelper);
                    }

                    InsertBranchTransferDocDT(invAdjustmentsHelper);

                    DocumentEntity documentEntity = new DocumentEntity();
                    documentEntity.DocumentNumber = invAdjustmentsHelper.TempGuid;
                    List<DocumentEntity> documentlist = new List<DocumentEntity>(commonService.DocumentsSearch(documentEntity));
                    // Each attachment is re-saved through DocumentSave with DocumentNumber changed
                    // to the final number. Each save opens its own scope, which joins this one.
                    foreach (var documentEntityItem in documentlist)
                    {
                        documentEntityItem.DocumentNumber = invAdjustmentsHelper.DocNumber;
                        DocumentSave(documentEntityItem);
                    }
                    // TempGuid now equals DocNumber, so later attachment lookups use the real
                    // number.
                    invAdjustmentsHelper.TempGuid = invAdjustmentsHelper.DocNumber;
                    List<PurchasesHelperEntity> PartNumberLocationList = new List<PurchasesHelperEntity>();
                    // Part and location pairs come from the first two columns of the old rows. For
                    // a new order the table has no rows, so the list is empty.
                    if (dsExistingInvJournal != null)
                    {
                        foreach (DataRow row in dsExistingInvJournal.Rows)
                        {
                            PartNumberLocationList.Add(new PurchasesHelperEntity
                            {
                                strPartNumber = row[0].ToString(),
                                PartNumber = row[0].ToString(),
                                Location = row[1].ToString()
                            });
                        }
                    }
                    // Only a replaced order syncs its old allocated and on-order quantities, both
                    // with the first argument true.
                    if (invAdjustmentsHelper.IsAdjustment)
                    {
                        InvAllocated oInvAllocated = new InvAllocated();
                        oInvAllocated.SyncAllocated(true, AllocationSourceEnum.OpenRequistion, "", dsExistingInvJournal, "", true);

                        InvOnOrder oOnOrder = new InvOnOrder();
                        oOnOrder.SyncOnOrder(true, "", PartNumberLocationList, true);
                    }
                    // The new order's allocated and on-order figures are synced by document
                    // number, passing the list of old part and location pairs.
                    InvAllocated oInvAllocatedReq = new InvAllocated();                        //sync internal requistion
                    oInvAllocatedReq.SyncAllocated(false, AllocationSourceEnum.OpenRequistion, invAdjustmentsHelper.DocNumber, null, "", true);

                    // The on-order sync receives the old part and location pairs, so parts dropped
                    // from the order are recalculated as well.
                    InvOnOrder oOnOrderReq = new InvOnOrder();
                    oOnOrderReq.SyncOnOrder(false, invAdjustmentsHelper.DocNumber, PartNumberLocationList, true);

                    transactionScope.Complete();
                }
                return invAdjustmentsHelper;
            }
            catch (Exception ex)
            {

                invAdjustmentsHelper.ExceptionData = ex;
                return invAdjustmentsHelper;
            }
        }

        /// <summary>
        /// Sends the transfer order header. TrfOrdDocID is NextDocNumber, Account is an empty
        /// string, TrfDocID and BTOReasonCode are NULL, and SystemDate is today. After a
        /// SqlException numbered 2627 it builds the next BTO- number from NextDocNumber plus one
        /// and sets IsRollBack.
        /// </summary>
        private InvAdjustmentsHelperEntity InsertInvTrfOrdDoc(InvAdjustmentsHelperEntity invAdjustmentsHelper, int department)
        {
            try
            {
                _dBContext.ProcedureName = "InsertInvTrfOrdDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAdjustment", invAdjustmentsHelper.IsAdjustment);
                _dBContext.AddParameters("InvTrfOrdDocID", invAdjustmentsHelper.DocNumber);
                // The numeric id is the current NextDocNumber, and InvTrfOrdDocID carries the
                // formatted number.
                _dBContext.AddParameters("TrfOrdDocID", invAdjustmentsHelper.NextDocNumber);
                _dBContext.AddParameters("TrfDocID", DBNull.Value);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", invAdjustmentsHelper.BuildDate);
                _dBContext.AddParameters("UserName", invAdjustmentsHelper.UserName);
                _dBContext.AddParameters("LocName", invAdjustmentsHelper.LocName);
                _dBContext.AddParameters("Comment", invAdjustmentsHelper.Comment);
                // Transfer orders always store an empty account.
                _dBContext.AddParameters("Account", "");
                _dBContext.AddParameters("Total", invAdjustmentsHelper.Total);
                if (department == 0 || !invAdjustmentsHelper.PL_DepartmentsEnabled)
                {
                    _dBContext.AddParameters("Dept", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Dept", department);
                }
                _dBContext.AddParameters("DelMethodCode", invAdjustmentsHelper.DelMethodCode);
                _dBContext.AddParameters("ToLocName", invAdjustmentsHelper.ToLocName);
                // ReceivingDate is sent as text with the date part of RequiredDate and a time
                // written as zeros, so any time component is dropped.
                _dBContext.AddParameters("ReceivingDate", invAdjustmentsHelper.RequiredDate.ToString("yyyy-MM-dd 00:00:00"));
                _dBContext.AddParameters("BTOReasonCode", DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return invAdjustmentsHelper;
            }
            catch (SqlException ex) when (ex.Number == 2627)
            {
                // For example, NextDocNumber 5 gives BTO-000000006 and NextDocNumber 6.
                invAdjustmentsHelper.DocNumber = GetNextDocNumber(mEnums.PL_AdjustmentDocType.Transfer, invAdjustmentsHelper.NextDocNumber, 1);
                invAdjustmentsHelper.NextDocNumber = invAdjustmentsHelper.NextDocNumber + 1;
                invAdjustmentsHelper.IsRollBack = true;
                return invAdjustmentsHelper;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds transfer detail rows for every grid line with a part number, and on SQL Server
        /// inserts them with InvTrfOrdDocDTInsert. Other providers write no detail rows here.
        /// </summary>
        private void InsertBranchTransferDocDT(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            List<InvAdjDocDTEntity> invAdjDocDTEntities = new List<InvAdjDocDTEntity>();
            for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
            {
                if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number))
                {
                    InvAdjDocDTEntity invAdjDoc = new InvAdjDocDTEntity();
                    invAdjDoc.AdjDocID = invAdjustmentsHelper.DocNumber;
                    invAdjDoc.LineNo = i + 1;
                    invAdjDoc.PartNumber = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number;
                    invAdjDoc.Qty = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Qty;
                    invAdjDoc.UnitCost = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Cost;
                    invAdjDoc.Amount = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Amount;
                    // A line with SellQty 0 keeps its whole Qty as remaining, e.g. Qty 8 gives 8.
                    // Otherwise OpenQty is used, e.g. SellQty 3 and OpenQty 5 give 5.
                    invAdjDoc.QtyRemaining = (invAdjustmentsHelper.InvAdjustmentsDocEntities[i].SellQty == 0) ? invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Qty : invAdjustmentsHelper.InvAdjustmentsDocEntities[i].OpenQty;
                    invAdjDoc.FromUnit = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Unit;
                    invAdjDoc.ConversionType = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].FactorType;
                    invAdjDoc.ConversionFactor = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].BuyToStock;
                    invAdjDoc.StockUnit = invAdjustmentsHelper.InvAdjustmentsDocEntities[i].StockUnit;
                    invAdjDocDTEntities.Add(invAdjDoc);
                }
            }
            // If this is a sql server then we need to use the new table params
            if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
            {
                // An empty list is sent as null, since SqlClient rejects an empty record
                // enumeration.
                var parameter1 = new SqlParameter();
                parameter1.ParameterName = "@InvTrfOrdDocDTTableType";
                parameter1.SqlDbType = SqlDbType.Structured;
                parameter1.Value = invAdjDocDTEntities != null ? invAdjDocDTEntities.Count > 0 ? CreateSqlDataRecordsForInvTrfOrdDocDT(invAdjDocDTEntities) : null : null;
                parameter1.TypeName = "InvTrfOrdDocDTTableType";
                _dBContext.ExecuteWithStoreProcedure("InvTrfOrdDocDTInsert @InvTrfOrdDocDTTableType", new object[] { parameter1 });
            }
        }

        /// <summary>
        /// Streams transfer detail rows in the column order of InvTrfOrdDocDTTableType, with a null
        /// ConversionType sent as an empty string.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvTrfOrdDocDT(IEnumerable<InvAdjDocDTEntity> invAdjDocDTEntities)
        {
            SqlDataRecord fileRow = new SqlDataRecord(
                  new SqlMetaData("InvTrfOrdDocID", SqlDbType.NVarChar, 50)
                , new SqlMetaData("LineNo", SqlDbType.Int)
                , new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50)
                , new SqlMetaData("Qty", SqlDbType.Money)                       // Qty
                , new SqlMetaData("UnitCost", SqlDbType.Money)                       // UnitCost
                , new SqlMetaData("Amount", SqlDbType.Money)                  // Amount
                , new SqlMetaData("QtyRemaining", SqlDbType.Money)                           // QtyRemaining
                , new SqlMetaData("FromUnit", SqlDbType.NVarChar, 15)           // FromUnit
                , new SqlMetaData("ConversionType", SqlDbType.NVarChar, 50)           // ConversionType
                , new SqlMetaData("ConversionFactor", SqlDbType.Money)           // ConversionFactor
                , new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15)           // StockUnit
                );
            foreach (var invAdjDocDT in invAdjDocDTEntities)
            {
                fileRow.SetSqlString(0, invAdjDocDT.AdjDocID);
                fileRow.SetSqlInt32(1, invAdjDocDT.LineNo);
                fileRow.SetSqlString(2, invAdjDocDT.PartNumber);
                fileRow.SetSqlMoney(3, invAdjDocDT.Qty);
                fileRow.SetSqlMoney(4, invAdjDocDT.UnitCost);
                fileRow.SetSqlMoney(5, invAdjDocDT.Amount);
                fileRow.SetSqlMoney(6, invAdjDocDT.QtyRemaining);
                fileRow.SetSqlString(7, invAdjDocDT.FromUnit);
                fileRow.SetSqlString(8, invAdjDocDT.ConversionType == null ? "" :invAdjDocDT.ConversionType);
                fileRow.SetSqlMoney(9, invAdjDocDT.ConversionFactor);
                fileRow.SetSqlString(10, invAdjDocDT.StockUnit);
                yield return fileRow;
            }
        }

        private void WriteCenterEntries(InvAdjustmentsHelperEntity invAdjustmentsHelper)
        {
            Guid centerID = Guid.Empty;
            // The header-level branch runs once for the whole document.
            if (!invAdjustmentsHelper.IsEmpLineLevel)
            {
                if (!String.IsNullOrEmpty(invAdjustmentsHelper.EmpNumber))
                {
                    // Guid.Empty means the employee has no center, and nothing is written.
                    centerID = GetUserCenterID(invAdjustmentsHelper.EmpNumber);
                    if (centerID != Guid.Empty)
                    {
                        bool thisYear = false;

                        // thisYear is true when the journal date is before the current year start.
                        // It is sent as the last-year flag to both procedures below.
                        if (invAdjustmentsHelper.JournalDate < mSysVariables.dteCurrentYearBegan)
                        {
                            thisYear = true;
                        }
                        else
                        {
                            thisYear = false;
                        }

                        // One procedure deletes the journal's existing center entries and returns
                        // its lines, so allocation starts from an empty set.
                        _dBContext.ProcedureName = "DeleteCenterEntAndGetJournalEnt";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("IsUserLastYear", thisYear);
                        _dBContext.AddParameters("JourID", invAdjustmentsHelper.JournalID);
                        ObservableCollection<JournalEntEntity> JournalEnt = new ObservableCollection<JournalEntEntity>(_dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList());
                        _dBContext.Save();

                        Common.Helpers.Centers objCenter = new Common.Helpers.Centers();
                        objCenter.CenterLinesList = new List<Common.Helpers.CenterLines>();

                        // No journal lines means there is nothing to allocate, and the method
                        // returns below without inserting.
                        if (JournalEnt != null && JournalEnt.Count > 0)
                        {
                            foreach (JournalEntEntity rs in JournalEnt)
                            {
                                Common.Helpers.CenterLines objCenterLines = new Common.Helpers.CenterLines();

                                objCenterLines.JournalLineNo = rs.LineNum;
                                objCenterLines.AcctNumber = rs.GLNumber;
                                objCenterLines.AcctDescription = rs.Description;
                                objCenterLines.AccountType = (AccountTypeEnum)rs.AccountType;
                                int val = rs.AccountType;
                                objCenterLines.Revenue = 0;
                                objCenterLines.Expense = 0;
                                objCenterLines.Asset = 0;
                                objCenterLines.Liability = 0;
                                // Each line's amount goes into the field for its account type. Any
                                // type other than revenue, expense, asset or liability throws
                                // CentersInvalidAcctType, which rolls back the filing.
                                if (val == (int)AccountTypeEnum.Revenue)			//aect pre-fixed to avoid clash errors
                                {
                                    objCenterLines.Revenue = rs.Amount;
                                }
                                else if (val == (int)AccountTypeEnum.Expense)			//aect pre-fixed to avoid clash errors
                                {
                                    objCenterLines.Expense = rs.Amount;
                                }
                                else if (val == (int)AccountTypeEnum.Asset)			//aect pre-fixed to avoid clash errors
                                {
                                    objCenterLines.Asset = rs.Amount;
                                }
                                else if (val == (int)AccountTypeEnum.Liability)			//aect pre-fixed to avoid clash errors
                                {
                                    objCenterLines.Liability = rs.Amount;
                                }
                                else
                                {
                                    throw new Common.Helpers.ArgumentException(Common.Shared.ExceptionMessage.CentersInvalidAcctType);
                                }

                                objCenter.CenterLinesList.Add(objCenterLines);
                                // The whole line amount, at 100 percent and described as Auto
                                // Assign, goes to the employee's center.
                                CenterLineEntity objCentreLine = new CenterLineEntity();
                                objCentreLine.CenterDesc = "Auto Assign";
                                objCentreLine.Amount = rs.Amount;
                                objCentreLine.Percent = 100;
                                objCentreLine.CenterID = centerID;
                                objCenter.LineByJournal(Convert.ToInt64(rs.LineNum)).Add(objCentreLine);
                            }
                        }
                        else
                        {
                            // Leaves the method without writing when the journal has no lines.
                            return;
                        }
                        List<CenterEntEntity> CenterData = new List<CenterEntEntity>();
                        foreach (Common.Helpers.CenterLines poLine in objCenter.CenterLinesList)
                        {
                            foreach (Entities.CenterLineEntity poLine1 in poLine.CenterLineList)
                            {
                                decimal debits;
                                decimal credits;
                                // On revenue and liability lines a positive amount is a credit and
                                // a negative one a debit of its absolute value; expense and asset
                                // lines work the other way round. For example, an expense line of
                                // -150 gives debits 0 and credits 150.
                                if (Convert.ToInt16(poLine.AccountType) == (int)AccountTypeEnum.Revenue || Convert.ToInt32(poLine.AccountType) == (int)AccountTypeEnum.Liability)
                                {
                                    if (poLine1.Amount > 0)
                                    {
                                        debits = 0;
                                        credits = poLine1.Amount;
                                    }
                                    else if (poLine1.Amount < 0)
                                    {
                                        debits = poLine1.Amount * -1;
                                        credits = 0;
                                    }
                                    else
                                    {
                                        throw new Common.Helpers.ArgumentException(Common.Shared.ExceptionMessage.CenterAllocationAccountNotZero);
                                    }
                                }
                                else if (Convert.ToInt16(poLine.AccountType) == (int)AccountTypeEnum.Expense ||
                                   Convert.ToInt32(poLine.AccountType) == (int)AccountTypeEnum.Asset)
                                {
                                    // A zero amount on any type throws
                                    // CenterAllocationAccountNotZero, and an unsupported type
                                    // throws CenterAllocationEquityAcctType.
                                    if (poLine1.Amount > 0)
                                    {
                                        debits = poLine1.Amount;
                                        credits = 0;
                                    }
                                    else if (poLine1.Amount < 0)
                                    {
                                        debits = 0;
                                        credits = poLine1.Amount * -1;
                                    }
                                    else
                                    {
                                        throw new Common.Helpers.ArgumentException(Common.Shared.ExceptionMessage.CenterAllocationAccountNotZero);
                                    }
                                }
                                else
                                {
                                    throw new Common.Helpers.ArgumentException(Common.Shared.ExceptionMessage.CenterAllocationEquityAcctType);
                                }

                                // The comment is the user name, a dash and today's short date in
                                // the current culture, cut to 50 characters.
                                CenterData.Add(new CenterEntEntity
                                {
                                    CenterID = poLine1.CenterID.Value,
                                    JourID = invAdjustmentsHelper.JournalID,
                                    LineNumber = poLine.JournalLineNo,
                                    Amount = poLine1.Amount,
                                    Debits = debits,
                                    Credits = credits,
                                    Comment = (invAdjustmentsHelper.UserName + " - " + DateTime.Today.ToShortDateString()).Substring(0, Math.Min(50, (invAdjustmentsHelper.UserName + " - " + DateTime.Today.ToShortDateString()).Length))
                                });
                            }
                        }

                        // SQL Server inserts all center rows in one table-valued call together
                        // with the last-year flag, and an empty list is sent as null.
                        if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                        {
                            var parameter1 = new SqlParameter();
                            parameter1.ParameterName = "@CentersData";
                            parameter1.SqlDbType = SqlDbType.Structured;
                            // CenterData is a new list and never null here, so this branch always
                            // runs on SQL Server.
                            if (CenterData != null)
                            {
                                parameter1.Value = CenterData.Count() > 0 ? CreateSqlDataRecordsForCenterEnt(CenterData) : null;
                                parameter1.TypeName = "CentersEntTableType";
                                _dBContext.CreateParameters();
                                _dBContext.ExecuteWithStoreProcedure("CentersEntInsert @CentersData, @IsUseLastYear",
                                    new object[] { parameter1, new SqlParameter("IsUseLastYear", SqlDbType.Bit) { Value = thisYear } });
                                _dBContext.Save();
                            }
                        }
                        else
                        {
                            // Other providers insert row by row without the last-year flag, saving
                            // after each row.
                            foreach (CenterEntEntity centerEntity in CenterData)
                            {
                                _dBContext.ProcedureName = "CentersEntInsert";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CenterID", centerEntity.CenterID);
                                _dBContext.AddParameters("JourID", centerEntity.JourID);
                                _dBContext.AddParameters("LineNumber", centerEntity.LineNumber);
                                _dBContext.AddParameters("Amount", centerEntity.Amount);
                                _dBContext.AddParameters("Debits", centerEntity.Debits);
                                _dBContext.AddParameters("Credits", centerEntity.Credits);
                                _dBContext.AddParameters("Comment", centerEntity.Comment);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }
                    }
                }
            }
            else
            {
                // Line-level branch: every qualifying grid line repeats the full delete, read and
                // insert cycle on the same journal, each time with the center of the header
                // EmpNumber.
                for (int i = 0; i < invAdjustmentsHelper.InvAdjustmentsDocEntities.Count; i++)
                {
                    if (!String.IsNullOrEmpty(invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Number)
                        && invAdjustmentsHelper.InvAdjustmentsDocEntities[i].Employee != "-- None --")
                    {
                        Guid centerIDItem;
                        // The lookup uses the helper's EmpNumber, not the line's Employee.
                        centerID = GetUserCenterID(invAdjustmentsHelper.EmpNumber);
                        centerIDItem = centerID;
                        if (centerIDItem != Guid.Empty)
                        {
                            bool thisYear = false;
                            if (invAdjustmentsHelper.JournalDate < mSysVariables.dteCurrentYearBegan)
                            {
                                thisYear = true;
                            }
                            else
                            {
                                thisYear = false;
                            }
                            _dBContext.ProcedureName = "DeleteCenterEntAndGetJournalEnt";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("IsUserLastYear", thisYear);
                            _dBContext.AddParameters("JourID", invAdjustmentsHelper.JournalID);
                            ObservableCollection<JournalEntEntity> JournalEnt = new ObservableCollection<JournalEntEntity>(_dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList());
                            _dBContext.Save();

                            Common.Helpers.Centers objCenter = new Common.Helpers.Centers();
                            objCenter.CenterLinesList = new List<Common.Helpers.CenterLines>();

                            if (JournalEnt != null && JournalEnt.Count > 0)
                            {
                                foreach (JournalEntEntity rs in JournalEnt)
                                {
                                    Common.Helpers.CenterLines objCenterLines = new Common.Helpers.CenterLines();
                                    objCenterLines.JournalLineNo = rs.LineNum;
                                    objCenterLines.AcctNumber = rs.GLNumber;
                                    objCenterLines.AcctDescription = rs.Description;
                                    objCenterLines.AccountType = (AccountTypeEnum)rs.AccountType;
                                    int val = rs.AccountType;
                                    objCenterLines.Revenue = 0;
                                    objCenterLines.Expense = 0;
                                    objCenterLines.Asset = 0;
                                    objCenterLines.Liability = 0;
                                    if (val == (int)AccountTypeEnum.Revenue)			//aect pre-fixed to avoid clash errors
                                    {
                                        objCenterLines.Revenue = rs.Amount;
                                    }
                                    else if (val == (int)AccountTypeEnum.Expense)			//aect pre-fixed to avoid clash errors
                                    {
                                        objCenterLines.Expense = rs.Amount;
                                    }
                                    else if (val == (int)AccountTypeEnum.Asset)			//aect pre-fixed to avoid clash errors
                                    {
                                        objCenterLines.Asset = rs.Amount;
                                    }
                                    else if (val == (int)AccountTypeEnum.Liability)			//aect pre-fixed to avoid clash errors
                                    {
                                        objCenterLines.Liability = rs.Amount;
                                    }
                                    else
                                    {
                                        throw new Common.Helpers.ArgumentException(Common.Shared.ExceptionMessage.CentersInvalidAcctType);
                                    }

                                    objCenter.CenterLinesList.Add(objCenterLines);
                                    CenterLineEntity objCentreLine = new CenterLineEntity();
                                    objCentreLine.CenterDesc = "Auto Assign";
                                    objCentreLine.Amount = rs.Amount;
                                    objCentreLine.Percent = 100;
                                    objCentreLine.CenterID = centerID;
                                    objCenter.LineByJournal(Convert.ToInt64(rs.LineNum)).Add(objCentreLine);
                                }
                            }
                            else
                            {
                                // An empty journal returns from the whole method, so later grid
                                // lines are not visited.
                                return;
                            }
                            {
                                // Same debit and credit conversion as the header-level branch,
                                // applied to this line's pass.
                                List<CenterEntEntity> CenterData = new List<CenterEntEntity>();
                                foreach (Common.Helpers.CenterLines poLine in objCenter.CenterLinesList)
                                {
                                    foreach (Entities.CenterLineEntity poLine1 in poLine.CenterLineList)
                                    {
                                        decimal debits;
                                        decimal credits;
                                        if (Convert.ToInt16(poLine.AccountType) == (int)AccountTypeEnum.Revenue || Convert.ToInt32(poLine.AccountType) == (int)AccountTypeEnum.Liability)
                                        {
                                            if (poLine1.Amount > 0)
                                            {
                                                debits = 0;
                                                credits = poLine1.Amount;
                                            }
                                            else if (poLine1.Amount < 0)
                                            {
                                                debits = poLine1.Amount * -1;
                                                credits = 0;
                                            }
                                            else
                                            {
                                                throw new Common.Helpers.ArgumentException(Common.Shared.ExceptionMessage.CenterAllocationAccountNotZero);
                                            }
                                        }
                                        else if (Convert.ToInt16(poLine.AccountType) == (int)AccountTypeEnum.Expense ||
                                           Convert.ToInt32(poLine.AccountType) == (int)AccountTypeEnum.Asset)
                                        {
                                            if (poLine1.Amount > 0)
                                            {
                                                debits = poLine1.Amount;
                                                credits = 0;
                                            }
                                            else if (poLine1.Amount < 0)
                                            {
                                                debits = 0;
                                                credits = poLine1.Amount * -1;
                                            }
                                            else
                                            {
                                                throw new Common.Helpers.ArgumentException(Common.Shared.ExceptionMessage.CenterAllocationAccountNotZero);
                                            }
                                        }
                                        else
                                        {
                                            throw new Common.Helpers.ArgumentException(Common.Shared.ExceptionMessage.CenterAllocationEquityAcctType);
                                        }

                                        CenterData.Add(new CenterEntEntity
                                        {
                                            CenterID = poLine1.CenterID.Value,
                                            JourID = invAdjustmentsHelper.JournalID,
                                            LineNumber = poLine.JournalLineNo,
                                            Amount = poLine1.Amount,
                                            Debits = debits,
                                            Credits = credits,
                                            Comment = (invAdjustmentsHelper.UserName + " - " + DateTime.Today.ToShortDateString()).Substring(0, Math.Min(50, (invAdjustmentsHelper.UserName + " - " + DateTime.Today.ToShortDateString()).Length))
                                        });
                                    }
                                }

                                // migrated dsCode to SQL table type variable
                                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                                {
                                    // As above, one table-valued insert on SQL Server with the
                                    // last-year flag.
                                    var parameter1 = new SqlParameter();
                                    parameter1.ParameterName = "@CentersData";
                                    parameter1.SqlDbType = SqlDbType.Structured;
                                    if (CenterData != null)
                                    {
                                        parameter1.Value = CenterData.Count() > 0 ? CreateSqlDataRecordsForCenterEnt(CenterData) : null;
                                        parameter1.TypeName = "CentersEntTableType";
                                        _dBContext.CreateParameters();
                                        _dBContext.ExecuteWithStoreProcedure("CentersEntInsert @CentersData, @IsUseLastYear",
                                            new object[] { parameter1, new SqlParameter("IsUseLastYear", SqlDbType.Bit) { Value = thisYear } });
                                        _dBContext.Save();
                                    }
                                }
                                else
                                {
                                    // Row-by-row insert for other providers, saving after each
                                    // row.
                                    foreach (CenterEntEntity centerEntity in CenterData)
                                    {
                                        _dBContext.ProcedureName = "CentersEntInsert";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("CenterID", centerEntity.CenterID);
                                        _dBContext.AddParameters("JourID", centerEntity.JourID);
                                        _dBContext.AddParameters("LineNumber", centerEntity.LineNumber);
                                        _dBContext.AddParameters("Amount", centerEntity.Amount);
                                        _dBContext.AddParameters("Debits", centerEntity.Debits);
                                        _dBContext.AddParameters("Credits", centerEntity.Credits);
                                        _dBContext.AddParameters("Comment", centerEntity.Comment);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Streams center entries in the column order of CentersEntTableType. The Comment column is
        /// 200 characters wide, while the comments built above are at most 50.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCenterEnt(IEnumerable<CenterEntEntity> centerEntData)
        {
            SqlDataRecord lineRow = new SqlDataRecord(
                  new SqlMetaData("CenterID", SqlDbType.UniqueIdentifier)
                , new SqlMetaData("JourID", SqlDbType.BigInt)
                , new SqlMetaData("LineNumber", SqlDbType.Int)
                , new SqlMetaData("Amount", SqlDbType.Money)
                , new SqlMetaData("Debits", SqlDbType.Money)
                , new SqlMetaData("Credits", SqlDbType.Money)
                , new SqlMetaData("Comment", SqlDbType.NVarChar, 200)
                );
            foreach (var centerEntItem in centerEntData)
            {
                lineRow.SetSqlGuid(0, centerEntItem.CenterID);
                lineRow.SetSqlInt64(1, centerEntItem.JourID);
                lineRow.SetSqlInt32(2, centerEntItem.LineNumber);
                lineRow.SetSqlMoney(3, centerEntItem.Amount);
                lineRow.SetSqlMoney(4, centerEntItem.Debits);
                lineRow.SetSqlMoney(5, centerEntItem.Credits);
                lineRow.SetSqlString(6, centerEntItem.Comment);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Returns the center id for the employee, or Guid.Empty when the procedure returns no row.
        /// WriteCenterEntries treats Guid.Empty as no center.
        /// </summary>
        public Guid GetUserCenterID(string empNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerCenterIdByEmpNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EmpNumber", empNumber);
                // FirstOrDefault on Guid gives Guid.Empty rather than null.
                return _dBContext.ExecWithStoreProcedure<Guid>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the PIN stored for the employee, or null when the procedure returns no row.
        /// </summary>
        public string GetEmployeesPinNo(string empNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmployeesPinNo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EmpNumber", empNumber);

                string result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the employee name entity for the number, or null when none is found.
        /// </summary>
        public InvAdjustDefaultEmpNameEntity GetEmpNameByEmpNumber(string empNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmpNameByEmpNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EmpNumber", empNumber);

                var result = _dBContext.ExecWithStoreProcedure<InvAdjustDefaultEmpNameEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the approver user name chosen for the document, or null when there is none.
        /// </summary>
        public string GetInvSelectedApproverUserName(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSelectedApproverUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns an employee's budget for one item on a date; the item can be identified by part
        /// or by barcode. Returns null when no budget row applies.
        /// </summary>
        public Entities.Inventory.InvEmpItemBudgetEntity GetEmpItemBudgetDT(string empNumber, string part, string barcode, DateTime date)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmpItemBudgetDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EmpNumber", empNumber);
                _dBContext.AddParameters("Part", part);
                _dBContext.AddParameters("Date", date);
                _dBContext.AddParameters("Barcode", barcode);

                var result = _dBContext.ExecWithStoreProcedure<InvEmpItemBudgetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the cleared-flag update for the order document and returns the literal success. A
        /// failure throws instead. Unlike other writers here, it does not call Save.
        /// </summary>
        public string UpdateOrderDocPBitClearedOff(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOrderDocPBitClearedOff";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocId", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the requisition update for the document and returns success, or throws on failure.
        /// </summary>
        public string UpdateInvIntReqDoc(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvIntReqDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocId", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records an approval for a requisition. DateofApproval is set to now,
        /// DeclineReasonCodeText is fixed to Approved and ShowStatus to true, and the method
        /// returns success.
        /// </summary>
        public string InsertIRApprovalTrackingDT(string docNumber, string newIRDocID, decimal docTotalIncl, string docCreatorUsername, string approverUsername, DateTime buildDate)
        {
            try
            {
                _dBContext.ProcedureName = "InsertIRApprovalTrackingDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ReqInvDocID", docNumber);
                _dBContext.AddParameters("NewIRDocID", newIRDocID);
                _dBContext.AddParameters("DocTotalIncl", docTotalIncl);
                _dBContext.AddParameters("DocCreatorUsername", docCreatorUsername);
                _dBContext.AddParameters("ApproverUsername", approverUsername);
                _dBContext.AddParameters("DocCreationDate", buildDate);
                // Uses DateTime.Now, so the approval time includes the clock time, while
                // DocCreationDate is whatever buildDate the caller passes.
                _dBContext.AddParameters("DateofApproval", DateTime.Now);
                _dBContext.AddParameters("DeclineReasonCodeText", "Approved");
                _dBContext.AddParameters("ShowStatus", true);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores nextLotNumber as the serial type's next lot number, saves the context and returns
        /// success.
        /// </summary>
        public string UpdateInvSerialTypes(int nextLotNumber, string invSerialType)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvSerialTypes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvSerialType", invSerialType);
                _dBContext.AddParameters("NextLotNumber", nextLotNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the email of the user with this exact user name, or null when no user matches.
        /// </summary>
        public string GetApproverEmailAddress(string userName)
        {
            try
            {
                var result = (from m in _dBContext.Repository<tblUser>().Table()
                              where m.strUserName == userName
                              select m.strEmail).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the last row the procedure yields, or null when none.
        /// </summary>
        public CompanyEntity GetCompanyData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCompanyData";
                _dBContext.CreateParameters();
                var result = _dBContext.ExecWithStoreProcedure<CompanyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // LastOrDefault picks the final row, so if several company rows come back only the
                // last one is used.
                return result.LastOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the journal id of an invoice document from tblInvoiceDoc. Convert.ToInt64 turns
        /// a missing row or a null id into 0.
        /// </summary>
        public long GetJournalIdFromCode(string docNumber)
        {
            try
            {
                var result = (from m in _dBContext.Repository<tblInvoiceDoc>().Table()
                               where m.strInvDocID == docNumber
                               select m.lngJourID).FirstOrDefault();
                return Convert.ToInt64(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the price rows for a part, transaction type, date and vendor as a materialised
        /// list.
        /// </summary>
        public IEnumerable<InvPriceEntity> GetSalesPriceDataForAdjustment(string part, string transactionType, DateTime _date, string vendName)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesPriceDataForAdjustment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", part);
                _dBContext.AddParameters("TransactionType", transactionType);
                _dBContext.AddParameters("Date", _date);
                _dBContext.AddParameters("VendName", vendName);

                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the stock count data for a document and comment as a DataTable.
        /// </summary>
        public DataTable uFillInvAdjustStockCountData(int adjustmentType, string DocID, string comment)
        {
            try
            {
                _dBContext.ProcedureName = "uFillInvAdjustStockCountData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AdjustmentType", adjustmentType);
                _dBContext.AddParameters("DocumentNumber", DocID);
                _dBContext.AddParameters("Comment", comment);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the inventory data for a document as a DataTable. The document id is sent under
        /// the parameter name Source.
        /// </summary>
        public DataTable uFillInvAdjustInvData(int adjustmentType, string DocID)
        {
            try
            {
                _dBContext.ProcedureName = "uFillInvAdjustInvData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AdjustmentType", adjustmentType);
                _dBContext.AddParameters("Source", DocID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the issue requisition bin rows for a document as a DataTable.
        /// </summary>
        public DataTable uFillInvAdjustInvIssReqDocDTBinData(int adjustmentType, string DocID)
        {
            try
            {
                _dBContext.ProcedureName = "uFillInvAdjustInvIssReqDocDTBinData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AdjustmentType", adjustmentType);
                _dBContext.AddParameters("DocumentNumber", DocID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a DataTable of serial and lot lines for adjustment types 1 and 3 only; any other
        /// type returns the nine columns with no rows. For each grid line with a part number that
        /// the count procedure reports as existing, every serial entry becomes one row, and its
        /// strBCBreakdown is built from the settings of the entry's serial type.
        /// </summary>
        public DataTable uFillInvAdjustStockCountSerialData(int adjustmentType, ObservableCollection<Entities.Inventory.InvAdjustmentsDocEntity> InvAdjustmentsDocEntities)
        {
            try
            {
                // The column names and types here make up the shape callers receive, whether rows
                // are added or not.
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("intLineNo", typeof(int));
                dataTable.Columns.Add("strSerialNumber", typeof(string));
                dataTable.Columns.Add("decQty", typeof(decimal));
                dataTable.Columns.Add("strUnit", typeof(string));
                dataTable.Columns.Add("bitExpiryDate", typeof(bool));
                dataTable.Columns.Add("dteExpiryDate", typeof(DateTime));
                dataTable.Columns.Add("strBCBreakdown", typeof(string));
                dataTable.Columns.Add("bitDimension", typeof(bool));
                dataTable.Columns.Add("strDimension", typeof(string));

                // Types 2 and 4 skip straight to returning the empty table.
                if (adjustmentType == 1 || adjustmentType == 3)
                {

                    for (int i = 0; i < InvAdjustmentsDocEntities.Count; i++)
                    {
                        if (InvAdjustmentsDocEntities[i].Number != null && InvAdjustmentsDocEntities[i].Number.Length > 0)
                        {
                            _dBContext.ProcedureName = "uFillInvAdjustmentPartNumberCount";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", InvAdjustmentsDocEntities[i].Number);
                            // Only parts for which the count procedure returns more than 0
                            // contribute rows.
                            if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() > 0)
                            {
                                // A line with null serial data adds no rows.
                                if (InvAdjustmentsDocEntities[i].UserData != null)
                                {
                                    List<SerialNumberEntity> serialNumberList = new List<SerialNumberEntity>();
                                    serialNumberList = InvAdjustmentsDocEntities[i].UserData;
                                    for (int row = 0; row < serialNumberList.Count; row++)
                                    {
                                        string BCBreakdown = "";
                                        bool servNum = false;
                                        _dBContext.ProcedureName = "GetSingleInvSerialNumberType";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("Number", serialNumberList[row].InvSerialType);
                                        // Fetches the serial number type rows for the entry's
                                        // InvSerialType. Only rows with IsBCBreakdown build the
                                        // breakdown, and each such row restarts the text from its
                                        // BCFlag, so the last one wins.
                                        var res = _dBContext.ExecWithStoreProcedure<InvSerialNumberTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        if (res != null)
                                        {
                                            // When no row has IsBCBreakdown, BCBreakdown stays
                                            // empty and the entry is still added below.
                                            foreach (var item in res.Where(x => x.IsBCBreakdown).ToList())
                                            {
                                                if (item != null)
                                                {
                                                    // The breakdown always starts with the type's
                                                    // BCFlag.
                                                    BCBreakdown = item.BCFlag;
                                                    // BCFormat picks the layout. True appends each
                                                    // enabled part after a pipe; false appends
                                                    // fixed-width slices. For example, BCFlag X with BC1
                                                    // Item Number and BC2 Lot Number, part P100 and lot
                                                    // L7 gives X|P100|L7.
                                                    servNum = item.BCFormat;
                                                    // Parts are appended in the order 1 to 5, and each
                                                    // one is skipped when its enabled flag is off.
                                                    if (item.IsBC1Enabled)
                                                    {
                                                        // Delimited layout: each part is appended whole,
                                                        // preceded by a pipe.
                                                        if (servNum)
                                                        {
                                                            switch (item.BC1Type)
                                                            {
                                                                case "Expiry Date":
                                                                    // Expiry dates are written as yyyyMMdd.
                                                                    BCBreakdown = BCBreakdown + "|" + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd");
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].PartNumber;
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].SerialNumber;
                                                                    break;
                                                                case "Quantity":
                                                                    // Quantities are rounded to two decimal places
                                                                    // before being turned into text.
                                                                    BCBreakdown = BCBreakdown + "|" + Math.Round(serialNumberList[row].Quantity, 2).ToString();
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].Unit;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Fixed-width layout: each slice is End minus Start
                                                            // plus one characters, taken from index 1 of the
                                                            // value and left-padded with spaces to that width.
                                                            // For example, Start 1 and End 3 on ABCDE give BCD.
                                                            switch (item.BC1Type)
                                                            {
                                                                case "Expiry Date":
                                                                    // A value shorter than index 1 plus the width makes
                                                                    // Substring throw ArgumentOutOfRangeException, which
                                                                    // this method rethrows.
                                                                    BCBreakdown = BCBreakdown + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd").Substring(1, (item.BC1EndPos - item.BC1StartPos) + 1).PadLeft((Convert.ToInt32(item.BC1EndPos) - Convert.ToInt32(item.BC1StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].PartNumber.Substring(1, (item.BC1EndPos - item.BC1StartPos) + 1).PadLeft((Convert.ToInt32(item.BC1EndPos) - Convert.ToInt32(item.BC1StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].SerialNumber.Substring(1, (item.BC1EndPos - item.BC1StartPos) + 1).PadLeft((Convert.ToInt32(item.BC1EndPos) - Convert.ToInt32(item.BC1StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + Math.Round(serialNumberList[row].Quantity, 2).ToString().Substring(1, (item.BC1EndPos - item.BC1StartPos) + 1).PadLeft((Convert.ToInt32(item.BC1EndPos) - Convert.ToInt32(item.BC1StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].Unit.Substring(1, (item.BC1EndPos - item.BC1StartPos) + 1).PadLeft((Convert.ToInt32(item.BC1EndPos) - Convert.ToInt32(item.BC1StartPos)) + 1, ' ');
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    // Parts 2 to 5 repeat the same delimited and
                                                    // fixed-width rules, each with its own type and
                                                    // positions.
                                                    if (item.IsBC2Enabled)
                                                    {
                                                        if (servNum)
                                                        {
                                                            switch (item.BC2Type)
                                                            {
                                                                case "Expiry Date":
                                                                    BCBreakdown = BCBreakdown + "|" + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd");
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].PartNumber;
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].SerialNumber;
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + "|" + Math.Round(serialNumberList[row].Quantity, 2).ToString();
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].Unit;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            switch (item.BC2Type)
                                                            {
                                                                case "Expiry Date":
                                                                    BCBreakdown = BCBreakdown + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd").Substring(1, (item.BC2EndPos - item.BC2StartPos) + 1).PadLeft((Convert.ToInt32(item.BC2EndPos) - Convert.ToInt32(item.BC2StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].PartNumber.Substring(1, (item.BC2EndPos - item.BC2StartPos) + 1).PadLeft((Convert.ToInt32(item.BC2EndPos) - Convert.ToInt32(item.BC2StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].SerialNumber.Substring(1, (item.BC2EndPos - item.BC2StartPos) + 1).PadLeft((Convert.ToInt32(item.BC2EndPos) - Convert.ToInt32(item.BC2StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + Math.Round(serialNumberList[row].Quantity, 2).ToString().Substring(1, (item.BC2EndPos - item.BC2StartPos) + 1).PadLeft((Convert.ToInt32(item.BC2EndPos) - Convert.ToInt32(item.BC2StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].Unit.Substring(1, (item.BC2EndPos - item.BC2StartPos) + 1).PadLeft((Convert.ToInt32(item.BC2EndPos) - Convert.ToInt32(item.BC2StartPos)) + 1, ' ');
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    // Part 3, with the same rules and BC3 positions.
                                                    if (item.IsBC3Enabled)
                                                    {
                                                        if (servNum)
                                                        {
                                                            switch (item.BC3Type)
                                                            {
                                                                case "Expiry Date":
                                                                    BCBreakdown = BCBreakdown + "|" + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd");
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].PartNumber;
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].SerialNumber;
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + "|" + Math.Round(serialNumberList[row].Quantity, 2).ToString();
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].Unit;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            switch (item.BC3Type)
                                                            {
                                                                case "Expiry Date":
                                                                    BCBreakdown = BCBreakdown + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd").Substring(1, (item.BC3EndPos - item.BC3StartPos) + 1).PadLeft((Convert.ToInt32(item.BC3EndPos) - Convert.ToInt32(item.BC3StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].PartNumber.Substring(1, (item.BC3EndPos - item.BC3StartPos) + 1).PadLeft((Convert.ToInt32(item.BC3EndPos) - Convert.ToInt32(item.BC3StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].SerialNumber.Substring(1, (item.BC3EndPos - item.BC3StartPos) + 1).PadLeft((Convert.ToInt32(item.BC3EndPos) - Convert.ToInt32(item.BC3StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + Math.Round(serialNumberList[row].Quantity, 2).ToString().Substring(1, (item.BC3EndPos - item.BC3StartPos) + 1).PadLeft((Convert.ToInt32(item.BC3EndPos) - Convert.ToInt32(item.BC3StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].Unit.Substring(1, (item.BC3EndPos - item.BC3StartPos) + 1).PadLeft((Convert.ToInt32(item.BC3EndPos) - Convert.ToInt32(item.BC3StartPos)) + 1, ' ');
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    if (item.IsBC4Enabled)
                                                    {
                                                        if (servNum)
                                                        {
                                                            switch (item.BC4Type)
                                                            {
                                                                case "Expiry Date":
                                                                    BCBreakdown = BCBreakdown + "|" + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd");
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].PartNumber;
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].SerialNumber;
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + "|" + Math.Round(serialNumberList[row].Quantity, 2).ToString();
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].Unit;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            switch (item.BC4Type)
                                                            {
                                                                case "Expiry Date":
                                                                    BCBreakdown = BCBreakdown + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd").Substring(1, (item.BC4EndPos - item.BC4StartPos) + 1).PadLeft((Convert.ToInt32(item.BC4EndPos) - Convert.ToInt32(item.BC4StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].PartNumber.Substring(1, (item.BC4EndPos - item.BC4StartPos) + 1).PadLeft((Convert.ToInt32(item.BC4EndPos) - Convert.ToInt32(item.BC4StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].SerialNumber.Substring(1, (item.BC4EndPos - item.BC4StartPos) + 1).PadLeft((Convert.ToInt32(item.BC4EndPos) - Convert.ToInt32(item.BC4StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + Math.Round(serialNumberList[row].Quantity, 2).ToString().Substring(1, (item.BC4EndPos - item.BC4StartPos) + 1).PadLeft((Convert.ToInt32(item.BC4EndPos) - Convert.ToInt32(item.BC4StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].Unit.Substring(1, (item.BC4EndPos - item.BC4StartPos) + 1).PadLeft((Convert.ToInt32(item.BC4EndPos) - Convert.ToInt32(item.BC4StartPos)) + 1, ' ');
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    if (item.IsBC5Enabled)
                                                    {
                                                        if (servNum)
                                                        {
                                                            switch (item.BC5Type)
                                                            {
                                                                case "Expiry Date":
                                                                    BCBreakdown = BCBreakdown + "|" + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd");
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].PartNumber;
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].SerialNumber;
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + "|" + Math.Round(serialNumberList[row].Quantity, 2).ToString();
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + "|" + serialNumberList[row].Unit;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            switch (item.BC5Type)
                                                            {
                                                                case "Expiry Date":
                                                                    BCBreakdown = BCBreakdown + Convert.ToDateTime(serialNumberList[row].ExpiryDate).ToString("yyyyMMdd").Substring(1, (item.BC5EndPos - item.BC5StartPos) + 1).PadLeft((Convert.ToInt32(item.BC5EndPos) - Convert.ToInt32(item.BC5StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Item Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].PartNumber.Substring(1, (item.BC5EndPos - item.BC5StartPos) + 1).PadLeft((Convert.ToInt32(item.BC5EndPos) - Convert.ToInt32(item.BC5StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Lot Number":
                                                                case "Serial Number":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].SerialNumber.Substring(1, (item.BC5EndPos - item.BC5StartPos) + 1).PadLeft((Convert.ToInt32(item.BC5EndPos) - Convert.ToInt32(item.BC5StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Quantity":
                                                                    BCBreakdown = BCBreakdown + Math.Round(serialNumberList[row].Quantity, 2).ToString().Substring(1, (item.BC5EndPos - item.BC5StartPos) + 1).PadLeft((Convert.ToInt32(item.BC5EndPos) - Convert.ToInt32(item.BC5StartPos)) + 1, ' ');
                                                                    break;
                                                                case "Unit":
                                                                    BCBreakdown = BCBreakdown + serialNumberList[row].Unit.Substring(1, (item.BC5EndPos - item.BC5StartPos) + 1).PadLeft((Convert.ToInt32(item.BC5EndPos) - Convert.ToInt32(item.BC5StartPos)) + 1, ' ');
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // One row per serial entry, whether or not a breakdown
                                            // was built.
                                            DataRow dataRow;
                                            dataRow = dataTable.NewRow();
                                            dataRow["intLineNo"] = serialNumberList[row].LineNumber;
                                            dataRow["strSerialNumber"] = serialNumberList[row].SerialNumber;
                                            dataRow["decQty"] = serialNumberList[row].Quantity;
                                            dataRow["strUnit"] = serialNumberList[row].Unit;
                                            dataRow["bitExpiryDate"] = serialNumberList[row].IsExpiryDateExists;
                                            // dteExpiryDate is set only when the entry has an
                                            // expiry; otherwise the new row keeps DBNull.
                                            if (serialNumberList[row].IsExpiryDateExists)
                                            {
                                                dataRow["dteExpiryDate"] = serialNumberList[row].ExpiryDate;
                                            }
                                            // The breakdown is stored in upper case, so X|p100
                                            // becomes X|P100.
                                            dataRow["strBCBreakdown"] = BCBreakdown.ToUpper();
                                            dataRow["bitDimension"] = serialNumberList[row].IsDimensionExists;
                                            dataRow["strDimension"] = serialNumberList[row].Dimension;
                                            dataTable.Rows.Add(dataRow);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Rows are in grid order, then in each line's serial order.
                return dataTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a transfer order's lines for one location as a DataTable.
        /// </summary>
        public DataTable uFillInvAdjustBranchTransferOrderData(string docNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "uFillInvAdjustBranchTransferOrderData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("Location", location);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs UpdateOrderQDocument with the current time, user and reason, then saves inside its
        /// own scope, which joins a surrounding transaction if there is one. Returns Done.
        /// </summary>
        public string RemoveDocument(string userName, string soReasonCode, string docNumber)
        {
            try
            {
                // Complete runs only after Save, so a failure in either leaves the update
                // uncommitted.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateOrderQDocument";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SystemDate", DateTime.Now);
                    _dBContext.AddParameters("UserName", userName);
                    _dBContext.AddParameters("SOReasonCode", soReasonCode);
                    _dBContext.AddParameters("DocNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();

                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs UpdateInvTrfOrdDoc with the current time, user and reason in its own scope, then
        /// saves. Returns Done.
        /// </summary>
        public string UpdateInvTrfOrdDoc(string userName, string soReasonCode, string docNumber)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateInvTrfOrdDoc";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SystemDate", DateTime.Now);
                    _dBContext.AddParameters("UserName", userName);
                    // A null reason is sent as an empty string here, whereas RemoveDocument sends
                    // it as it is.
                    _dBContext.AddParameters("SOReasonCode", soReasonCode ?? "");
                    _dBContext.AddParameters("DocNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();

                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the journal id and dates of an adjustment document. A null journal id becomes 0,
        /// and a missing document returns null.
        /// </summary>
        public Entities.Inventory.InvAdjustmentsEntity GetInvDocJournalData(string documentId)
        {
            try
            {
                // Reads tblInvAdjDoc directly; the other document types are not covered.
                var result = _dBContext.Repository<tblInvAdjDoc>().Table().Where(i => i.strAdjDocID == documentId)
                               .Select(invDoc => new Entities.Inventory.InvAdjustmentsEntity
                               {
                                   JourID = invDoc.lngJourID ?? 0,
                                   JournalDate = invDoc.dteJournalDate,
                                   SystemDate = invDoc.dteSystemDate,
                                   UserName = invDoc.strUserName
                               }).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the count the procedure gives for the part number, or 0 when no row comes back.
        /// </summary>
        public int CheckInventoryItemExistCount(string PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CheckInventoryItemExistCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", PartNumber);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves one attachment record and returns done. Null fields are sent as DBNull, and the
        /// scope joins a surrounding transaction, as happens when FileRecordInvBranchTransferOrder
        /// calls it.
        /// </summary>
        public string DocumentSave(DocumentEntity documentEntity)
        {
            try
            {
                // Complete runs after Save, so inside a filing the record commits or rolls back
                // with the outer scope.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("FileName", documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Description", documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Extension", documentEntity.Extension ?? (object)DBNull.Value);
                    // File is typed as binary explicitly, as in DocumentSearch.
                    _dBContext.AddParameters("File", documentEntity.File ?? (object)DBNull.Value, DbType.Binary);
                    _dBContext.AddParameters("Modified", documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Type", documentEntity.Type ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Size", (object)documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("UserName", (object)documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? (object)DBNull.Value);
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
