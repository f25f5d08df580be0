/*
 * Posts a work-in-progress issue or return for a manufacturing job, and supplies the lookups and
 * row builders that support it. ProcessWIP wraps DocumentProcess in a TransactionScope.
 * DocumentProcess first builds and commits an inventory journal from the component lines. It then
 * turns that journal's entries, together with the labour, machinery and overhead amounts, into one
 * ledger journal, offset by a single work-in-progress line. After both commits it saves the WIP
 * header, component, bin, serial and lot rows through table-valued parameters produced by the
 * CreateSqlDataRecordsFor methods. Every database call goes through the inherited _dBContext,
 * whose procedure name and parameter list each method overwrites, so calls on one instance must
 * run one at a time.
 */
using Microsoft.SqlServer.Server;
using Palladium.Model.DBContext;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Manufacturing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Settings = NorreLio.Obberen.Common.Settings;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.Manufacturing
{
    /// <summary>
    /// Keeps two pieces of its own state: the current-year start date loaded once at construction,
    /// and a CommonService used for that load. Everything else, including the procedure name and
    /// parameter list of each call, lives in the inherited _dBContext. Each method sets that shared
    /// state from scratch. If one call starts between another call's AddParameters and its execute,
    /// it replaces that call's parameters. A call must therefore finish before the next one on the
    /// same instance begins.
    /// </summary>
    public class ManufactureIssueWorkInProgressService : BaseService
    {
        /// <summary>
        /// The current year's start date, taken from the system variables in the constructor.
        /// DocumentProcess passes it to the LinkedAccountForSetUpGLService that supplies the
        /// current-year earnings accounts. If the constructor finds no system variables, the field
        /// keeps DateTime's default value, and that default is what the linked-account load
        /// receives.
        /// </summary>
        public DateTime mSysVariablesdteCurrentYearBegan;
        /// <summary>
        /// Created together with the service. In the code shown it is used only once, in the
        /// constructor, to read the system variables.
        /// </summary>
        private readonly CommonService _objCommonService = new CommonService(string.Empty,false);

        /// <summary>
        /// Reads the system variables once, when the service is constructed. An instance that lives
        /// a long time keeps the current-year start date it saw at that moment. If the lookup
        /// returns null, the constructor does not throw; the date field simply stays at its
        /// default.
        /// </summary>
        public ManufactureIssueWorkInProgressService() : base(false)
        {
            SysAndSystemVariablesEntity entity = _objCommonService.GetmSysAndSystemVariables();
            if (entity != null)
            {
                mSysVariablesdteCurrentYearBegan = entity.SysVariableEntitys.dteCurrentYearBegan;
            }
        }

        /// <summary>
        /// Builds the next WIP document number. It reads the stored WPNumber counter through
        /// GetNextDocNumbersSales and passes it to CommonFunctions.GetDocumentNumber with the
        /// prefix "WP-". This method only reads the counter. DocumentProcess hands the counter to
        /// UpdateLastIDsForWIP after a posting has saved its rows.
        /// </summary>
        public string GetNextDocumentNumberManufacture()
        {
            try
            {
                // GetDocumentNumber returns an ArrayList, and only its first element is used as
                // the formatted number.
                ArrayList NextDocNumber = CommonFunctions.GetDocumentNumber(GetNextDocNumbersSales().WPNumber,
                        string.Empty, "WP-", "WIP", "WIP");

                // A null or empty list gives an empty string rather than an exception, so callers
                // must check for an empty number before using it.
                if (NextDocNumber != null && NextDocNumber.Count > 0)
                    return Convert.ToString(NextDocNumber[0]);
                else
                    return string.Empty;
            }
            catch (Exception objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Runs the GetNextDocumentNumberManufacture procedure with no parameters and returns the
        /// first row it yields. FirstOrDefault returns null when the procedure yields no row. Both
        /// callers in this class read WPNumber from this row.
        /// </summary>
        public LastIDEntity GetNextDocNumbersSales()
        {
            try
            {
                // This is the one call here that passes only a procedure name. It does not go
                // through ProcedureName and CreateParameters, so it neither reads nor resets the
                // shared parameter list.
                return _dBContext.ExecWithStoreProcedure<LastIDEntity>("GetNextDocumentNumberManufacture").FirstOrDefault();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Lists work-centre codes. Every lookup below follows the same three steps: set
        /// ProcedureName, reset the list with CreateParameters, then add parameters and execute.
        /// This lookup has no parameters to add. It returns the sequence as ExecWithStoreProcedure
        /// gives it, without copying it into a list.
        /// </summary>
        public IEnumerable<string> GetWorkCentres()
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentres";
                // CreateParameters clears whatever parameters the previous call on this context
                // left behind. Without this step, those parameters would be sent again with this
                // procedure.
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Works like GetWorkCentres but calls GetWorkCentresWIP and passes ShowInactive, which
        /// defaults to false, on to the procedure.
        /// </summary>
        public IEnumerable<string> GetWorkCentresWIP(Boolean ShowInactive = false)
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentresWIP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ShowInactive", ShowInactive);
                // ToList reads every row before the method returns. Later calls that reuse
                // _dBContext therefore cannot change the list the caller holds.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Fetches one page of jobs that match searchText, using pageIndex and pageSize. How the
        /// page is cut and which columns are searched is decided inside GetJobListWIP.
        /// </summary>
        public IEnumerable<ManufactureTransferJobsEntity> GetJobListWIP(string searchText, int pageIndex, int pageSize)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobListWIP";
                _dBContext.CreateParameters();
                // FieldName, SQStart and SQEnd are always sent as DBNull.Value, so the procedure
                // receives SQL NULL for all three. Only the search text and the paging values
                // change from call to call.
                _dBContext.AddParameters("FieldName", DBNull.Value);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("PageIndex", pageIndex);
                _dBContext.AddParameters("PageSize", pageSize);
                _dBContext.AddParameters("SQStart", DBNull.Value);
                _dBContext.AddParameters("SQEnd", DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<ManufactureTransferJobsEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Loads the component lines recorded for one job at one work centre. docNumber is sent as
        /// the job document id (SQJBDocID) and workcentre as the work-centre code (SQWCCode). The
        /// labour, machinery and recovery-cost lookups below send the same two parameters and
        /// differ only in the procedure they call and the row type they return.
        /// </summary>
        public IEnumerable<InventoryWIPEntity> GetInventoryWIPByJobNumber(string docNumber, string workcentre)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryWIPByJobNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", docNumber);
                _dBContext.AddParameters("SQWCCode", workcentre);
                // The inventory rows are copied into a list here. The labour, machinery and
                // recovery-cost lookups return their sequences without ToList.
                return _dBContext.ExecWithStoreProcedure<InventoryWIPEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The labour counterpart of GetInventoryWIPByJobNumber, keyed by the same job document id
        /// and work-centre code.
        /// </summary>
        public IEnumerable<LabourEntity> GetLabourWIPByJobNumber(string docNumber, string workcentre)
        {
            try
            {
                _dBContext.ProcedureName = "GetLabourWIPByJobNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", docNumber);
                _dBContext.AddParameters("SQWCCode", workcentre);
                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The machinery counterpart of GetInventoryWIPByJobNumber, using the same two keys.
        /// </summary>
        public IEnumerable<ManufactureMachineryEntity> GetMachineryWIPByJobNumber(string docNumber, string workcentre)
        {
            try
            {
                _dBContext.ProcedureName = "GetMachineryWIPByJobNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", docNumber);
                _dBContext.AddParameters("SQWCCode", workcentre);
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The recovery-cost counterpart of GetInventoryWIPByJobNumber, using the same two keys.
        /// </summary>
        public IEnumerable<RecoveryCostWIPEntity> GetRecoveryCostsWIPByJobNumber(string docNumber, string workcentre)
        {
            try
            {
                _dBContext.ProcedureName = "GetRecoveryCostsWIPByJobNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", docNumber);
                _dBContext.AddParameters("SQWCCode", workcentre);
                return _dBContext.ExecWithStoreProcedure<RecoveryCostWIPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Runs the whole posting inside one TransactionScope. Complete is reached only when
        /// DocumentProcess returns normally. If DocumentProcess throws, the scope is disposed
        /// without completing, and database work enlisted in it is rolled back. In that case the
        /// inventory journal, the ledger journal and the saved WIP rows are kept only if every step
        /// succeeded. The method returns the same IssueWIPData object, which now carries the
        /// rebuilt row lists and the posted amounts.
        /// </summary>
        public IssueWIPData ProcessWIP(IssueWIPData objIssueWIPData)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    IssueWIPData testWIPDataEntity = DocumentProcess(objIssueWIPData);

                    // Complete has to come after DocumentProcess and before the using block ends.
                    // Otherwise disposing the scope would discard the work.
                    transaction.Complete();
                    return testWIPDataEntity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts in a fixed order. (1) Commit the inventory journal. (2) Build the ledger journal
        /// from that journal's entries and from the labour, machinery and overhead lines, ending
        /// with a work-in-progress line for the net. (3) Load the linked earnings accounts and
        /// commit the ledger, which yields the journal number. (4) Commit the inventory
        /// transactions and save the WIP header under that number. (5) Build and save the
        /// component, bin, serial and lot rows. (6) Update the job status, the document counter and
        /// authorize tracking. Each step saves on its own, so the caller must supply the
        /// transaction, as ProcessWIP does.
        /// </summary>
        private IssueWIPData DocumentProcess(IssueWIPData objIssueWIPData)
        {
            try
            {
                #region Inventory Entries Logic
                // A single journal holds both issues and returns for every line. postedLines keeps
                // the line behind each journal entry in the same order, because the G/L loop
                // below writes amounts back by index.
                InvEntry invEntry = new InvEntry(Common.Enums.InvEntryTypeEnum.intetInventory,
                    objIssueWIPData.DocumentDate, false, Entities.eTIMSStockType.Manufactured);

                List<InventoryWIPEntity> postedLines = new List<InventoryWIPEntity>();
                foreach (var objInventoryEntity in objIssueWIPData.InventoryList)
                {
                    // A line whose ToPostQty is above zero is an issue, and this check takes
                    // priority. A line that has both quantities set is treated only as an issue. A
                    // line that has neither adds no journal entry and is not kept in postedLines.
                    if (objInventoryEntity.ToPostQty > 0)
                    {
                        // An issue takes stock out, so the quantity is negated: a ToPostQty of 4
                        // becomes -4 in the journal. The argument position that carries the
                        // computed cost in the return branch below is 0 here.
                        invEntry.Add(objInventoryEntity.PartNumber,
                            objInventoryEntity.Location,
                            Convert.ToDecimal(objInventoryEntity.ToPostQty) * -1,
                            objInventoryEntity.LineNumber, false, 0, 0, 0, false);
                        postedLines.Add(objInventoryEntity);

                        // When BinData is present, each bin quantity is negated in the same way as
                        // the line quantity. A null BinData adds no bin entries and leaves the
                        // line's own entry unchanged.
                        if (objInventoryEntity.BinData != null)
                        {
                            foreach (var binData in objInventoryEntity.BinData)
                            {
                                invEntry.AddBinEntries(objInventoryEntity.PartNumber,
                                    binData.BinCode,
                                    Convert.ToDecimal(binData.Qty) * -1,
                                    binData.LineNo, binData.BinId);
                            }
                        }
                    }
                    else if (objInventoryEntity.ToReturnQty > 0)
                    {
                        #region PPUnit price lookup
                        // The unit cost for returned stock. It stays at 0 when GetInventoryPPUnit
                        // returns no rows, and a zero unit cost makes the return amount below
                        // 0.00.
                        Decimal PPUnitPrice = 0.0m;

                        // This lookup reuses the shared _dBContext in the middle of the journal
                        // loop. ToList below runs it at once, so the next line's lookup cannot
                        // overwrite its parameters.
                        _dBContext.ProcedureName = "GetInventoryPPUnit";
                        _dBContext.CreateParameters();
                        // The line's part number is sent both as PartNumber and as BarCode.
                        _dBContext.AddParameters("PartNumber",
                            objInventoryEntity.PartNumber);
                        _dBContext.AddParameters("BarCode",
                            objInventoryEntity.PartNumber);
                        _dBContext.AddParameters("Location",
                            objInventoryEntity.Location);

                        var objInvList = _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).ToList();
                        if (objInvList != null)
                        {
                            foreach (var obj in objInvList)
                            {
                                // Derives a unit cost from LastPPUnit. It divides by OnHand, or by
                                // BuyToStock when OnHand is zero, and rounds to 4 places. Example:
                                // LastPPUnit 125.50 with OnHand 40 gives 3.1375; with OnHand 0 and
                                // BuyToStock 3, a LastPPUnit of 10 gives 3.3333. If several rows
                                // come back, each one overwrites PPUnitPrice, so the last row
                                // decides.
                                PPUnitPrice = obj.OnHand == 0.0m ? Math.Round((obj.LastPPUnit / obj.BuyToStock), 4) : Math.Round((obj.LastPPUnit / obj.OnHand), 4);
                            }
                        }
                        #endregion

                        // A return puts stock back, so the quantity stays positive. The amount is
                        // the unit cost times the returned quantity, rounded to 2 places with
                        // Math.Round's default banker's rounding. Example: 3.1375 × 6 = 18.825,
                        // which rounds to 18.82. The G/L loop separates returns from issues by
                        // each entry's ReturnStock property.
                        invEntry.Add(objInventoryEntity.PartNumber,
                        objInventoryEntity.Location,
                         Convert.ToDecimal(objInventoryEntity.ToReturnQty),
                         objInventoryEntity.LineNumber, true,
                           Math.Round((PPUnitPrice * Convert.ToDecimal(objInventoryEntity.ToReturnQty)),2), 0, 0, false,
                           0, 0, false, 0, false, false, true);
                        postedLines.Add(objInventoryEntity);

                        if (objInventoryEntity.BinData != null)
                        {
                            foreach (var binData in objInventoryEntity.BinData)
                            {
                                // Bin quantities of a return keep their positive sign, matching
                                // the positive line quantity.
                                invEntry.AddBinEntries(objInventoryEntity.PartNumber, binData.BinCode,
                                Convert.ToDecimal(binData.Qty), binData.LineNo, binData.BinId);
                            }
                        }
                    }
                }
                // The ledger steps below read each entry's accounts and amounts, and the journal's
                // InvTrackingID, only after this call.
                invEntry.CommitJournal(false, false, true);
                #endregion

                #region G/L Entries Logic
                // The running net of everything sent to the ledger. Its sign decides which side of
                // the work-in-progress account receives the offset at the end. A net of exactly
                // zero adds no offset line.
                decimal GlTotalResult = 0;
                // One ledger journal collects every line of this posting. It is committed once, in
                // uCommit, and only after the linked earnings accounts have loaded.
                GLEntry GL = new GLEntry(objIssueWIPData.DocumentDate, objIssueWIPData.PL_HomeCurrencyCode, 1,
                    false, objIssueWIPData.UserName);

                GL.CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices;
                GL.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                GL.BankReconType = GLEntry.BankReconTransModuleTypes.Inventory;

                // Links the ledger journal to the committed inventory journal through that
                // journal's tracking id.
                GL.CustVendGenInvID = Convert.ToString(invEntry.InvTrackingID);
                GL.EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                GL.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                // The document number is used as Comment and Source and is also passed to every
                // AddEntry call below.
                GL.Comment = objIssueWIPData.DocumentNumber;
                GL.Source = objIssueWIPData.DocumentNumber;

                // Index i is used for the journal entry and for postedLines, which hold one line
                // per entry in the same order.
                for (int i = 0; i <= invEntry.EntriesCount - 1; i++)
                {
                    // A return entry posts its revenue, expense and variance lines, each with the
                    // side flag the inventory journal computed for it. It also posts the asset
                    // line unless stock is non-integrated.
                    if (invEntry.Entries(i).ReturnStock)
                    {
                        GL.AddEntry(invEntry.Entries(i).RevenueAccount, invEntry.Entries(i).AmountRevenue,
                            invEntry.Entries(i).AmountRevenueIsCredit,
                            objIssueWIPData.DocumentNumber, 0, 0, "", false, "", 0, false, false, false);
                        GL.AddEntry(invEntry.Entries(i).ExpenseAccount, invEntry.Entries(i).AmountExp,
                            invEntry.Entries(i).AmountExpIsCredit,
                            objIssueWIPData.DocumentNumber, 0, 0, "", false, "", 0, false, false, false);
                        GL.AddEntry(invEntry.Entries(i).VarianceAccount, invEntry.Entries(i).AmountVariance,
                            invEntry.Entries(i).AmountVarianceIsCredit,
                            objIssueWIPData.DocumentNumber, 0, 0, "", false, "", 0, false, false, false);
                        // When PL_NonIntegratedStock is set, the asset line is not posted, but the
                        // asset amount below is still counted in the total and written to the
                        // line.
                        if (!Common.Shared.SystemVariables.PL_NonIntegratedStock)
                        {
                            GL.AddEntry(invEntry.Entries(i).AssetAccount, invEntry.Entries(i).AmountAsset,
                                invEntry.Entries(i).AmountAssetIsCredit,
                                objIssueWIPData.DocumentNumber, 0, 0, "", false, "", 0, false, false, false);
                        }

                        // The asset amount of a return is negated before it is added. Example: an
                        // entry with AmountAsset 18.82 adds -18.82 to the total.
                        GlTotalResult += Convert.ToDecimal(invEntry.Entries(i).AmountAsset * -1);
                        // The same negated value becomes the line's ToPostAmount. The component
                        // row built later saves it as PostAmount.
                        postedLines[i].ToPostAmount = Convert.ToDecimal(invEntry.Entries(i).AmountAsset * -1);
                    }
                    else
                    {
                        // An issue entry posts only its asset line, with the side flag the journal
                        // computed.
                        GL.AddEntry(invEntry.Entries(i).AssetAccount, invEntry.Entries(i).AmountAsset,
                            invEntry.Entries(i).AmountAssetIsCredit,
                            objIssueWIPData.DocumentNumber, 0, 0, "", false, "", 0, false, false, false);

                        // For an issue, the asset amount goes into the total and into ToPostAmount
                        // with its sign unchanged, the opposite of the return branch.
                        GlTotalResult += Convert.ToDecimal(invEntry.Entries(i).AmountAsset);
                        postedLines[i].ToPostAmount = Convert.ToDecimal(invEntry.Entries(i).AmountAsset);
                    }
                }

                // A labour line with a nonzero PostAmount is posted to the GL number and
                // department from the first row GetLabourWIPGL returns for its labour code. A line
                // with zero PostAmount is skipped without a lookup.
                foreach (ManWIPCompLabEntity objManWIPCompLabEntity in objIssueWIPData.ManWIPCompLabEntityList)
                {
                    if (objManWIPCompLabEntity.PostAmount != 0)
                    {
                        _dBContext.ProcedureName = "GetLabourWIPGL";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SQLabCode", objManWIPCompLabEntity.LabCode);
                        DataTable dsLinkedAccounts = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                        // When the lookup returns no row, the labour line is left out of both the
                        // ledger and the total, so it has no effect on the work-in-progress
                        // offset.
                        if (dsLinkedAccounts.Rows.Count > 0)
                        {
                            String GLNumber = Convert.ToString(dsLinkedAccounts.Rows[0]["GLNumber"]);
                            // Only Rows[0] is read. Dept must not be DBNull here, because
                            // Convert.ToInt32 throws InvalidCastException on DBNull.
                            Int32 Dept = Convert.ToInt32(dsLinkedAccounts.Rows[0]["Dept"]);
                            // In both branches the total grows by PostAmount exactly as given;
                            // only the ledger line changes. A return posts the negated amount with
                            // the flag false, and an issue posts the amount as is with true.
                            // Example: PostAmount 40 on a return posts -40 with false and adds +40
                            // to the total.
                            if (objIssueWIPData.IsReturnIssue)
                            {
                                GlTotalResult += Convert.ToDecimal(objManWIPCompLabEntity.PostAmount);
                                GL.AddEntry(GLNumber, Convert.ToDecimal(objManWIPCompLabEntity.PostAmount * -1), false, objIssueWIPData.DocumentNumber, Dept, 0, "", false, "", 0, false, false, false);
                            }
                            else
                            {
                                GlTotalResult += Convert.ToDecimal(objManWIPCompLabEntity.PostAmount);
                                GL.AddEntry(GLNumber, Convert.ToDecimal(objManWIPCompLabEntity.PostAmount), true, objIssueWIPData.DocumentNumber, Dept, 0, "", false, "", 0, false, false, false);
                            }
                        }
                    }
                }

                // Follows the same rules as the labour loop. The account and department come from
                // GetMachineryWIPGL, keyed by machine code. A missing row likewise drops the line
                // from both the ledger and the total.
                foreach (ManWIPCompMachEntity objManWIPCompMachEntity in objIssueWIPData.ManWIPCompMachEntityList)
                {
                    if (objManWIPCompMachEntity.PostAmount != 0)
                    {
                        _dBContext.ProcedureName = "GetMachineryWIPGL";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SQMachCode", objManWIPCompMachEntity.MachCode);
                        // The DataTable form of the call receives ProcedureName and the parameter
                        // list just built for the machine code.
                        DataTable dsLinkedAccounts = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                        if (dsLinkedAccounts.Rows.Count > 0)
                        {
                            String GLNumber = Convert.ToString(dsLinkedAccounts.Rows[0]["GLNumber"]);
                            Int32 Dept = Convert.ToInt32(dsLinkedAccounts.Rows[0]["Dept"]);
                            // As with labour, the total always gains PostAmount. Only the ledger
                            // amount's sign and flag follow IsReturnIssue.
                            if (objIssueWIPData.IsReturnIssue)
                            {
                                GlTotalResult += Convert.ToDecimal(objManWIPCompMachEntity.PostAmount);
                                GL.AddEntry(GLNumber, Convert.ToDecimal(objManWIPCompMachEntity.PostAmount * -1), false, objIssueWIPData.DocumentNumber, Dept, 0, "", false, "", 0, false, false, false);
                            }
                            else
                            {
                                GlTotalResult += Convert.ToDecimal(objManWIPCompMachEntity.PostAmount);
                                GL.AddEntry(GLNumber, Convert.ToDecimal(objManWIPCompMachEntity.PostAmount), true, objIssueWIPData.DocumentNumber, Dept, 0, "", false, "", 0, false, false, false);
                            }
                        }
                    }
                }

                // An overhead line carries its own GLNumber, which Settings.mSysFunctions turns
                // into account and department numbers. No lookup is made here, so a nonzero
                // overhead line is never dropped for a missing account row.
                foreach (ManWIPCompOverheadEntity objManWIPCompOverheadEntity in objIssueWIPData.ManWIPCompOverheadEntityList)
                {
                    if (objManWIPCompOverheadEntity.PostAmount != 0)
                    {
                        if (objIssueWIPData.IsReturnIssue)
                        {
                            GlTotalResult += Convert.ToDecimal(objManWIPCompOverheadEntity.PostAmount);
                            // A return posts the negated PostAmount with the flag false, and the
                            // total still gains PostAmount unchanged.
                            GL.AddEntry(Settings.mSysFunctions.GetAccountNumber(objManWIPCompOverheadEntity.GLNumber), Convert.ToDecimal(objManWIPCompOverheadEntity.PostAmount * -1), false, objIssueWIPData.DocumentNumber, Settings.mSysFunctions.GetDepartmentNumber(objManWIPCompOverheadEntity.GLNumber), 0, "", false, "", 0, false, false, false);
                        }
                        else
                        {
                            GlTotalResult += Convert.ToDecimal(objManWIPCompOverheadEntity.PostAmount);
                            // An issue posts PostAmount with the flag true and adds it to the
                            // total.
                            GL.AddEntry(Settings.mSysFunctions.GetAccountNumber(objManWIPCompOverheadEntity.GLNumber), Convert.ToDecimal(objManWIPCompOverheadEntity.PostAmount), true, objIssueWIPData.DocumentNumber, Settings.mSysFunctions.GetDepartmentNumber(objManWIPCompOverheadEntity.GLNumber), 0, "", false, "", 0, false, false, false);
                        }
                    }
                }

                // The net total is offset on the linked WorkInProgress account. Its absolute value
                // is posted with the flag true when the net is negative and false when it is
                // positive. Example: asset amounts of -120.00 plus labour of 40 give -80, which is
                // posted as 80 with true.
                if (GlTotalResult != 0)
                {
                    if (GlTotalResult < 0)
                        GL.AddEntry(GL.LinkedAccounts.WorkInProgress, GlTotalResult * -1, true, objIssueWIPData.DocumentNumber, 0, 0, "", false, "", 0, false, false, false);
                    else
                        GL.AddEntry(GL.LinkedAccounts.WorkInProgress, GlTotalResult, false, objIssueWIPData.DocumentNumber, 0, 0, "", false, "", 0, false, false, false);
                }
                #endregion

                #region UCommit Entities
                // Linked accounts are loaded twice. The first load is as of the current-year start
                // and supplies the current and retained earnings accounts. The second is as of the
                // document date and supplies currency exchange and current earnings. Each
                // GetAllAccounts call reports success as a Boolean, and both results are checked
                // below before anything is committed.
                LinkedAccountForSetUpGLService objLinkedAccountForSetUpGLService_CY = new
                 LinkedAccountForSetUpGLService(mSysVariablesdteCurrentYearBegan, string.Empty);

                // Fills this service's account properties for the current year. The Boolean says
                // whether the load succeeded.
                Boolean CrudionBool_CY = objLinkedAccountForSetUpGLService_CY.GetAllAccounts();

                LinkedAccountForSetUpGLService objLinkedAccountForSetUpGLService_Tr = new
                 LinkedAccountForSetUpGLService(objIssueWIPData.DocumentDate, string.Empty);

                // The same load, done for the document's date.
                Boolean CrudionBool_Tr = objLinkedAccountForSetUpGLService_Tr.GetAllAccounts();

                // This is set by the ledger commit. When either account load fails, posting stops
                // with an exception, so nothing below is written with journal number 0.
                Int64 RETURNTransJournalNumber = 0;

                // Both loads must succeed before the ledger journal is committed. The helper
                // entity passes uCommit four accounts: two from the document-date load and two
                // from the current-year load.
                if (CrudionBool_CY && CrudionBool_Tr)
                {
                    GLEntryHelperEntity glEntryHelperEntity = new GLEntryHelperEntity
                    {
                        LinkedAcctTrans_CurrencyExchange = objLinkedAccountForSetUpGLService_Tr.CurrencyExchange,
                        LinkedAcctTrans_CurrentEarnings = objLinkedAccountForSetUpGLService_Tr.CurrentEarnings,
                        LinkedAcctCY_CurrentEarnings = objLinkedAccountForSetUpGLService_CY.CurrentEarnings,
                        LinkedAcctCY_RetainedEarnings = objLinkedAccountForSetUpGLService_CY.RetainedEarnings
                    };

                    // Commits every line added above as one ledger journal.
                    GL.uCommit(glEntryHelperEntity, false, false);

                    // The journal number becomes available only after uCommit. The inventory
                    // transactions and the WIP header saved next both carry it, which is why they
                    // come after this call.
                    RETURNTransJournalNumber = GL.RETURNTransJournalNumber;
                }
                else
                {
                    throw new InvalidOperationException("The linked earnings accounts could not be loaded.");
                }

                // UCommit Inv Entries
                invEntry.uCommitInvTrans(RETURNTransJournalNumber, Common.Enums.InvTrackingModuleTypesEnum.aeitmt_Manufacturing_WorkinProgress,
                    objIssueWIPData.DocumentNumber, objIssueWIPData.DocumentNumber,
                    objIssueWIPData.UserName, false, false, false);

                // Save WIP Body Part
                try
                {
                    // The WIP header is saved after both commits, so SQlngJourID carries the
                    // journal number that uCommit produced. SQintType is the Normal close type,
                    // and SQstrFileName is always NULL.
                    _dBContext.ProcedureName = "ManfacturingWIPInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrWIPDocID", objIssueWIPData.DocumentNumber);
                    _dBContext.AddParameters("SQstrJBDocID", objIssueWIPData.JobNumber);
                    _dBContext.AddParameters("SQstrWCCode", objIssueWIPData.SelectedWorkCentre);
                    // The system date is today's date. The journal date is the document date,
                    // which may differ from it.
                    _dBContext.AddParameters("SQdteSystemDate", System.DateTime.Today);
                    _dBContext.AddParameters("SQdteJournalDate", objIssueWIPData.DocumentDate);
                    _dBContext.AddParameters("SQstrUserName", objIssueWIPData.UserName);
                    _dBContext.AddParameters("SQintType", Settings.mEntEnums.PL_JobCloseType.enJCT_Normal);
                    _dBContext.AddParameters("SQlngJourID", RETURNTransJournalNumber);
                    _dBContext.AddParameters("SQstrFileName", DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Save runs straight after the execute. Every write in this class is followed
                    // by Save in the same way.
                    _dBContext.Save();
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The component and bin row lists are replaced on every call, dropping anything
                // the caller put in them. They are rebuilt from InventoryList as it stands after
                // posting.
                objIssueWIPData.ManWIPCompInvEntityList= new ObservableCollection<ManWIPCompInvEntity>();
                objIssueWIPData.ManWIPCompInvBinEntityList = new ObservableCollection<ManWIPCompInvBinEntity>();

                // Every line gets a component row, including a line with neither quantity set that
                // was left out of postedLines. Such a line keeps whatever ToPostAmount it arrived
                // with.
                foreach (InventoryWIPEntity objInventoryEntity in objIssueWIPData.InventoryList)
                {
                    ManWIPCompInvEntity objManWIPCompInvEntity = new ManWIPCompInvEntity();
                    objManWIPCompInvEntity.WIPDocID = objIssueWIPData.DocumentNumber;
                    objManWIPCompInvEntity.LineNo = objInventoryEntity.LineNumber;
                    objManWIPCompInvEntity.PartNumber = objInventoryEntity.PartNumber;
                    objManWIPCompInvEntity.Location = objInventoryEntity.Location;
                    // ManufactureQty becomes BOMQty, PostQty the quantity posted before, and
                    // ToPostQty the quantity posted now. ToPostAmount carries the value the G/L
                    // loop wrote back.
                    objManWIPCompInvEntity.BOMQty = objInventoryEntity.ManufactureQty;
                    objManWIPCompInvEntity.PostedQty = objInventoryEntity.PostQty;
                    objManWIPCompInvEntity.PostQty = objInventoryEntity.ToPostQty;
                    objManWIPCompInvEntity.PostedAmount = objInventoryEntity.PostedAmount;
                    objManWIPCompInvEntity.PostAmount = objInventoryEntity.ToPostAmount;
                    objManWIPCompInvEntity.BOMNumber = objInventoryEntity.BOMNumber;

                    // Type is 1 for a line with a return quantity above zero and 0 otherwise. The
                    // WIP component table type sends it as intType.
                    if (objInventoryEntity.ToReturnQty > 0)
                        objManWIPCompInvEntity.Type = 1;
                    else
                        objManWIPCompInvEntity.Type = 0;

                    // ReturnQty is copied for every line, so it is 0 on pure issue lines.
                    objManWIPCompInvEntity.ReturnQty = objInventoryEntity.ToReturnQty;
                    objManWIPCompInvEntity.Desc = objInventoryEntity.Description;

                    objIssueWIPData.ManWIPCompInvEntityList.Add(objManWIPCompInvEntity);

                    // Lines without BinData are skipped here, as in the posting loop. Only bins
                    // with a positive quantity are saved.
                    if (objInventoryEntity.BinData != null)
                    foreach (InvDocDTBinEntity objInvDocDTBinEntity in objInventoryEntity.BinData)
                    {
                        if (objInvDocDTBinEntity.Qty > 0)
                        {
                            // Each positive bin becomes one row keyed by document and line number.
                            // The bin's BinId is sent later in the lngID column.
                            ManWIPCompInvBinEntity objManWIPCompInvBinEntity = new ManWIPCompInvBinEntity();
                            objManWIPCompInvBinEntity.WIPDocID = objIssueWIPData.DocumentNumber;
                            objManWIPCompInvBinEntity.LineNo = objInventoryEntity.LineNumber;
                            objManWIPCompInvBinEntity.BinID = objInvDocDTBinEntity.BinId;
                            objManWIPCompInvBinEntity.Qty = objInvDocDTBinEntity.Qty;

                            objIssueWIPData.ManWIPCompInvBinEntityList.Add(objManWIPCompInvBinEntity);
                        }
                    }
                }

                // The serial row list and the tracking list on the data object are also replaced
                // on each call. The loop below fills them, along with the lot and serial extension
                // lists, from each line's UserData.
                objIssueWIPData.ManWIPCompInvSerialEntityList = new ObservableCollection<ManWIPCompInvSerialEntity>();
                objIssueWIPData.SerialNumberTrackingEntityList = new ObservableCollection<SerialNumberTrackingEntity>();

                ManWIPCompInvSerialEntity objManWIPCompInvSerialEntity = new ManWIPCompInvSerialEntity();

                // WipSeialLotExtEntity gets fresh lists for lot inserts, lot updates, serial
                // inserts and tracking rows. ManufacturingInventoryWIPInsert reads its tracking
                // list from here.
                objIssueWIPData.WipSeialLotExtEntity = new InvoiceSeialLotExtEntity
                {
                    InvLotExtEntityForInsert = new List<InvLotExtEntity>(),
                    InvLotExtEntityForUpdate = new List<InvLotExtEntity>(),
                    InvSerialExtEntityForInsert = new List<InvSerialExtEntity>(),
                    SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>()
                };

                SerialNumberTrackingEntity serialNumberTrackingEntity;
                serialNumberTrackingEntity = new SerialNumberTrackingEntity();

                // Walks the lines a second time, now for serial and lot data. A line whose
                // UserData is null contributes nothing.
                foreach (InventoryWIPEntity objInventoryEntity in objIssueWIPData.InventoryList)
                {
                    if (objInventoryEntity.UserData != null)
                    {
                        foreach (SerialNumberEntity objSerialNumberEntity in objInventoryEntity.UserData)
                        {
                            // StatusType is 1 on a line with a return quantity above zero and 2
                            // otherwise. It feeds the serial status check, the tracking row's
                            // Status and the serial extension rows.
                            int StatusType = 0;
                            if (objInventoryEntity.ToReturnQty > 0)
                                StatusType = 1;
                            else
                                StatusType = 2;

                            // One serial row is recorded for every serial or lot entry, whether or
                            // not the entry passes the LastDoc test below.
                            objManWIPCompInvSerialEntity = new ManWIPCompInvSerialEntity();
                            objManWIPCompInvSerialEntity.WIPDocID = objIssueWIPData.DocumentNumber;
                            objManWIPCompInvSerialEntity.LineNo = objInventoryEntity.LineNumber;
                            objManWIPCompInvSerialEntity.SerialNumber = objSerialNumberEntity.SerialNumber;
                            objManWIPCompInvSerialEntity.Qty = objSerialNumberEntity.Quantity;
                            objManWIPCompInvSerialEntity.Unit = objSerialNumberEntity.Unit;
                            objManWIPCompInvSerialEntity.IsExpiryDate = objSerialNumberEntity.IsExpiryDateExists;
                            // The expiry date is kept only when IsExpiryDateExists is true.
                            // Otherwise it is null, and the serial row builder sends SQL NULL.
                            if (objSerialNumberEntity.IsExpiryDateExists)
                                objManWIPCompInvSerialEntity.ExpiryDate = objSerialNumberEntity.ExpiryDate;
                            else
                                objManWIPCompInvSerialEntity.ExpiryDate = null;

                            objManWIPCompInvSerialEntity.SerialLotType = objSerialNumberEntity.SerialLotType;
                            // Convert.ToInt32 turns a null BinId into 0 and throws
                            // OverflowException for a value beyond Int32's range.
                            objManWIPCompInvSerialEntity.BinID = Convert.ToInt32(objSerialNumberEntity.BinId);

                            objIssueWIPData.ManWIPCompInvSerialEntityList.Add(objManWIPCompInvSerialEntity);

                            // An entry with an empty LastDoc goes through the status check and
                            // produces a tracking row and an extension row. An entry with a
                            // non-empty LastDoc skips all of this and reaches only the lot check
                            // further down.
                            if (objSerialNumberEntity.LastDoc.Length == 0)
                            {
                                if (objSerialNumberEntity.SerialLotType == 0)
                                {
                                    // Is Serial
                                    InvSerialExtEntity objInvSerialExtEntity = GetWIPInvSerialExt(objInventoryEntity.PartNumber,
                                        objSerialNumberEntity.SerialNumber);
                                    // A serial is rejected when its stored Status already equals
                                    // the status this posting would give it, or when its stored
                                    // location differs from the line's. Example: issuing a serial
                                    // whose stored Status is already 2 throws
                                    // CantAdjustSerialItem, and the whole posting stops.
                                    if (objInvSerialExtEntity.Status == StatusType || objInvSerialExtEntity.LocationName !=
                                        objInventoryEntity.Location)
                                    {
                                        throw new InvalidUserOperationException(string.Format(
                                            ExceptionMessage.CantAdjustSerialItem,
                                            objSerialNumberEntity.SerialNumber));
                                    }
                                }
                                decimal Qty = 0;

                                if (StatusType == 2)
                                {
                                    if (objSerialNumberEntity.SerialLotType == 1)
                                    {
                                        Qty = objSerialNumberEntity.Quantity * (-1);
                                    }
                                    else
                                    {
                                        Qty = 0;
                                    }
                                }
                                else
                                {
                                    Qty = objSerialNumberEntity.Quantity;
                                }
                                if (objSerialNumberEntity.Quantity < 0)
                                {
                                    Qty = objSerialNumberEntity.Quantity;
                                }
                                else
                                {
                                    Qty = objSerialNumberEntity.Quantity;
                                }

                                // Each entry that passes adds one tracking row. The row has Type
                                // 11, the line's location, the entry's own Quantity and StatusType
                                // as Status. The expiry date is kept only when IsExpiryDateExists
                                // is true.
                                serialNumberTrackingEntity = new SerialNumberTrackingEntity();
                                serialNumberTrackingEntity.PartNumber = objInventoryEntity.PartNumber;
                                serialNumberTrackingEntity.SerialNumber = objSerialNumberEntity.SerialNumber;
                                serialNumberTrackingEntity.UserName = objIssueWIPData.UserName;
                                serialNumberTrackingEntity.UpdatedDate = DateTime.Today;
                                serialNumberTrackingEntity.Type = 11;
                                serialNumberTrackingEntity.DocID = objIssueWIPData.DocumentNumber;
                                serialNumberTrackingEntity.LineNo = objInventoryEntity.LineNumber;
                                serialNumberTrackingEntity.Qty = objSerialNumberEntity.Quantity;
                                serialNumberTrackingEntity.Location = objInventoryEntity.Location;
                                serialNumberTrackingEntity.Status = Convert.ToByte(StatusType);
                                serialNumberTrackingEntity.Isexpired = objSerialNumberEntity.IsExpiryDateExists;
                                serialNumberTrackingEntity.ExpiryDate =
                                    objSerialNumberEntity.IsExpiryDateExists == false
                                        ? (DateTime?)null
                                        : objSerialNumberEntity.ExpiryDate;
                                // The bin goes through the same Convert.ToInt32 as the serial row,
                                // so a null BinId becomes bin 0 here too.
                                serialNumberTrackingEntity.BinID = Convert.ToInt32(objSerialNumberEntity.BinId);
                                objIssueWIPData.WipSeialLotExtEntity.SerialNumberTrackingEntity.Add(serialNumberTrackingEntity);

                                // A lot is updated when an extension row already exists for the
                                // same part, lot, location and bin, and inserted otherwise. A
                                // count of 0, including the 0 returned when the procedure yields
                                // no row, leads to an insert.
                                if (objSerialNumberEntity.SerialLotType == 1)
                                {
                                    if (GetInvLotExtCount(objInventoryEntity.PartNumber, objSerialNumberEntity.SerialNumber, objInventoryEntity.Location, Convert.ToInt32(objSerialNumberEntity.BinId)) > 0)
                                    {
                                        objIssueWIPData.WipSeialLotExtEntity.InvLotExtEntityForUpdate.Add(new InvLotExtEntity
                                        {
                                            Quantity = Qty,
                                            UpdatedDate = DateTime.Today,
                                            PartNumber = objInventoryEntity.PartNumber,
                                            LotNumber = objSerialNumberEntity.SerialNumber,
                                            LocationName = objInventoryEntity.Location,
                                            BinId = Convert.ToInt32(objSerialNumberEntity.BinId)
                                        });
                                    }
                                    else
                                    {
                                        // An insert row records the expiry flag and date. It
                                        // stamps DateTime.Now, keeping the time of day, while the
                                        // update rows use DateTime.Today.
                                        objIssueWIPData.WipSeialLotExtEntity.InvLotExtEntityForInsert.Add(new InvLotExtEntity
                                        {
                                            PartNumber = objInventoryEntity.PartNumber,
                                            LotNumber = objSerialNumberEntity.SerialNumber,
                                            LocationName = objInventoryEntity.Location,
                                            Quantity = Qty,
                                            IsExpiryDate = objSerialNumberEntity.IsExpiryDateExists,
                                            ExpiryDate = objSerialNumberEntity.IsExpiryDateExists == false
                                                ? (DateTime?)null : objSerialNumberEntity.ExpiryDate,
                                            UpdatedDate = DateTime.Now,
                                            BinId = Convert.ToInt32(objSerialNumberEntity.BinId)
                                        });

                                    }
                                }
                                else
                                {
                                    // A serial is matched on part and serial number only, not on
                                    // location or bin. An existing row is updated with the new
                                    // status, document and bin. A new serial is inserted with its
                                    // dimension.
                                    if (
                                        GetInvSerialExtCount(objInventoryEntity.PartNumber, objSerialNumberEntity.SerialNumber) > 0
                                    )
                                    {
                                        objIssueWIPData.WipSeialLotExtEntity.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity
                                        {
                                            Quantity = Qty,
                                            UpdatedDate = DateTime.Today,
                                            PartNumber = objInventoryEntity.PartNumber,
                                            DocID = objIssueWIPData.DocumentNumber,
                                            Status = StatusType,
                                            SerialNumber = objSerialNumberEntity.SerialNumber,
                                            LocationName = objInventoryEntity.Location,
                                            BinId = Convert.ToInt32(objSerialNumberEntity.BinId)
                                        });

                                    }
                                    else
                                    {
                                        objIssueWIPData.WipSeialLotExtEntity.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity
                                        {
                                            Quantity = Qty,
                                            UpdatedDate = DateTime.Today,
                                            PartNumber = objInventoryEntity.PartNumber,
                                            DocID = objIssueWIPData.DocumentNumber,
                                            Status = StatusType,
                                            SerialNumber = objSerialNumberEntity.SerialNumber,
                                            LocationName = objInventoryEntity.Location,
                                            IsDimensionExist = objSerialNumberEntity.IsDimensionExists,
                                            Dimension = objSerialNumberEntity.IsDimensionExists == true ? objSerialNumberEntity.Dimension : string.Empty,
                                            BinId = Convert.ToInt32(objSerialNumberEntity.BinId)
                                        });
                                    }
                                }
                            }
                            // Runs for every lot entry, including those that skipped the LastDoc
                            // block. It rejects the posting with CantChangeLotItem when the stored
                            // lot quantity for that part, location and bin is below zero. Because
                            // this runs inside ProcessWIP's scope, the journals already committed
                            // are rolled back with the rest of the enlisted work.
                            if (objSerialNumberEntity.SerialLotType == 1)
                            {
                                // Is Lot
                                if (GetWIPInvLotExt(objInventoryEntity.PartNumber, objSerialNumberEntity.SerialNumber, objInventoryEntity.Location, Convert.ToInt32(objSerialNumberEntity.BinId)).Quantity < 0)
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem,
                                        objSerialNumberEntity.SerialNumber));
                                }
                            }
                        }
                    }
                }

                // Saves in a fixed order: component rows with their bins, serials and tracking;
                // then labour, machinery and overhead rows; then the serial out-sequence rows.
                // Each helper calls Save on its own.
                ManufacturingInventoryWIPInsert(objIssueWIPData);

                ManufacturingLabourWIPInsert(objIssueWIPData);

                ManufacturingMachineryWIPInsert(objIssueWIPData);

                ManufacturingRecoveryCostWIPInsert(objIssueWIPData);

                // Uses SerialNumberAdjustList as the caller supplied it; nothing above rebuilds
                // it.
                ManWIPCompInvSerialOutSeqWIPInsert(objIssueWIPData);

                // Marks the job with the ProcessWIP close type once all of its detail rows are
                // saved.
                _dBContext.ProcedureName = "UpdateStatusWIP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJBDocID", objIssueWIPData.JobNumber);
                _dBContext.AddParameters("SQType", Settings.mEntEnums.PL_JobCloseType.enJCT_ProcessWIP);  //3 = ProcessWIP
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // Reads the same WPNumber counter that GetNextDocumentNumberManufacture formats
                // and passes it to UpdateLastIDsForWIP. This runs inside ProcessWIP's
                // TransactionScope, after every row of the document has been saved.
                long intNewDocNumber = GetNextDocNumbersSales().WPNumber;
                _dBContext.ProcedureName = "UpdateLastIDsForWIP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQWPNumber", intNewDocNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                //To Save for authorize tracking
                AuthorizeTrackingEntity authorizeTrackingEntity = new AuthorizeTrackingEntity();
                // CreateParameters clears the shared list even though this call passes its two
                // parameters directly. A null document number is sent as an empty string.
                _dBContext.CreateParameters();
                // The tracking rows go in as the @tblAuthorizeTracking table parameter built by
                // CommonGeneric from AuthorizeTrackingList. The empty entity passed with the list
                // is a template, not a row.
                _dBContext.ExecuteWithStoreProcedure("SaveAuthorizeTrackingData @DocNumber,@tblAuthorizeTracking",
                    new SqlParameter("DocNumber", SqlDbType.NVarChar, 50) { Value = objIssueWIPData.DocumentNumber == null ? String.Empty : objIssueWIPData.DocumentNumber },
                    CommonGeneric<AuthorizeTrackingEntity>.CreateSqlTableTypePara(objIssueWIPData.AuthorizeTrackingList, authorizeTrackingEntity, "@tblAuthorizeTracking"));
                _dBContext.Save();
                #endregion

                // Returns the input object. It now holds the rebuilt row lists and the
                // ToPostAmount values written by the G/L loop.
                return objIssueWIPData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first Int64 that GetNextManWIPCompInvLngID yields for a WIP document and
        /// line number. FirstOrDefault gives 0 when the procedure returns no row.
        /// </summary>
        private Int64 GetNextManWIPCompInvLngID(String WIPDocID, Int32 LineNo)
        {
            _dBContext.ProcedureName = "GetNextManWIPCompInvLngID";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQstrWIPDocID", WIPDocID);
            _dBContext.AddParameters("SQintLineNo", LineNo);

            return _dBContext.ExecWithStoreProcedure<Int64>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Counts lot extension rows for a part, lot, location and bin. If no row comes back,
        /// FirstOrDefault yields 0, which DocumentProcess treats as a new lot to insert.
        /// </summary>
        private Int32 GetInvLotExtCount(String partNumber, String lotNumber, String locationName, Int32 binId)
        {
            _dBContext.ProcedureName = "GetInvLotExtCount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQPartNumber", partNumber);
            _dBContext.AddParameters("SQLotNumber", lotNumber);
            _dBContext.AddParameters("SQLocName", locationName);
            _dBContext.AddParameters("SQlngBinId", binId);

            return _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Counts serial extension rows by part and serial number alone. An empty result gives 0,
        /// which sends the serial to the insert list.
        /// </summary>
        private Int32 GetInvSerialExtCount(String partNumber, String serialNumber)
        {
            _dBContext.ProcedureName = "GetInvSerialExtCount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQPartNumber", partNumber);
            _dBContext.AddParameters("SQstrSerialNumber", serialNumber);

            return _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Returns the first stored lot row for a part, lot, location and bin, or null when there
        /// is none. DocumentProcess reads its Quantity for the negative-stock check.
        /// </summary>
        public InvLotExtEntity GetWIPInvLotExt(String partNumber, String lotNumber, String locationName, Int32 binId)
        {
            try
            {
                _dBContext.ProcedureName = "GetWIPInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", partNumber);
                _dBContext.AddParameters("SQLotNumber", lotNumber);
                _dBContext.AddParameters("SQLocName", locationName);
                _dBContext.AddParameters("SQlngBinId", binId);
                return _dBContext.ExecWithStoreProcedure<InvLotExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the first stored serial row for a part and serial number, or null.
        /// DocumentProcess compares its Status and LocationName with the line being posted.
        /// </summary>
        public InvSerialExtEntity GetWIPInvSerialExt(String partNumber, String strSerialNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetWIPInvSerialExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", partNumber);
                _dBContext.AddParameters("SQstrSerialNumber", strSerialNumber);
                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Sends component data to ManufacturingInventoryWIPInsert as table-valued parameters. A
        /// list with no entries is sent as null, because SqlClient rejects an
        /// IEnumerable&lt;SqlDataRecord&gt; that yields no rows, so the procedure must accept NULL
        /// for each table. Each TypeName must name the matching user-defined table type in the
        /// database.
        /// </summary>
        public void ManufacturingInventoryWIPInsert(IssueWIPData objIssueWIPData)
        {
            try
            {
                SqlParameter parameterManJobCompInvData = new SqlParameter();
                parameterManJobCompInvData.ParameterName = "@ManJobCompInvData";
                parameterManJobCompInvData.SqlDbType = SqlDbType.Structured;
                // ManJobCompInvEntityList is sent as the caller supplied it. The WIP component,
                // bin and serial lists come from DocumentProcess.
                parameterManJobCompInvData.Value = objIssueWIPData != null && objIssueWIPData.ManJobCompInvEntityList.Count > 0
                    ? CreateSqlDataRecordsForJobCompInv(objIssueWIPData.ManJobCompInvEntityList) : null;

                parameterManJobCompInvData.TypeName = "ManJobCompInvTableType";

                SqlParameter parameterManWIPCompInvData = new SqlParameter();
                parameterManWIPCompInvData.ParameterName = "@ManWIPCompInvData";
                parameterManWIPCompInvData.SqlDbType = SqlDbType.Structured;
                parameterManWIPCompInvData.Value = objIssueWIPData != null && objIssueWIPData.ManWIPCompInvEntityList.Count > 0
                    ? CreateSqlDataRecordsForWIPCompInv(objIssueWIPData.ManWIPCompInvEntityList) : null;

                parameterManWIPCompInvData.TypeName = "ManWIPCompInvTableType";

                SqlParameter parameterManWIPCompInvBinData = new SqlParameter();
                parameterManWIPCompInvBinData.ParameterName = "@ManWIPCompInvBinData";
                parameterManWIPCompInvBinData.SqlDbType = SqlDbType.Structured;
                parameterManWIPCompInvBinData.Value = objIssueWIPData != null && objIssueWIPData.ManWIPCompInvBinEntityList.Count > 0
                    ? CreateSqlDataRecordsForWIPCompInvBin(objIssueWIPData.ManWIPCompInvBinEntityList) : null;

                parameterManWIPCompInvBinData.TypeName = "ManWIPCompInvBinTableType";

                SqlParameter parameterManWIPCompInvSerialData = new SqlParameter();
                parameterManWIPCompInvSerialData.ParameterName = "@ManWIPCompInvSerialData";
                parameterManWIPCompInvSerialData.SqlDbType = SqlDbType.Structured;
                parameterManWIPCompInvSerialData.Value = objIssueWIPData != null && objIssueWIPData.ManWIPCompInvSerialEntityList.Count > 0
                    ? CreateSqlDataRecordsForWIPCompInvSerial(objIssueWIPData.ManWIPCompInvSerialEntityList) : null;

                parameterManWIPCompInvSerialData.TypeName = "ManWIPCompInvSerialTableType";

                SqlParameter parameterInvSerialLotExtOrgData = new SqlParameter();
                parameterInvSerialLotExtOrgData.ParameterName = "@SerialNumberTrackingData";
                parameterInvSerialLotExtOrgData.SqlDbType = SqlDbType.Structured;
                // The tracking list is the one DocumentProcess placed on WipSeialLotExtEntity. It
                // is null-checked before its Count is read.
                parameterInvSerialLotExtOrgData.Value = objIssueWIPData.WipSeialLotExtEntity.SerialNumberTrackingEntity != null
                    && objIssueWIPData.WipSeialLotExtEntity.SerialNumberTrackingEntity.Count > 0
                      ? CreateSqlDataRecordsForSerialNumberTracking(objIssueWIPData.WipSeialLotExtEntity.SerialNumberTrackingEntity)
                      : null;
                parameterInvSerialLotExtOrgData.TypeName = "SerialNumberTrackingTableType";

                SqlParameter parameterInvLotExtUpdateData = new SqlParameter
                {
                    ParameterName = "@InvLotExtUpdateData",
                    SqlDbType = SqlDbType.Structured,
                    Value = objIssueWIPData.WipSeialLotExtEntity.InvLotExtEntityForUpdate != null && objIssueWIPData.WipSeialLotExtEntity.InvLotExtEntityForUpdate.Count > 0
                        ? CreateSqlDataRecordsForInvLotExtUpdate(objIssueWIPData.WipSeialLotExtEntity.InvLotExtEntityForUpdate)
                        : null,
                    TypeName = "InvLotExtTableType"

                };
                SqlParameter parameterInvLotExtInsertData = new SqlParameter
                {
                    ParameterName = "@InvLotExtInsertData",
                    SqlDbType = SqlDbType.Structured,
                    Value = objIssueWIPData.WipSeialLotExtEntity.InvLotExtEntityForInsert != null && objIssueWIPData.WipSeialLotExtEntity.InvLotExtEntityForInsert.Count > 0
                        ? CreateSqlDataRecordsForInvLotExtInsert(objIssueWIPData.WipSeialLotExtEntity.InvLotExtEntityForInsert)
                        : null,
                    TypeName = "InvLotExtTableType"

                };
                SqlParameter parameterInvSerialExtUpdateData = new SqlParameter
                {
                    ParameterName = "@InvSerialExtUpdateData",
                    SqlDbType = SqlDbType.Structured,
                    Value = objIssueWIPData.WipSeialLotExtEntity.InvSerialExtEntityForUpdate != null && objIssueWIPData.WipSeialLotExtEntity.InvSerialExtEntityForUpdate.Count > 0
                        ? CreateSqlDataRecordsForInvSerialExtUpdate(objIssueWIPData.WipSeialLotExtEntity.InvSerialExtEntityForUpdate)
                        : null,
                    TypeName = "InvSerialExtTableType"

                };
                SqlParameter parameterInvSerialExtInsertData = new SqlParameter
                {
                    ParameterName = "@InvSerialExtInsertData",
                    SqlDbType = SqlDbType.Structured,
                    Value = objIssueWIPData.WipSeialLotExtEntity.InvSerialExtEntityForInsert != null && objIssueWIPData.WipSeialLotExtEntity.InvSerialExtEntityForInsert.Count > 0
                        ? CreateSqlDataRecordsForInvSerialExtInsert(objIssueWIPData.WipSeialLotExtEntity.InvSerialExtEntityForInsert)
                        : null,
                    TypeName = "InvSerialExtTableType"

                };

                // The five SqlParameter objects follow the order of the names in the command text.
                // The row builders are iterators, so they run only while SqlClient reads each
                // table parameter during this execute.
                _dBContext.ExecuteWithStoreProcedure("ManufacturingInventoryWIPInsert @ManJobCompInvData,@ManWIPCompInvData,@ManWIPCompInvBinData,@ManWIPCompInvSerialData,@SerialNumberTrackingData", parameterManJobCompInvData, parameterManWIPCompInvData, parameterManWIPCompInvBinData, parameterManWIPCompInvSerialData, parameterInvSerialLotExtOrgData);
                _dBContext.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends the job-level and WIP-level labour rows as two table-valued parameters, each null
        /// when its list is empty, then saves.
        /// </summary>
        public void ManufacturingLabourWIPInsert(IssueWIPData objIssueWIPData)
        {
            try
            {
                SqlParameter parameterManJobCompLabData = new SqlParameter();
                parameterManJobCompLabData.ParameterName = "@ManJobCompLabData";
                parameterManJobCompLabData.SqlDbType = SqlDbType.Structured;
                parameterManJobCompLabData.Value = objIssueWIPData != null && objIssueWIPData.ManJobCompLabEntityList.Count > 0
                    ? CreateSqlDataRecordsForJobCompLab(objIssueWIPData.ManJobCompLabEntityList) : null;

                parameterManJobCompLabData.TypeName = "ManJobCompLabTableType";

                SqlParameter parameterManWIPCompLabData = new SqlParameter();
                parameterManWIPCompLabData.ParameterName = "@ManWIPCompLabData";
                parameterManWIPCompLabData.SqlDbType = SqlDbType.Structured;
                parameterManWIPCompLabData.Value = objIssueWIPData != null && objIssueWIPData.ManWIPCompLabEntityList.Count > 0
                    ? CreateSqlDataRecordsForWIPCompLab(objIssueWIPData.ManWIPCompLabEntityList) : null;

                parameterManWIPCompLabData.TypeName = "ManWIPCompLabTableType";

                // The two parameters follow the order of the names in the command text.
                _dBContext.ExecuteWithStoreProcedure("ManufacturingLabourWIPInsert @ManJobCompLabData,@ManWIPCompLabData", parameterManJobCompLabData, parameterManWIPCompLabData);
                _dBContext.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends the job-level and WIP-level machinery rows as two table-valued parameters, each
        /// null when its list is empty, then saves.
        /// </summary>
        public void ManufacturingMachineryWIPInsert(IssueWIPData objIssueWIPData)
        {
            try
            {
                SqlParameter parameterManJobCompMachData = new SqlParameter();
                parameterManJobCompMachData.ParameterName = "@ManJobCompMachData";
                parameterManJobCompMachData.SqlDbType = SqlDbType.Structured;
                parameterManJobCompMachData.Value = objIssueWIPData != null && objIssueWIPData.ManJobCompMachEntityList.Count > 0
                    ? CreateSqlDataRecordsForJobCompMach(objIssueWIPData.ManJobCompMachEntityList) : null;

                parameterManJobCompMachData.TypeName = "ManJobCompMachTableType";

                SqlParameter parameterManWIPCompMachData = new SqlParameter();
                parameterManWIPCompMachData.ParameterName = "@ManWIPCompMachData";
                parameterManWIPCompMachData.SqlDbType = SqlDbType.Structured;
                parameterManWIPCompMachData.Value = objIssueWIPData != null && objIssueWIPData.ManWIPCompMachEntityList.Count > 0
                    ? CreateSqlDataRecordsForWIPCompMach(objIssueWIPData.ManWIPCompMachEntityList) : null;

                parameterManWIPCompMachData.TypeName = "ManWIPCompMachTableType";

                _dBContext.ExecuteWithStoreProcedure("ManufacturingMachineryWIPInsert @ManJobCompMachData,@ManWIPCompMachData",
                    parameterManJobCompMachData, parameterManWIPCompMachData);
                _dBContext.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends the job-level and WIP-level overhead rows, the recovery costs, as two table-valued
        /// parameters, each null when its list is empty, then saves.
        /// </summary>
        public void ManufacturingRecoveryCostWIPInsert(IssueWIPData objIssueWIPData)
        {
            try
            {
                SqlParameter parameterManJobCompOverheadData = new SqlParameter();
                parameterManJobCompOverheadData.ParameterName = "@ManJobCompOverheadData";
                parameterManJobCompOverheadData.SqlDbType = SqlDbType.Structured;
                parameterManJobCompOverheadData.Value = objIssueWIPData != null && objIssueWIPData.ManJobCompOverheadEntityList.Count > 0
                    ? CreateSqlDataRecordsForJobCompOverhead(objIssueWIPData.ManJobCompOverheadEntityList) : null;

                parameterManJobCompOverheadData.TypeName = "ManJobCompOverheadTableType";

                SqlParameter parameterManWIPCompOverheadData = new SqlParameter();
                parameterManWIPCompOverheadData.ParameterName = "@ManWIPCompOverheadData";
                parameterManWIPCompOverheadData.SqlDbType = SqlDbType.Structured;
                parameterManWIPCompOverheadData.Value = objIssueWIPData != null && objIssueWIPData.ManWIPCompOverheadEntityList.Count > 0
                    ? CreateSqlDataRecordsForWIPCompOverhead(objIssueWIPData.ManWIPCompOverheadEntityList) : null;

                parameterManWIPCompOverheadData.TypeName = "ManWIPCompOverheadTableType";

                _dBContext.ExecuteWithStoreProcedure("ManufacturingRecoveryCostWIPInsert @ManJobCompOverheadData,@ManWIPCompOverheadData",
                    parameterManJobCompOverheadData, parameterManWIPCompOverheadData);
                _dBContext.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends SerialNumberAdjustList, with this document's header values copied into every row,
        /// to ManWIPCompInvSerialOutSeqParameterWIPInsert. A null or empty list is sent as a NULL
        /// table, and the procedure still runs.
        /// </summary>
        public void ManWIPCompInvSerialOutSeqWIPInsert(IssueWIPData objIssueWIPData)
        {
            try
            {
                SqlParameter parameterManWIPCompInvSerialOutSeqData = new SqlParameter();
                parameterManWIPCompInvSerialOutSeqData.ParameterName = "@ManWIPCompInvSerialOutSeqData";
                parameterManWIPCompInvSerialOutSeqData.SqlDbType = SqlDbType.Structured;
                parameterManWIPCompInvSerialOutSeqData.Value = objIssueWIPData.SerialNumberAdjustList != null && objIssueWIPData.SerialNumberAdjustList.Count > 0
                    ? CreateSqlDataRecordsForInvSerialOutSeq(objIssueWIPData.SerialNumberAdjustList, objIssueWIPData) : null;

                parameterManWIPCompInvSerialOutSeqData.TypeName = "ManWIPCompInvSerialOutSeqTableType";

                _dBContext.ExecuteWithStoreProcedure("ManWIPCompInvSerialOutSeqParameterWIPInsert @ManWIPCompInvSerialOutSeqData", parameterManWIPCompInvSerialOutSeqData);
                _dBContext.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region Entity To Save Related Service.

        /// <summary>
        /// Streams one row per job component through a single SqlDataRecord that is overwritten and
        /// yielded again for each item. This works because SqlClient sends each row before asking
        /// for the next one. Collecting the yielded records into a list would leave every element
        /// pointing at the last row's values. Column order and types must match
        /// ManJobCompInvTableType.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForJobCompInv(IEnumerable<ManJobCompInvEntity> manJobCompLabEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("strJBDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strWCCode", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("intLineNo", SqlDbType.Int),
                                            new SqlMetaData("strPartNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strLocation", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("decQty", SqlDbType.Money),
                                            new SqlMetaData("decManQty", SqlDbType.Money),
                                            new SqlMetaData("decPPUnit", SqlDbType.Money),
                                            new SqlMetaData("decManAmount", SqlDbType.Money),
                                            new SqlMetaData("strBOMNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strDesc", SqlDbType.NVarChar, 50)
                                           );

            foreach (ManJobCompInvEntity manJobCompInvEntity in manJobCompLabEntityList)
            {
                fileRow.SetSqlString(0, manJobCompInvEntity.JBDocID);
                fileRow.SetSqlString(1, manJobCompInvEntity.WCCode);
                fileRow.SetSqlInt32(2, manJobCompInvEntity.LineNo);
                fileRow.SetSqlString(3, manJobCompInvEntity.PartNumber);
                fileRow.SetSqlString(4, manJobCompInvEntity.Location);
                // Qty, ManQty, PPUnit and ManAmount pass through SqlMoney, which keeps four
                // decimal places and throws OverflowException for values outside the money range.
                fileRow.SetSqlMoney(5, manJobCompInvEntity.Qty);
                fileRow.SetSqlMoney(6, manJobCompInvEntity.ManQty);
                fileRow.SetSqlMoney(7, manJobCompInvEntity.PPUnit);
                fileRow.SetSqlMoney(8, manJobCompInvEntity.ManAmount);
                fileRow.SetSqlString(9, manJobCompInvEntity.BOMNumber);
                fileRow.SetSqlString(10, manJobCompInvEntity.Desc);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds rows for ManWIPCompInvTableType from the list DocumentProcess fills. It uses the
        /// same single-record streaming as the job builder, and columns are matched by position,
        /// not by name.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForWIPCompInv(IEnumerable<ManWIPCompInvEntity> manWIPCompLabEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("strWIPDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("intLineNo", SqlDbType.Int),
                                            new SqlMetaData("strPartNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strLocation", SqlDbType.NVarChar, 10),
                                            new SqlMetaData("decBOMQty", SqlDbType.Money),
                                            new SqlMetaData("decPostedQty", SqlDbType.Money),
                                            new SqlMetaData("decPostQty", SqlDbType.Money),
                                            new SqlMetaData("decAmount", SqlDbType.Money),
                                            new SqlMetaData("decPostedAmount", SqlDbType.Money),
                                            new SqlMetaData("decPostAmount", SqlDbType.Money),
                                            new SqlMetaData("lngID", SqlDbType.Int),
                                            new SqlMetaData("strBOMNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("intType", SqlDbType.Int),
                                            new SqlMetaData("decReturnQty", SqlDbType.Money),
                                            new SqlMetaData("strDesc", SqlDbType.NVarChar, 500)
                                           );

            foreach (ManWIPCompInvEntity manJobCompInvEntity in manWIPCompLabEntityList)
            {
                fileRow.SetSqlString(0, manJobCompInvEntity.WIPDocID);
                fileRow.SetSqlInt32(1, manJobCompInvEntity.LineNo);
                fileRow.SetSqlString(2, manJobCompInvEntity.PartNumber);
                fileRow.SetSqlString(3, manJobCompInvEntity.Location);
                fileRow.SetSqlMoney(4, manJobCompInvEntity.BOMQty);
                fileRow.SetSqlMoney(5, manJobCompInvEntity.PostedQty);
                fileRow.SetSqlMoney(6, manJobCompInvEntity.PostQty);
                fileRow.SetSqlMoney(7, manJobCompInvEntity.Amount);
                fileRow.SetSqlMoney(8, manJobCompInvEntity.PostedAmount);
                // PostAmount here is the ToPostAmount that the G/L loop wrote back to the line.
                fileRow.SetSqlMoney(9, manJobCompInvEntity.PostAmount);
                // lngID is written as 0 for every row.
                fileRow.SetSqlInt32(10, 0);
                fileRow.SetSqlString(11, manJobCompInvEntity.BOMNumber);
                // intType carries the 0 or 1 Type that DocumentProcess set from the line's return
                // quantity.
                fileRow.SetSqlInt32(12, manJobCompInvEntity.Type);
                fileRow.SetSqlMoney(13, manJobCompInvEntity.ReturnQty);
                fileRow.SetSqlString(14, manJobCompInvEntity.Desc);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds one row per positive bin for ManWIPCompInvBinTableType. The entity's BinID goes
        /// into the BigInt lngID column.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForWIPCompInvBin(IEnumerable<ManWIPCompInvBinEntity> manWIPCompInvBinEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("strWIPDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("intLineNo", SqlDbType.Int),
                                            new SqlMetaData("lngID", SqlDbType.BigInt),
                                            new SqlMetaData("decQty", SqlDbType.Money)
                                           );

            foreach (ManWIPCompInvBinEntity manWIPCompInvBinEntity in manWIPCompInvBinEntityList)
            {
                fileRow.SetSqlString(0, manWIPCompInvBinEntity.WIPDocID);
                fileRow.SetSqlInt32(1, manWIPCompInvBinEntity.LineNo);
                fileRow.SetSqlInt64(2, manWIPCompInvBinEntity.BinID);
                fileRow.SetSqlMoney(3, manWIPCompInvBinEntity.Qty);

                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds the serial and lot rows for ManWIPCompInvSerialTableType, reusing one record as
        /// the other builders do.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForWIPCompInvSerial(
            IEnumerable<ManWIPCompInvSerialEntity> manWIPCompInvSerialEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("strWIPDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("lngWIPID", SqlDbType.BigInt),
                                            new SqlMetaData("intLineNo", SqlDbType.Int),
                                            new SqlMetaData("strSerialNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("decQty", SqlDbType.Money),
                                            new SqlMetaData("strUnit", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("lngID", SqlDbType.Int),
                                            new SqlMetaData("bitExpiryDate", SqlDbType.Bit),
                                            new SqlMetaData("dteExpiryDate", SqlDbType.DateTime),
                                            new SqlMetaData("intSerialLotType", SqlDbType.Int),
                                            new SqlMetaData("lngBinID", SqlDbType.BigInt)
                                           );

            foreach (var manWIPCompInvSerialEntity in manWIPCompInvSerialEntityList)
            {
                fileRow.SetSqlString(0, manWIPCompInvSerialEntity.WIPDocID);
                fileRow.SetSqlInt64(1, manWIPCompInvSerialEntity.WIPID);
                fileRow.SetSqlInt32(2, manWIPCompInvSerialEntity.LineNo);
                fileRow.SetSqlString(3, manWIPCompInvSerialEntity.SerialNumber);
                fileRow.SetSqlMoney(4, manWIPCompInvSerialEntity.Qty);
                fileRow.SetSqlString(5, manWIPCompInvSerialEntity.Unit);
                // lngID is written as 0 for every row.
                fileRow.SetSqlInt32(6, 0);
                fileRow.SetSqlBoolean(7, manWIPCompInvSerialEntity.IsExpiryDate);
                // A null ExpiryDate becomes SqlDateTime.Null, so the column gets NULL rather than
                // a placeholder date.
                fileRow.SetSqlDateTime(8, manWIPCompInvSerialEntity.ExpiryDate == null ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(manWIPCompInvSerialEntity.ExpiryDate));
                fileRow.SetSqlInt32(9, manWIPCompInvSerialEntity.SerialLotType);
                fileRow.SetSqlInt64(10, manWIPCompInvSerialEntity.BinID);

                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds tracking rows for SerialNumberTrackingTableType. The column called SerialLotType
        /// receives the entity's Type, so rows built in DocumentProcess send 11 there. ExpiryDate,
        /// DimensionDate and UpdatedDate go into SmallDateTime columns, which hold only dates from
        /// 1900-01-01 through 2079-06-06, to the minute.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(IEnumerable<SerialNumberTrackingEntity> serialNumberTrackingEntityList)
        {
            // Create a record object to represent the row
            var lineRow = new SqlDataRecord(
                                            new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                                            new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                                            new SqlMetaData("SerialLotQty", SqlDbType.Money),
                                            new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("LineNo", SqlDbType.Int),
                                            new SqlMetaData("Qty", SqlDbType.Money),
                                            new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                                            new SqlMetaData("Status", SqlDbType.TinyInt),
                                            new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                            new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                                            new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("BinID", SqlDbType.BigInt)
                                           );

            foreach (SerialNumberTrackingEntity serialNumberTrackingEntity in serialNumberTrackingEntityList)
            {
                lineRow.SetSqlString(0, serialNumberTrackingEntity.PartNumber);
                lineRow.SetSqlString(1, serialNumberTrackingEntity.SerialNumber);
                lineRow.SetSqlString(2, serialNumberTrackingEntity.UserName);
                lineRow.SetSqlByte(3, serialNumberTrackingEntity.Type);
                lineRow.SetSqlMoney(4, serialNumberTrackingEntity.SerialLotQty);
                lineRow.SetSqlString(5, serialNumberTrackingEntity.DocID);
                lineRow.SetSqlInt32(6, serialNumberTrackingEntity.LineNo);
                lineRow.SetSqlMoney(7, serialNumberTrackingEntity.Qty);
                lineRow.SetSqlString(8, serialNumberTrackingEntity.Location);
                lineRow.SetSqlByte(9, serialNumberTrackingEntity.Status);
                lineRow.SetSqlBoolean(10, serialNumberTrackingEntity.Isexpired);
                // A missing ExpiryDate or DimensionDate is sent as NULL through SqlDateTime.Null.
                lineRow.SetSqlDateTime(11, !serialNumberTrackingEntity.ExpiryDate.HasValue
                    ? SqlDateTime.Null
                    : Convert.ToDateTime(serialNumberTrackingEntity.ExpiryDate)); //dteExpiryDate
                lineRow.SetSqlBoolean(12, serialNumberTrackingEntity.IsDimensionExist);
                lineRow.SetSqlDateTime(13, !serialNumberTrackingEntity.DimensionDate.HasValue
                    ? SqlDateTime.Null
                    : Convert.ToDateTime(serialNumberTrackingEntity.DimensionDate)); //dteDimensionDate      
                // UpdatedDate has no null branch. DocumentProcess always fills it with
                // DateTime.Today.
                lineRow.SetSqlDateTime(14, Convert.ToDateTime(serialNumberTrackingEntity.UpdatedDate)); //dteUpdatedDate
                // BinID is set with SetInt64, so it is never NULL. DocumentProcess supplies 0 for
                // a missing bin.
                lineRow.SetInt64(15, serialNumberTrackingEntity.BinID);
                // Send the row back to the calling method
                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds lot update rows for InvLotExtTableType, the table type shared with the insert
        /// builder below. A null ExpiryDate is sent as NULL.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtUpdate(IEnumerable<InvLotExtEntity> invLotExtEntityForUpdate)
        {
            // Create a record object to represent the row
            var lineRow = new SqlDataRecord(
                                            new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                                            new SqlMetaData("Qty", SqlDbType.Money),
                                            new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                            new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                                            new SqlMetaData("BinID", SqlDbType.BigInt)
                                           );

            foreach (InvLotExtEntity invLotExtEntity in invLotExtEntityForUpdate)
            {

                lineRow.SetSqlString(0, invLotExtEntity.PartNumber);
                lineRow.SetSqlString(1, invLotExtEntity.LotNumber);
                lineRow.SetSqlString(2, invLotExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invLotExtEntity.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtEntity.IsExpiryDate);
                lineRow.SetSqlDateTime(5, !invLotExtEntity.ExpiryDate.HasValue
                    ? SqlDateTime.Null
                    : Convert.ToDateTime(invLotExtEntity.ExpiryDate)); //dteExpiryDate
                // UpdatedDate goes into a DateTime column, so the time of day is kept.
                lineRow.SetSqlDateTime(6, invLotExtEntity.UpdatedDate);
                lineRow.SetInt64(7, invLotExtEntity.BinId);
                // Send the row back to the calling method
                yield return lineRow;
            }
        }

        /// <summary>
        /// Uses the same columns and table type as the update builder; only the source list
        /// differs. The DateTime.Now stamp set on insert rows keeps its time of day in this column.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtInsert(IEnumerable<InvLotExtEntity> invLotExtEntityForInsert)
        {
            // Create a record object to represent the row
            var lineRow = new SqlDataRecord(
                                            new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                                            new SqlMetaData("Qty", SqlDbType.Money),
                                            new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                            new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                                            new SqlMetaData("BinID", SqlDbType.BigInt)
                                           );

            foreach (InvLotExtEntity invLotExtEntity in invLotExtEntityForInsert)
            {
                lineRow.SetSqlString(0, invLotExtEntity.PartNumber);
                lineRow.SetSqlString(1, invLotExtEntity.LotNumber);
                lineRow.SetSqlString(2, invLotExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invLotExtEntity.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtEntity.IsExpiryDate);
                lineRow.SetSqlDateTime(5, !invLotExtEntity.ExpiryDate.HasValue
                    ? SqlDateTime.Null
                    : Convert.ToDateTime(invLotExtEntity.ExpiryDate)); //dteExpiryDate
                lineRow.SetSqlDateTime(6, invLotExtEntity.UpdatedDate);
                lineRow.SetInt64(7, invLotExtEntity.BinId);

                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds serial update rows for InvSerialExtTableType. BinId.Value requires every entity
        /// to have a bin. DocumentProcess always sets one, using 0 for a missing BinId.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtUpdate(IEnumerable<InvSerialExtEntity> invSerialExtEntityForUpdate)
        {
            // Create a record object to represent the row
            var lineRow = new SqlDataRecord(
                                            new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                                            new SqlMetaData("Qty", SqlDbType.Money),
                                            new SqlMetaData("Status", SqlDbType.Int),
                                            new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("BinID", SqlDbType.BigInt)
                                           );

            foreach (InvSerialExtEntity invSerialExtEntity in invSerialExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, invSerialExtEntity.PartNumber);
                lineRow.SetSqlString(1, invSerialExtEntity.SerialNumber);
                lineRow.SetSqlString(2, invSerialExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invSerialExtEntity.Quantity);
                lineRow.SetSqlInt32(4, invSerialExtEntity.Status);
                lineRow.SetSqlString(5, invSerialExtEntity.DocID);
                lineRow.SetSqlDateTime(6, invSerialExtEntity.UpdatedDate);
                lineRow.SetInt64(7, invSerialExtEntity.BinId.Value);
                // Send the row back to the calling method
                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds serial insert rows for InvSerialExtTableType. It has two more columns than the
        /// update builder, for the dimension flag and text, and BinId.Value needs a value here too.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtInsert(IEnumerable<InvSerialExtEntity> invSerialExtEntityForInsert)
        {
            // Create a record object to represent the row
            var lineRow = new SqlDataRecord(
                                            new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                                            new SqlMetaData("Qty", SqlDbType.Money),
                                            new SqlMetaData("Status", SqlDbType.Int),
                                            new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                                            new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                                            new SqlMetaData("BinID", SqlDbType.BigInt)
                                           );

            foreach (InvSerialExtEntity invSerialExtEntity in invSerialExtEntityForInsert)
            {
                lineRow.SetSqlString(0, invSerialExtEntity.PartNumber);
                lineRow.SetSqlString(1, invSerialExtEntity.SerialNumber);
                lineRow.SetSqlString(2, invSerialExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invSerialExtEntity.Quantity);
                lineRow.SetSqlInt32(4, invSerialExtEntity.Status);
                lineRow.SetSqlString(5, invSerialExtEntity.DocID);
                lineRow.SetSqlDateTime(6, invSerialExtEntity.UpdatedDate);
                lineRow.SetSqlBoolean(7, invSerialExtEntity.IsDimensionExist);
                // The Dimension column is NVarChar with length -1, which SqlMetaData treats as
                // nvarchar(max), so long dimension text is not cut to a fixed width.
                lineRow.SetSqlString(8, invSerialExtEntity.Dimension);
                lineRow.SetInt64(9, invSerialExtEntity.BinId.Value);
                // Send the row back to the calling method
                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds job-level labour rows for ManJobCompLabTableType: planned hours and rates for
        /// variable, setup and breakdown time, plus ManAmount and ManVariableHours.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForJobCompLab(
            IEnumerable<ManJobCompLabEntity> ManJobCompLabEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("strJBDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strWCCode", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("intLineNo", SqlDbType.Int),
                                            new SqlMetaData("strLabCode", SqlDbType.NVarChar, 20),
                                            new SqlMetaData("decVariableHours", SqlDbType.Money),
                                            new SqlMetaData("decVariableRate", SqlDbType.Money),
                                            new SqlMetaData("decSetupHours", SqlDbType.Money),
                                            new SqlMetaData("decSetupRate", SqlDbType.Money),
                                            new SqlMetaData("decBreakdownHours", SqlDbType.Money),
                                            new SqlMetaData("decBreakdownRate", SqlDbType.Money),
                                            new SqlMetaData("decManAmount", SqlDbType.Money),
                                            new SqlMetaData("decManVariableHours", SqlDbType.Money),
                                            new SqlMetaData("strBOMNumber", SqlDbType.NVarChar, 50)
                                           );

            foreach (ManJobCompLabEntity manJobCompLabEntity in ManJobCompLabEntityList)
            {
                fileRow.SetSqlString(0, manJobCompLabEntity.JBDocID);
                fileRow.SetSqlString(1, manJobCompLabEntity.WCCode);
                fileRow.SetSqlInt32(2, manJobCompLabEntity.LineNo);
                fileRow.SetSqlString(3, manJobCompLabEntity.LabCode);
                fileRow.SetSqlMoney(4, manJobCompLabEntity.VariableHours);
                fileRow.SetSqlMoney(5, manJobCompLabEntity.VariableRate);
                fileRow.SetSqlMoney(6, manJobCompLabEntity.SetupHours);
                fileRow.SetSqlMoney(7, manJobCompLabEntity.SetupRate);
                fileRow.SetSqlMoney(8, manJobCompLabEntity.BreakdownHours);
                fileRow.SetSqlMoney(9, manJobCompLabEntity.BreakdownRate);
                fileRow.SetSqlMoney(10, manJobCompLabEntity.ManAmount);
                fileRow.SetSqlMoney(11, manJobCompLabEntity.ManVariableHours);
                fileRow.SetSqlString(12, manJobCompLabEntity.BOMNumber);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds WIP labour rows for ManWIPCompLabTableType. Each row has 24 columns: planned
        /// hours and rates, hours and amounts posted before, hours and amounts posted now, the
        /// lngID placeholder, the BOM number, the type and the three return hour figures.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForWIPCompLab(
            IEnumerable<ManWIPCompLabEntity> ManWIPCompLabEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                             new SqlMetaData("strWIPDocID", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("intLineNo", SqlDbType.Int),
                                             new SqlMetaData("strLabCode", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("decVariableHours", SqlDbType.Money),
                                             new SqlMetaData("decVariableRate", SqlDbType.Money),
                                             new SqlMetaData("decSetupHours", SqlDbType.Money),
                                             new SqlMetaData("decSetupRate", SqlDbType.Money),
                                             new SqlMetaData("decBreakdownHours", SqlDbType.Money),
                                             new SqlMetaData("decBreakdownRate", SqlDbType.Money),
                                             new SqlMetaData("decAmount", SqlDbType.Money),
                                             new SqlMetaData("decPostedVariableHours", SqlDbType.Money),
                                             new SqlMetaData("decPostedSetupHours", SqlDbType.Money),
                                             new SqlMetaData("decPostedBreakdownHours", SqlDbType.Money),
                                             new SqlMetaData("decPostedAmount", SqlDbType.Money),
                                             new SqlMetaData("decPostVariableHours", SqlDbType.Money),
                                             new SqlMetaData("decPostSetupHours", SqlDbType.Money),
                                             new SqlMetaData("decPostBreakdownHours", SqlDbType.Money),
                                             new SqlMetaData("decPostAmount", SqlDbType.Money),
                                             new SqlMetaData("lngID", SqlDbType.Int),
                                             new SqlMetaData("strBOMNumber", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("intType", SqlDbType.Int),
                                             new SqlMetaData("decReturnVariableHours", SqlDbType.Money),
                                             new SqlMetaData("decReturnSetupHours", SqlDbType.Money),
                                             new SqlMetaData("decReturnBreakdownHours", SqlDbType.Money)
                                              );

            foreach (ManWIPCompLabEntity manWIPCompLabEntity in ManWIPCompLabEntityList)
            {
                fileRow.SetSqlString(0, manWIPCompLabEntity.WIPDocID);
                fileRow.SetSqlInt32(1, manWIPCompLabEntity.LineNo);
                fileRow.SetSqlString(2, manWIPCompLabEntity.LabCode);
                fileRow.SetSqlMoney(3, manWIPCompLabEntity.VariableHours);
                fileRow.SetSqlMoney(4, manWIPCompLabEntity.VariableRate);
                fileRow.SetSqlMoney(5, manWIPCompLabEntity.SetupHours);
                fileRow.SetSqlMoney(6, manWIPCompLabEntity.SetupRate);
                fileRow.SetSqlMoney(7, manWIPCompLabEntity.BreakdownHours);
                fileRow.SetSqlMoney(8, manWIPCompLabEntity.BreakdownRate);
                fileRow.SetSqlMoney(9, manWIPCompLabEntity.Amount);
                fileRow.SetSqlMoney(10, manWIPCompLabEntity.PostedVariableHours);
                fileRow.SetSqlMoney(11, manWIPCompLabEntity.PostedSetupHours);
                fileRow.SetSqlMoney(12, manWIPCompLabEntity.PostedBreakdownHours);
                fileRow.SetSqlMoney(13, manWIPCompLabEntity.PostedAmount);
                fileRow.SetSqlMoney(14, manWIPCompLabEntity.PostVariableHours);
                fileRow.SetSqlMoney(15, manWIPCompLabEntity.PostSetupHours);
                fileRow.SetSqlMoney(16, manWIPCompLabEntity.PostBreakdownHours);
                fileRow.SetSqlMoney(17, manWIPCompLabEntity.PostAmount);
                // lngID is written as 0 for every row.
                fileRow.SetSqlInt32(18, 0);
                fileRow.SetSqlString(19, manWIPCompLabEntity.BOMNumber);
                fileRow.SetSqlInt32(20, manWIPCompLabEntity.Type);
                fileRow.SetSqlMoney(21, manWIPCompLabEntity.ReturnVariableHours);
                fileRow.SetSqlMoney(22, manWIPCompLabEntity.ReturnSetupHours);
                fileRow.SetSqlMoney(23, manWIPCompLabEntity.ReturnBreakdownHours);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds job-level machinery rows. It mirrors the job labour builder, with MachCode in
        /// place of LabCode.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForJobCompMach(
           IEnumerable<ManJobCompMachEntity> ManJobCompMachEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("strJBDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strWCCode", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("intLineNo", SqlDbType.Int),
                                            new SqlMetaData("strMachCode", SqlDbType.NVarChar, 20),
                                            new SqlMetaData("decVariableHours", SqlDbType.Money),
                                            new SqlMetaData("decVariableRate", SqlDbType.Money),
                                            new SqlMetaData("decSetupHours", SqlDbType.Money),
                                            new SqlMetaData("decSetupRate", SqlDbType.Money),
                                            new SqlMetaData("decBreakdownHours", SqlDbType.Money),
                                            new SqlMetaData("decBreakdownRate", SqlDbType.Money),
                                            new SqlMetaData("decManAmount", SqlDbType.Money),
                                            new SqlMetaData("decManVariableHours", SqlDbType.Money),
                                            new SqlMetaData("strBOMNumber", SqlDbType.NVarChar, 50)
                                           );

            foreach (ManJobCompMachEntity manJobCompMachEntity in ManJobCompMachEntityList)
            {
                fileRow.SetSqlString(0, manJobCompMachEntity.JBDocID);
                fileRow.SetSqlString(1, manJobCompMachEntity.WCCode);
                fileRow.SetSqlInt32(2, manJobCompMachEntity.LineNo);
                fileRow.SetSqlString(3, manJobCompMachEntity.MachCode);
                fileRow.SetSqlMoney(4, manJobCompMachEntity.VariableHours);
                fileRow.SetSqlMoney(5, manJobCompMachEntity.VariableRate);
                fileRow.SetSqlMoney(6, manJobCompMachEntity.SetupHours);
                fileRow.SetSqlMoney(7, manJobCompMachEntity.SetupRate);
                fileRow.SetSqlMoney(8, manJobCompMachEntity.BreakdownHours);
                fileRow.SetSqlMoney(9, manJobCompMachEntity.BreakdownRate);
                fileRow.SetSqlMoney(10, manJobCompMachEntity.ManAmount);
                fileRow.SetSqlMoney(11, manJobCompMachEntity.ManVariableHours);
                fileRow.SetSqlString(12, manJobCompMachEntity.BOMNumber);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds WIP machinery rows. It mirrors the WIP labour builder column for column, with
        /// MachCode in place of LabCode.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForWIPCompMach(
            IEnumerable<ManWIPCompMachEntity> ManWIPCompMachEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                             new SqlMetaData("strWIPDocID", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("intLineNo", SqlDbType.Int),
                                             new SqlMetaData("strMachCode", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("decVariableHours", SqlDbType.Money),
                                             new SqlMetaData("decVariableRate", SqlDbType.Money),
                                             new SqlMetaData("decSetupHours", SqlDbType.Money),
                                             new SqlMetaData("decSetupRate", SqlDbType.Money),
                                             new SqlMetaData("decBreakdownHours", SqlDbType.Money),
                                             new SqlMetaData("decBreakdownRate", SqlDbType.Money),
                                             new SqlMetaData("decAmount", SqlDbType.Money),
                                             new SqlMetaData("decPostedVariableHours", SqlDbType.Money),
                                             new SqlMetaData("decPostedSetupHours", SqlDbType.Money),
                                             new SqlMetaData("decPostedBreakdownHours", SqlDbType.Money),
                                             new SqlMetaData("decPostedAmount", SqlDbType.Money),
                                             new SqlMetaData("decPostVariableHours", SqlDbType.Money),
                                             new SqlMetaData("decPostSetupHours", SqlDbType.Money),
                                             new SqlMetaData("decPostBreakdownHours", SqlDbType.Money),
                                             new SqlMetaData("decPostAmount", SqlDbType.Money),
                                             new SqlMetaData("lngID", SqlDbType.Int),
                                             new SqlMetaData("strBOMNumber", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("intType", SqlDbType.Int),
                                             new SqlMetaData("decReturnVariableHours", SqlDbType.Money),
                                             new SqlMetaData("decReturnSetupHours", SqlDbType.Money),
                                             new SqlMetaData("decReturnBreakdownHours", SqlDbType.Money)
                                              );

            foreach (ManWIPCompMachEntity manWIPCompMachEntity in ManWIPCompMachEntityList)
            {
                fileRow.SetSqlString(0, manWIPCompMachEntity.WIPDocID);
                fileRow.SetSqlInt32(1, manWIPCompMachEntity.LineNo);
                fileRow.SetSqlString(2, manWIPCompMachEntity.MachCode);
                fileRow.SetSqlMoney(3, manWIPCompMachEntity.VariableHours);
                fileRow.SetSqlMoney(4, manWIPCompMachEntity.VariableRate);
                fileRow.SetSqlMoney(5, manWIPCompMachEntity.SetupHours);
                fileRow.SetSqlMoney(6, manWIPCompMachEntity.SetupRate);
                fileRow.SetSqlMoney(7, manWIPCompMachEntity.BreakdownHours);
                fileRow.SetSqlMoney(8, manWIPCompMachEntity.BreakdownRate);
                fileRow.SetSqlMoney(9, manWIPCompMachEntity.Amount);
                fileRow.SetSqlMoney(10, manWIPCompMachEntity.PostedVariableHours);
                fileRow.SetSqlMoney(11, manWIPCompMachEntity.PostedSetupHours);
                fileRow.SetSqlMoney(12, manWIPCompMachEntity.PostedBreakdownHours);
                fileRow.SetSqlMoney(13, manWIPCompMachEntity.PostedAmount);
                fileRow.SetSqlMoney(14, manWIPCompMachEntity.PostVariableHours);
                fileRow.SetSqlMoney(15, manWIPCompMachEntity.PostSetupHours);
                fileRow.SetSqlMoney(16, manWIPCompMachEntity.PostBreakdownHours);
                fileRow.SetSqlMoney(17, manWIPCompMachEntity.PostAmount);
                // lngID is written as 0 for every row, as in the labour builder.
                fileRow.SetSqlInt32(18, 0);
                fileRow.SetSqlString(19, manWIPCompMachEntity.BOMNumber);
                fileRow.SetSqlInt32(20, manWIPCompMachEntity.Type);
                fileRow.SetSqlMoney(21, manWIPCompMachEntity.ReturnVariableHours);
                fileRow.SetSqlMoney(22, manWIPCompMachEntity.ReturnSetupHours);
                fileRow.SetSqlMoney(23, manWIPCompMachEntity.ReturnBreakdownHours);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds job-level overhead rows for ManJobCompOverheadTableType. GLNumber goes in as a
        /// string of up to 30 characters.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForJobCompOverhead(
            IEnumerable<ManJobCompOverheadEntity> ManJobCompOverheadEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("strJBDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strWCCode", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("intLineNo", SqlDbType.Int),
                                            new SqlMetaData("intGLNumber", SqlDbType.NVarChar, 30),
                                            new SqlMetaData("intDept", SqlDbType.Int),
                                            new SqlMetaData("uidCenterID", SqlDbType.UniqueIdentifier),
                                            new SqlMetaData("decAmount", SqlDbType.Money),
                                            new SqlMetaData("decManAmount", SqlDbType.Money),
                                            new SqlMetaData("strBOMNumber", SqlDbType.NVarChar, 50)
                                           );

            foreach (ManJobCompOverheadEntity manJobCompOverheadEntity in ManJobCompOverheadEntityList)
            {
                fileRow.SetSqlString(0, manJobCompOverheadEntity.JBDocID);
                fileRow.SetSqlString(1, manJobCompOverheadEntity.WCCode);
                fileRow.SetSqlInt32(2, manJobCompOverheadEntity.LineNo);
                fileRow.SetSqlString(3, manJobCompOverheadEntity.GLNumber);
                // Dept and CenterID are nullable. A missing value is sent as SqlInt32.Null or
                // SqlGuid.Null, so the column gets NULL rather than 0 or an empty Guid.
                fileRow.SetSqlInt32(4, manJobCompOverheadEntity.Dept == null ? SqlInt32.Null : manJobCompOverheadEntity.Dept.Value);
                fileRow.SetSqlGuid(5, manJobCompOverheadEntity.CenterID == null ? SqlGuid.Null : manJobCompOverheadEntity.CenterID.Value);
                fileRow.SetSqlMoney(6, manJobCompOverheadEntity.Amount);
                fileRow.SetSqlMoney(7, manJobCompOverheadEntity.ManAmount);
                fileRow.SetSqlString(8, manJobCompOverheadEntity.BOMNumber);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds WIP overhead rows. After intType it adds IssueAmount and ReturnAmount. lngID is
        /// fixed at 0, and Dept and CenterID map to NULL when missing.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForWIPCompOverhead(
            IEnumerable<ManWIPCompOverheadEntity> ManWIPCompOverheadEntityList)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                             new SqlMetaData("strWIPDocID", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("intLineNo", SqlDbType.Int),
                                             new SqlMetaData("intGLNumber", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("intDept", SqlDbType.Int),
                                             new SqlMetaData("uidCenterID", SqlDbType.UniqueIdentifier),
                                             new SqlMetaData("decAmount", SqlDbType.Money),
                                             new SqlMetaData("decPostedAmount", SqlDbType.Money),
                                             new SqlMetaData("decPostAmount", SqlDbType.Money),
                                             new SqlMetaData("lngID", SqlDbType.Int),
                                             new SqlMetaData("strBOMNumber", SqlDbType.NVarChar, 50),
                                             new SqlMetaData("intType", SqlDbType.Int),
                                             new SqlMetaData("decIssueAmount", SqlDbType.Money),
                                             new SqlMetaData("decReturnAmount", SqlDbType.Money)
                                              );

            foreach (ManWIPCompOverheadEntity manWIPCompOverheadEntity in ManWIPCompOverheadEntityList)
            {
                fileRow.SetSqlString(0, manWIPCompOverheadEntity.WIPDocID);
                fileRow.SetSqlInt32(1, manWIPCompOverheadEntity.LineNo);
                fileRow.SetSqlString(2, manWIPCompOverheadEntity.GLNumber);
                fileRow.SetSqlInt32(3, manWIPCompOverheadEntity.Dept == null ? SqlInt32.Null : manWIPCompOverheadEntity.Dept.Value);
                fileRow.SetSqlGuid(4, manWIPCompOverheadEntity.CenterID == null ? SqlGuid.Null : manWIPCompOverheadEntity.CenterID.Value);
                fileRow.SetSqlMoney(5, manWIPCompOverheadEntity.Amount);
                fileRow.SetSqlMoney(6, manWIPCompOverheadEntity.PostedAmount);
                fileRow.SetSqlMoney(7, manWIPCompOverheadEntity.PostAmount);
                fileRow.SetSqlInt32(8, 0);
                fileRow.SetSqlString(9, manWIPCompOverheadEntity.BOMNumber);
                fileRow.SetSqlInt32(10, manWIPCompOverheadEntity.Type);
                fileRow.SetSqlMoney(11, manWIPCompOverheadEntity.IssueAmount);
                fileRow.SetSqlMoney(12, manWIPCompOverheadEntity.ReturnAmount);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds serial out-sequence rows. Every row repeats the document number, job, work
        /// centre, today's date and user. intType takes each entry's SerialLotType, and lngID is
        /// written as 0.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialOutSeq(
            IEnumerable<SerialNumberAdjustEntity> serialNumberAdjustEntityList, IssueWIPData objIssueWIPData)
        {
            // Create a record object to represent the row
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("strWIPDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strJBDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strWCCode", SqlDbType.NVarChar, 20),
                                            new SqlMetaData("dteSystemDate", SqlDbType.DateTime),
                                            new SqlMetaData("strUserName", SqlDbType.NVarChar, 20),
                                            new SqlMetaData("intType", SqlDbType.Int),
                                            new SqlMetaData("intLineNo", SqlDbType.Int),
                                            new SqlMetaData("strPartNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("strLocName", SqlDbType.NVarChar, 10),
                                            new SqlMetaData("strSerialNumber", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("decQty", SqlDbType.Money),
                                            new SqlMetaData("bitExpiryDate", SqlDbType.Bit),
                                            new SqlMetaData("dteExpiryDate", SqlDbType.DateTime),
                                            new SqlMetaData("lngID", SqlDbType.Int)
                                           );

            foreach (SerialNumberAdjustEntity serialNumberAdjustEntity in serialNumberAdjustEntityList)
            {
                fileRow.SetSqlString(0, objIssueWIPData.DocumentNumber);
                fileRow.SetSqlString(1, objIssueWIPData.JobNumber);
                fileRow.SetSqlString(2, objIssueWIPData.SelectedWorkCentre);
                fileRow.SetSqlDateTime(3, DateTime.Today);
                fileRow.SetSqlString(4, objIssueWIPData.UserName);
                fileRow.SetSqlInt32(5, serialNumberAdjustEntity.SerialLotType);
                fileRow.SetSqlInt32(6, serialNumberAdjustEntity.LineNumber);
                fileRow.SetSqlString(7, serialNumberAdjustEntity.PartNumber);
                fileRow.SetSqlString(8, serialNumberAdjustEntity.Location);
                fileRow.SetSqlString(9, serialNumberAdjustEntity.SerialNumber);
                fileRow.SetSqlMoney(10, serialNumberAdjustEntity.Quantity);
                fileRow.SetSqlBoolean(11, serialNumberAdjustEntity.IsExpiryDateExists);
                // A null ExpiryDate becomes SqlDateTime.Null, so the column is NULL.
                fileRow.SetSqlDateTime(12, serialNumberAdjustEntity.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(serialNumberAdjustEntity.ExpiryDate)); //dteExpiryDate
                fileRow.SetSqlInt32(13, 0);
                // Send the row back to the calling method
                yield return fileRow;
            }
        }
        #endregion

        /// <summary>
        /// Returns a new, empty InvEntry built with the same type, date, flag and stock type as the
        /// journal in DocumentProcess. Nothing is added to it or committed here.
        /// </summary>
        private Palladium.BusinessService.HelperService.InvEntry CommmitInvEntries(IssueWIPData objIssueWIPData)
        {
            return new Palladium.BusinessService.HelperService.InvEntry(Common.Enums.InvEntryTypeEnum.intetInventory,
                    objIssueWIPData.DocumentDate, false, Entities.eTIMSStockType.Manufactured);
        }
    }
}
