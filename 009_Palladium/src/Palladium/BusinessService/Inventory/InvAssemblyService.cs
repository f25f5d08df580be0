/*
 * Records inventory assemblies, in which components leave stock and finished assemblies enter it.
 * It also makes the matching bin, serial and lot, general-ledger and price-list updates, and
 * provides the lookups the assembly screens read. Most methods use the shared _dBContext the same
 * way: set ProcedureName, reset the parameters with CreateParameters, add named parameters,
 * execute, and often call Save. Because the context holds the pending procedure name and parameter
 * list between those steps, calls must run one after another, never interleaved. RecordAssembly
 * posts the inventory and GL journals and writes the document header. InsertDetailRecord and
 * InsertDetailRecordForAssemblyItems then write detail lines, reprice price lists and link
 * production schedules, numbering lines through the helper's AsmDocDTLineCounter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Palladium.Entities.Inventory;
using System.Transactions;
using Palladium.Model;
using System.Data.SqlClient;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Common.Helpers;
using Palladium.BusinessService.HelperService;
using Palladium.Entities.CommonEntity;
using Palladium.Common.Enums;
using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.Manufacturing;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// All stored-procedure work runs through the _dBContext that this class uses but does not
    /// declare here. A method that calls another method of this class mid-way, as
    /// InsertDetailRecord does with GetInventorySerialExtList or SaveSerialNumberTracking,
    /// overwrites ProcedureName and the parameter list. That is only harmless because each caller
    /// has already executed its own procedure before making the nested call.
    /// </summary>
    public class InvAssemblyService : BaseService
    {
        /// <summary>
        /// Built once per service instance with an empty string and false. In this class it is used
        /// only by InsertDetailRecord, to save the bin rows that belong to each detail line.
        /// </summary>
        CommonService _commonService = new CommonService("", false);

        /// <summary>
        /// Passes false to the BaseService constructor. Whatever that flag controls is set in
        /// BaseService, not in this class.
        /// </summary>
        public InvAssemblyService() : base(false)
        {
        }

        /// <summary>
        /// Proposes the next numeric document id as the highest stored intAsmDocID plus one, so a
        /// stored maximum of 41 gives 42. Any exception from the query falls back to 1, which
        /// covers the case where Max has no rows to work on. The value is only a proposal:
        /// RecordAssembly handles the case where a number is already taken when the header is
        /// inserted.
        /// </summary>
        public long GetMaxAsmDocID()
        {
            try
            {
                return _dBContext.Repository<tblInvAsmDoc>().Table().Max(a => a.intAsmDocID) + 1;
            }
            catch (Exception)
            {
                return 1;
            }

        }

        /// <summary>
        /// Runs the procedure testOnlyProc in one of two modes. When testtype is 1 it runs the
        /// procedure repeatedly inside a TransactionScope and throws part-way through. Any other
        /// value runs it once with an empty parameter list and no scope.
        /// </summary>
        public void testOnlyProc(int testtype)
        {
            int i;

            try
            {
                if (testtype == 1) //save inside transaction
                {

                    // The scope is left through the exception thrown below, so Complete is never
                    // reached. The scope is therefore disposed uncompleted, and any work enlisted
                    // in it is rolled back instead of committed.
                    using (var transactionScope = new TransactionScope())
                    {
                        // The check comes after each execution, so the procedure runs for i = 0
                        // through 600, which is 601 times, before the exception is raised.
                        for (i = 0; i < 1000; i++)
                        {
                            _dBContext.ProcedureName = "testOnlyProc";
                            // This path calls the procedure without CreateParameters. The executor
                            // receives whatever command the context builds from the procedure name
                            // alone.
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand());
                            if (i == 600)
                            {
                                throw new Exception("throwing exception at 600 from service");
                            }
                        }
                        // Reachable only if the loop finishes, and it cannot finish because of the
                        // throw at 600.
                        transactionScope.Complete();
                    }
                }
                else
                {
                    // Single call with a freshly reset, empty parameter list, outside any
                    // transaction scope created here.
                    _dBContext.ProcedureName = "testOnlyProc";
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Reads company-option rows through a procedure that takes no parameters. The sequence is
        /// returned as the executor produced it, so enumeration may be deferred to the caller.
        /// </summary>
        public IEnumerable<CoOptEntity> GetARDefDeptFromCompanyOption()
        {
            try
            {
                _dBContext.ProcedureName = "GetARDefDeptFromCompanyOption";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<CoOptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks the database for a neighbouring assembly document id relative to docNumber, with
        /// isPrev choosing the direction. Only the first string of the result is kept.
        /// </summary>
        public string GetMinMaxASMDocID(string docNumber, bool isPrev)
        {
            try
            {
                _dBContext.ProcedureName = "GetMinMaxASMDocID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsPrev", isPrev);
                // FirstOrDefault yields null when the procedure returns no row, for example when
                // no document lies in the requested direction. Callers must handle a null id.
                string result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Save is called even though this path only reads. It flushes whatever else the
                // shared context has pending.
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads only the system date and user name of the assembly document whose strAsmDocID
        /// equals docNumber. It projects them into an OrderDocEntity and returns null when no
        /// document matches.
        /// </summary>
        public OrderDocEntity GetUserDataForAssembly(string docNumber)
        {
            try
            {

                return _dBContext.Repository<tblInvAsmDoc>().Table()
                .Where(i => i.strAsmDocID == docNumber).Select(Doc => new OrderDocEntity
                {
                    SystemDate = Doc.dteSystemDate,
                    UserName = Doc.strUserName
                }).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the serial-type rows that the GetSerialTypes procedure reports for one part
        /// number, mapped to InvAssemblyEntity.
        /// </summary>
        public IEnumerable<InvAssemblyEntity> GetSerialTypes(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSerialTypes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the on-hand quantity of a part at one location. The location is sent under the
        /// parameter name DefaultLocation.
        /// </summary>
        public decimal GetOnHandQtyFromInvExt(string partNumber, string location)
        {
            try
            {
                 _dBContext.ProcedureName = "GetOnHandQtyFromInvExt";
                 _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("DefaultLocation", location);
                // FirstOrDefault on a decimal sequence gives 0 when the procedure returns no row.
                // A missing stock record therefore reads the same as zero on hand.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same shape as GetOnHandQtyFromInvExt, but calls the available-quantity procedure. It
        /// likewise returns 0 when no row comes back.
        /// </summary>
        public decimal GetAvailQtyFromInvExt(string partNumber, string location)
        {
            try
            {
                 _dBContext.ProcedureName = "GetAvailQtyFromInvExt";
                 _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("DefaultLocation", location);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists the rows that GetAssemblyTopList reports for a part number, used to fill the
        /// assembly selection.
        /// </summary>
        public IEnumerable<InvAssemblyEntity> GetAssemblyTopList(string partNumber)
        {
            try
            {
                 _dBContext.ProcedureName = "GetAssemblyTopList";
                 _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads every result set of FillDataInvAssembly for one document into a DataSet. The
        /// executor here takes the procedure name and the parameter list itself rather than a
        /// command text and an array.
        /// </summary>
        public DataSet FillDataInvAssembly(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "FillDataInvAssembly";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same call pattern as FillDataInvAssembly, for the stock-list procedure of the same
        /// document.
        /// </summary>
        public DataSet FillDataStockList(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "FillDataStockList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts detail rows for a document. It returns 0 both when the count is zero and when the
        /// procedure returns no row.
        /// </summary>
        public long GetCountOfInvAsmDocDT(string docNumber)
        {
            try
            {
                 _dBContext.ProcedureName = "GetCountOfInvAsmDocDT";
                 _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the assembly lines linked to a production or work-order number.
        /// </summary>
        public IEnumerable<InvAssemblyEntity> GetAssemblyListForWorkOrder(string prodNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetAssemblyListForWorkOrder";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProdNumber", prodNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads production job rows for a document. The parameter name SQstrDocNumber is passed to
        /// the procedure unchanged.
        /// </summary>
        public IEnumerable<InvAssemblyEntity> LoadProdJOB(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "LoadProdJOB";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the component rows for an assembled part when it is built from a work order.
        /// </summary>
        public IEnumerable<InvAssemblyEntity> GetAssemblyComponentListForWorkOrder(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetAssemblyComponentListForWorkOrder";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns production schedule details for the assembly jobs under one production number.
        /// </summary>
        public IEnumerable<InvAssemblyEntity> GetProductionScheduleDetailsForAssemblyJobs(string prodNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetProductionScheduleDetailsForAssemblyJobs";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProdNumber", prodNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns an integer count for a location and bin, filtered by user name. When
        /// userCountOnUserID is set, the procedure is told to count by user id. A missing row reads
        /// as 0.
        /// </summary>
        public int GetInvLocBinUserCount(string location, string binCode, string userName, bool userCountOnUserID)
        {
            try
            {

                _dBContext.ProcedureName = "GetInvLocBinUserCount";
                 _dBContext.CreateParameters();
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("BinCode", binCode);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("UserCountOnUserID", userCountOnUserID);
                int result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Save runs after the read, as in GetMinMaxASMDocID, so any other pending context
                // changes are flushed here too.
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the stock items in one location bin for the given part. The part number goes to
        /// the procedure under the parameter name Number.
        /// </summary>
        public IEnumerable<InvEntity> GetInvExtBinItems(string location, string binCode, string invAssemblyPartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvExtBinItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("BinCode", binCode);
                _dBContext.AddParameters("Number", invAssemblyPartNumber);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the inventory rows for a part number as InvEntity values.
        /// </summary>
        public IEnumerable<InvEntity> GetInvDetailsByPartNumber(string number)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDetailsByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", number);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts one assembly. Consumed components go out and built assemblies come in through an
        /// inventory journal, production jobs are updated, and the inventory journal is committed.
        /// A balanced GL journal is then built from the committed entries, the inventory-to-GL link
        /// is recorded, and finally the InvAsmDoc header row is inserted. The helper comes back
        /// with JournalID set, or with IsRollBack and a new document number if the header id was
        /// already taken.
        /// </summary>
        public AssemblyHelperEntity RecordAssembly(AssemblyHelperEntity assemblyHelper)
        {
            try
            {

                // One inventory journal of the assembly entry type, dated at the build date. Both
                // loops below add to this handle, so component and assembled lines share a single
                // journal and one InvTrackingID.
                InvEntry InvEntryJournalHandle = new Palladium.BusinessService.HelperService.InvEntry(Palladium.Common.Enums.InvEntryTypeEnum.ieAssembly, assemblyHelper.BuildDate, false, Palladium.Entities.eTIMSStockType.Asset_Codes);
                int ItemCount = 0;
                for (int i = 0; i < assemblyHelper.HelperComponentList.Count; i++)
                {
                    // Lines with zero or negative UsedQty are left out completely, and so are
                    // their bin rows, so they consume no journal line number.
                    if (assemblyHelper.HelperComponentList[i].UsedQty > 0)
                    {
                        ItemCount++;
                        // Components leave stock, so quantity and amount are both negated. A
                        // component using 4 units worth 120 is added as -4 and -120.
                        InvEntryJournalHandle.Add(assemblyHelper.HelperComponentList[i].PartNumber, assemblyHelper.HelperComponentList[i].LocName, assemblyHelper.HelperComponentList[i].UsedQty * -1, ItemCount, true, assemblyHelper.HelperComponentList[i].Amount * -1);
                        // Bin rows are matched to the component by RowId, so one component line
                        // can draw from several bins.
                        var tblInvExtBin = assemblyHelper.InvBinExtComponentRowIdList.Where(x => x.RowId == assemblyHelper.HelperComponentList[i].RowId).ToList();
                        if (tblInvExtBin != null) foreach (var newrow in tblInvExtBin)
                        {
                            if (newrow.IssueQty > 0)
                            {
                                // Each bin issue is also negated and tagged with the component's
                                // line number. Bins with no positive IssueQty are skipped, and
                                // BinId is converted to a long.
                                InvEntryJournalHandle.AddBinEntries(newrow.PartNumber, newrow.LocName, newrow.IssueQty * -1, ItemCount, Convert.ToInt64(newrow.BinId));
                            }
                        }
                    }
                }

                // Assembled items enter stock. Quantities and amounts are added with positive
                // signs, continuing the same ItemCount sequence.
                for (int i = 0; i < assemblyHelper.HelperAssemblyList.Count; i++)
                {
                    if (assemblyHelper.HelperAssemblyList[i].UsedQty > 0)
                    {
                        ItemCount++;
                        InvEntryJournalHandle.Add(assemblyHelper.HelperAssemblyList[i].PartNumber, assemblyHelper.HelperAssemblyList[i].LocName, assemblyHelper.HelperAssemblyList[i].UsedQty, ItemCount, true, assemblyHelper.HelperAssemblyList[i].Amount);
                        var tblInvExtBin = assemblyHelper.InvBinExtAssembledRowIdList.Where(x => x.RowId == assemblyHelper.HelperAssemblyList[i].RowId).ToList();
                        if (tblInvExtBin != null) foreach (var newrow in tblInvExtBin)
                        {
                            if (newrow.IssueQty > 0)
                            {
                                // The bin receipt uses the positive IssueQty under the assembly's
                                // line number.
                                InvEntryJournalHandle.AddBinEntries(newrow.PartNumber, newrow.LocName, newrow.IssueQty, ItemCount, Convert.ToInt64(newrow.BinId));
                            }
                        }
                    }
                }

                InvManufacturedService _invManufacturedService = new InvManufacturedService();
                // An empty ProdNumber means the assembly is not tied to production, and the whole
                // block of job updates is skipped.
                if (assemblyHelper.ProdNumber.ToString().Length > 0)
                {
                    // For a work order, each assembled line carries its own ProdNumber. Each job
                    // is marked complete with that line's UsedQty, and afterwards the work order
                    // named by the helper's ProdNumber is updated once.
                    if (assemblyHelper.IsWorkOrder == true)
                    {
                        // Unlike the journal loops above, this loop does not skip lines whose
                        // UsedQty is zero. Every assembled line triggers a job update and a
                        // manufactured-quantity sync.
                        for (int i = 0; i <= (assemblyHelper.HelperAssemblyList.Count - 1); i++)
                        {
                            _dBContext.ProcedureName = "UpdateProductionJobForAssembly";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("CompletedDate", DateTime.Now);
                            _dBContext.AddParameters("ManQty", Convert.ToDecimal(assemblyHelper.HelperAssemblyList.ElementAt(i).UsedQty));
                            _dBContext.AddParameters("ProdNumber", assemblyHelper.HelperAssemblyList.ElementAt(i).ProdNumber.ToString());
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                            // Resyncs manufactured quantities for the job just updated, with the
                            // production schedule as the allocation source. It runs after Save, so
                            // the update above has already been flushed.
                            _invManufacturedService.SyncManufactured(assemblyHelper.HelperAssemblyList.ElementAt(i).ProdNumber, (int)Common.Enums.AllocationSourceEnum.ProductionSchedule, false);
                        }
                        _dBContext.ProcedureName = "UpdateWorkForAssembly";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", assemblyHelper.ProdNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else
                    {
                        // For a single production job, the helper-level ManQty is used instead of
                        // per-line quantities, and the helper's ProdNumber names the job.
                        _dBContext.ProcedureName = "UpdateProductionJobForAssembly";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CompletedDate", DateTime.Now);
                        _dBContext.AddParameters("ManQty", Convert.ToDecimal(assemblyHelper.ManQty));
                        _dBContext.AddParameters("ProdNumber", assemblyHelper.ProdNumber.ToString());
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        _invManufacturedService.SyncManufactured(assemblyHelper.ProdNumber, (int)Common.Enums.AllocationSourceEnum.ProductionSchedule, false);
                    }
                }



                // Committed before the GL journal is built. The code below reads InvTrackingID and
                // each entry's accounts and amounts from this handle.
                InvEntryJournalHandle.CommitJournal(false, false, true);

                int DeptNumber = 0;

                // Department 0 is used when no department is selected, the selection text is
                // blank, or departments are switched off in system settings.
                if (assemblyHelper.DepartmentIndex == 0 || string.IsNullOrWhiteSpace(assemblyHelper.SelectedDepartment) || !SystemVariables.PL_DepartmentsEnabled)
                {
                    //   No Department

                    DeptNumber = 0;
                }
                else
                {
                    // The department number is read from the first four characters of the
                    // selection, so "0012 Assembly" gives 12. A selection shorter than four
                    // characters makes Substring throw, and a non-numeric prefix makes
                    // Convert.ToInt32 throw.
                    DeptNumber = Convert.ToInt32(assemblyHelper.SelectedDepartment.Substring(0, 4));

                    //   Department

                }

                // GL journal in home currency at an exchange rate of 1, dated at the build date
                // and recorded under the current user.
                GLEntry GLEntryJournalOutput = new GLEntry(assemblyHelper.BuildDate, SystemVariables.PL_HomeCurrencyCode, 1, false, assemblyHelper.CurrentUser);
                GLEntryJournalOutput.CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices;
                GLEntryJournalOutput.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                GLEntryJournalOutput.BankReconType = GLEntry.BankReconTransModuleTypes.Inventory;
                // Ties the GL journal to the inventory journal through the tracking id, stored as
                // a string.
                GLEntryJournalOutput.CustVendGenInvID = InvEntryJournalHandle.InvTrackingID.ToString();
                GLEntryJournalOutput.EntryType = Palladium.BusinessService.HelperService.GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                GLEntryJournalOutput.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                GLEntryJournalOutput.Comment = assemblyHelper.CommentText;
                // The document number is the journal source here, and it is also the reference on
                // every inventory-derived line below.
                GLEntryJournalOutput.Source = assemblyHelper.DocNumber;

                // Each inventory entry produces GL lines for revenue, expense and variance, each
                // carrying its own credit flag. An asset line is added only when stock is
                // integrated with the ledger. Three entries therefore give nine or twelve lines.
                for (int i = 0; i <= (InvEntryJournalHandle.EntriesCount - 1); ++i)
                {
                    GLEntryJournalOutput.AddEntry(InvEntryJournalHandle.Entries(i).RevenueAccount,
                                                InvEntryJournalHandle.Entries(i).AmountRevenue,
                                                InvEntryJournalHandle.Entries(i).AmountRevenueIsCredit,
                                                assemblyHelper.DocNumber,
                                                DeptNumber,
                                                0, "", false, "", 0, false, false, false, "");

                    GLEntryJournalOutput.AddEntry(InvEntryJournalHandle.Entries(i).ExpenseAccount,
                                                    InvEntryJournalHandle.Entries(i).AmountExp,
                                                    InvEntryJournalHandle.Entries(i).AmountExpIsCredit,
                                                    assemblyHelper.DocNumber,
                                                    DeptNumber,
                                                    0, "", false, "", 0, false, false, false, "");

                    GLEntryJournalOutput.AddEntry(InvEntryJournalHandle.Entries(i).VarianceAccount,
                                                InvEntryJournalHandle.Entries(i).AmountVariance,
                                                InvEntryJournalHandle.Entries(i).AmountVarianceIsCredit,
                                                assemblyHelper.DocNumber,
                                                DeptNumber,
                                                0, "", false, "", 0, false, false, false, "");

                    // With non-integrated stock, the asset side is not posted to the ledger, and
                    // only the other three lines are written for each entry.
                    if (!SystemVariables.PL_NonIntegratedStock)
                    {
                        GLEntryJournalOutput.AddEntry(InvEntryJournalHandle.Entries(i).AssetAccount,
                                        InvEntryJournalHandle.Entries(i).AmountAsset,
                                        InvEntryJournalHandle.Entries(i).AmountAssetIsCredit,
                                        assemblyHelper.DocNumber,
                                        DeptNumber,
                                        0, "", false, "", 0, false, false, false, "");
                    }

                }
                // Additional cost is posted to the chosen account as a credit whether it is
                // positive or negative. A value of -25 is negated and posted as a 25 credit, and
                // zero adds no line. These lines use the comment text as their reference instead
                // of the document number.
                if (assemblyHelper.AddCostValue > 0)
                    GLEntryJournalOutput.AddEntry(assemblyHelper.AccountNumber, assemblyHelper.AddCostValue, true, assemblyHelper.CommentText, DeptNumber,
                                                0, "", false, "", 0, false, false, false, "");
                else if (assemblyHelper.AddCostValue < 0)
                    GLEntryJournalOutput.AddEntry(assemblyHelper.AccountNumber, assemblyHelper.AddCostValue * -1, true, assemblyHelper.CommentText, DeptNumber,
                                                0, "", false, "", 0, false, false, false, "");

                // Loads the linked ledger accounts for the financial year that begins on the
                // system's current-year start date.
                LinkedAccountForSetUpGLService set = new LinkedAccountForSetUpGLService(NorreLio.Obberen.Common.Settings.mSysVariables.dteCurrentYearBegan);

                // Current earnings fills both the transaction and the current-year slots. Delivery
                // advice and retained earnings come from the same linked-account lookup.
                Palladium.Entities.GLEntryHelperEntity helperEntity = new Palladium.Entities.GLEntryHelperEntity
                {
                    LinkedAcctTrans_CurrentEarnings = set.CurrentEarnings,
                    LinkedAcctTrans_DeliveryAdvice = set.DeliveryAdvice,
                    LinkedAcctCY_CurrentEarnings = set.CurrentEarnings,
                    LinkedAcctCY_RetainedEarnings = set.RetainedEarnings
                };

                // The currency-exchange account is copied only when the lookup found one.
                // Otherwise the helper entity keeps its own default.
                if (set.CurrencyExchange != null)
                    helperEntity.LinkedAcctTrans_CurrencyExchange = set.CurrencyExchange;


                // Posts the GL journal. The journal number is read only after this call, from
                // RETURNTransJournalNumber.
                GLEntryJournalOutput.uCommit(helperEntity, false);

                // The GL journal number is stored on the helper, and the call that follows passes
                // it on to record the inventory-to-GL link under the BOM and assembly module type.
                assemblyHelper.JournalID = GLEntryJournalOutput.RETURNTransJournalNumber;

                //'-- Record the InvTransJournalLink
                InvEntryJournalHandle.uCommitInvTrans(assemblyHelper.JournalID, Palladium.Common.Enums.InvTrackingModuleTypesEnum.BOMAndAssembly, assemblyHelper.DocNumber,
                    assemblyHelper.CommentText, assemblyHelper.CurrentUser);

                //'=============================
                //' INVASMDOC
                //'=============================

               
                try
                {
                    // Inserts the document header with both the formatted DocNumber and the
                    // numeric NextDocNumber, together with the journal and tracking ids produced
                    // above and the cost totals.
                    _dBContext.ProcedureName = "InsertInvAsmDoc";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("AsmDocID", assemblyHelper.DocNumber);
                    _dBContext.AddParameters("intAsmDocID", assemblyHelper.NextDocNumber);
                    _dBContext.AddParameters("JourID", assemblyHelper.JournalID);
                    _dBContext.AddParameters("InvTrackID", InvEntryJournalHandle.InvTrackingID);
                    // SystemDate is the day of posting, while JournalDate is the user's build
                    // date. The two can differ.
                    _dBContext.AddParameters("SystemDate", DateTime.Today);
                    _dBContext.AddParameters("JournalDate", assemblyHelper.BuildDate);
                    _dBContext.AddParameters("UserName", assemblyHelper.CurrentUser);
                    _dBContext.AddParameters("Comment", assemblyHelper.CommentText);
                    _dBContext.AddParameters("Account", assemblyHelper.AccountNumber);
                    _dBContext.AddParameters("AddCost", assemblyHelper.AddCostValue);
                    _dBContext.AddParameters("TotalCostCom", assemblyHelper.ComponentCosts);
                    _dBContext.AddParameters("TotalCostFin", assemblyHelper.AssemblyCost);
                    // Dept is stored as NULL when no department is selected or departments are
                    // off. The check differs from the one above: with departments on, a non-zero
                    // index and blank selection text, DeptNumber is 0 and 0 is stored here.
                    if (assemblyHelper.DepartmentIndex == 0 || !SystemVariables.PL_DepartmentsEnabled)
                    {
                        _dBContext.AddParameters("Dept", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("Dept", DeptNumber);
                    }
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                catch (SqlException ex)
                {
                    // SQL Server error 2627 is a primary-key or unique-constraint violation,
                    // meaning the document id is already in use. The inventory and GL journals
                    // were committed earlier in this method. Here only the flag and the numbers
                    // change, and what IsRollBack leads to is up to the caller.
                    if (ex.Number == 2627)
                    {
                        assemblyHelper.IsRollBack = true;
                        // The next id is computed from NextDocNumber plus one. With NextDocNumber
                        // 42, DocNumber becomes "IAS-000000043" and NextDocNumber becomes 43, so
                        // both stay in step for another attempt.
                        assemblyHelper.DocNumber = GetNextDocNumber(assemblyHelper.NextDocNumber, 1);
                        assemblyHelper.NextDocNumber = assemblyHelper.NextDocNumber + 1;
                        return assemblyHelper;
                    }
                    else
                    {
                        // Any other SQL error is rethrown to the caller.
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return assemblyHelper;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Formats a document number as "IAS-" followed by the number zero-padded to nine digits,
        /// after adding addIncrement.
        /// </summary>
        private string GetNextDocNumber(long nextDocNumber, long addIncrement = 0)
        {
            try
            {
                nextDocNumber = nextDocNumber + addIncrement;
                string strNumber = "";
                // Padding count is nine minus the digit count. For 42 plus 1 the result is 43,
                // which has two digits, so seven zeros are added to give "IAS-000000043". Numbers
                // of nine or more digits get no padding because the loop bound is then zero or
                // less.
                int charLoop = 9 - (nextDocNumber.ToString().Length);

                for (int s = 1; s <= charLoop; s++)
                {
                    strNumber = strNumber + "0";
                }

                return "IAS-" + strNumber + Convert.ToString(nextDocNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the detail rows for one side of the assembly, the components when IsComponentList
        /// is true and the assembled items otherwise. Each used line gets a detail row, a last-cost
        /// update, its bin rows, and any serial or lot rows with their tracking. Because the line
        /// counter lives on the helper, calling this for components and then for assemblies numbers
        /// all lines in one run.
        /// </summary>
        public string InsertDetailRecord(AssemblyHelperEntity assemblyHelper, bool IsComponentList)
        {
            try
            {
                List<InvAssemblyEntity> AssemblyOrComponentList;

                if (IsComponentList)
                {
                    // A separate list is built from the chosen side. The items themselves are
                    // shared with the helper's list.
                    AssemblyOrComponentList = assemblyHelper.HelperComponentList.ToList();
                }
                else
                {
                    AssemblyOrComponentList = assemblyHelper.HelperAssemblyList.ToList();
                }

                // Declared outside both loops. Once set, it keeps its value for later serial
                // entries and later lines in the same call until another expiry date replaces it.
                // The lot updates below pass this variable, not the entry's own ExpiryDate.
                DateTime? dteExpiryDate = null;

                foreach (var AssemblyOrComponentItem in AssemblyOrComponentList)
                {
                    // Unused lines are skipped and do not advance the line counter, which matches
                    // the numbering RecordAssembly used for the journal.
                    if (AssemblyOrComponentItem.UsedQty > 0)
                    {
                        assemblyHelper.AsmDocDTLineCounter++;
                        _dBContext.ProcedureName = "AddtblInvAsmDocDT";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("strAsmDocID", assemblyHelper.DocNumber);
                        _dBContext.AddParameters("intLineNo", assemblyHelper.AsmDocDTLineCounter);
                        _dBContext.AddParameters("bitComponents", IsComponentList);
                        _dBContext.AddParameters("strPartNumber", AssemblyOrComponentItem.PartNumber);
                        _dBContext.AddParameters("decQty", AssemblyOrComponentItem.UsedQty);
                        _dBContext.AddParameters("decUnitCost", AssemblyOrComponentItem.UnitCost);
                        _dBContext.AddParameters("decAmount", AssemblyOrComponentItem.Amount);
                        _dBContext.AddParameters("strLocName", AssemblyOrComponentItem.LocName);
                        // When no required quantity is recorded, the used quantity is saved as the
                        // requirement. Required 0 with used 3 stores 3.
                        if (AssemblyOrComponentItem.RequiredQty == 0)
                        {
                            _dBContext.AddParameters("decReqQty", AssemblyOrComponentItem.UsedQty);
                        }
                        else
                        {
                            _dBContext.AddParameters("decReqQty", AssemblyOrComponentItem.RequiredQty);
                        }
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        //'---------
                        //' Update tblInv Last Prod cost
                        //'---------
                        _dBContext.ProcedureName = "UpdateLastPPUnitIntblInv"; _dBContext.CreateParameters();
                        // Each used line's UnitCost is written as the part's last production cost.
                        // This happens for components as well as assembled items, because the same
                        // code serves both sides.
                        _dBContext.AddParameters("strPartNumber", AssemblyOrComponentItem.PartNumber);
                        _dBContext.AddParameters("decLastPPUnit", AssemblyOrComponentItem.UnitCost);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        //'---------
                        //'
                        //'recording in INVASMDOCDTBIN
                        //'
                        //'---------
                        List<InvExtBinEntity> InvBinExtList;

                        // Bin rows come from the list that matches the side being written.
                        InvBinExtList = IsComponentList ? assemblyHelper.InvBinExtComponentRowIdList : assemblyHelper.InvBinExtAssembledRowIdList;
                        if (InvBinExtList != null)
                        {
                            // Only the bins of the current line with a positive issue quantity are
                            // kept. Each becomes one bin row keyed by document number and the
                            // current line number.
                            InvBinExtList = InvBinExtList.Where(s => s.RowId == AssemblyOrComponentItem.RowId && s.IssueQty > 0).ToList();
                            List<InvDocDTBinEntity> InvBinExtDocDTList = new List<InvDocDTBinEntity>();
                            foreach (var item in InvBinExtList)
                            {
                                InvBinExtDocDTList.Add(new InvDocDTBinEntity
                                {
                                    DocId = assemblyHelper.DocNumber,
                                    LineNo = assemblyHelper.AsmDocDTLineCounter,
                                    BinId = item.BinId,
                                    Qty = item.IssueQty
                                });
                            }
                            // Called even when no bin matched, in which case an empty list is
                            // passed.
                            _commonService.SaveInvAsmDocDTBin(InvBinExtDocDTList);
                        }

                        //'---------
                        //' Serial Movement
                        //'---------

                        if (AssemblyOrComponentItem.InventorySerialNumber || AssemblyOrComponentItem.SerialLotFlag)
                        {
                            // Serial or lot details are written only when the line is flagged as
                            // serialised or lot-tracked and the user supplied entries for it.
                            if (AssemblyOrComponentItem.UserData != null)
                            {
                                // Copies the supplied entries so the loop works on a fixed
                                // snapshot.
                                List<SerialNumberEntity> lstSerialDetails = new List<SerialNumberEntity>(AssemblyOrComponentItem.UserData);

                                for (int itemCount = 0; itemCount < lstSerialDetails.Count; itemCount++)
                                {
                                    if (lstSerialDetails[itemCount].IsExpiryDateExists)
                                    {

                                        if (lstSerialDetails[itemCount].ExpiryDate != null)
                                        {
                                            // Drops the time of day by formatting the date at
                                            // midnight and parsing it back, so an afternoon
                                            // timestamp becomes 00:00:00 of the same day.
                                            dteExpiryDate = Convert.ToDateTime(lstSerialDetails[itemCount].ExpiryDate.Value.ToString("yyyy-MM-dd 00:00:00"));
                                        }
                                    }


                                    // Type 0 entries follow the serial path below and type 1
                                    // entries the lot path. The check guards against reusing a
                                    // serial that has moved on since it was recorded.
                                    if (lstSerialDetails[itemCount].SerialLotType == 0)
                                    {
                                        //Invt Serial Ext Status
                                        InvSerialExtEntity results = GetInventorySerialExtList(AssemblyOrComponentItem.PartNumber, lstSerialDetails[itemCount].SerialNumber);

                                        if (results != null)
                                        {
                                            // A serial already marked sold, or now held at a
                                            // different location than this line's LocName, stops
                                            // the whole call. Detail rows written earlier in the
                                            // call have already been saved by then.
                                            if (string.Compare((mEntEnums.PL_SerialNumberStatus.sold).ToString(), Convert.ToString(results.Status)) == 0 || string.Compare(AssemblyOrComponentItem.LocName, results.LocationName) != 0)
                                            {
                                                throw new InvalidUserOperationException("Can't Adjust Serial Items that Contain Subsequent Movement" + " - " + lstSerialDetails[itemCount].SerialNumber); ;
                                            }
                                        }

                                    }
                                    else if (assemblyHelper.IsReversal && lstSerialDetails[itemCount].SerialLotType == 1 && AssemblyOrComponentItem.OnHandQty < AssemblyOrComponentItem.UsedQty)
                                    {
                                        // During a reversal, a lot item whose on-hand quantity is
                                        // below the used quantity cannot be changed. The exception
                                        // names the lot.
                                        throw new InvalidUserOperationException("Can't Change Lot Items that Contain Subsequent Movement" + " - " + lstSerialDetails[itemCount].SerialNumber);
                                    }

                                    // One serial or lot row per entry under the current line. The
                                    // entry's own BinId is stored, and the expiry date is sent
                                    // only when the entry says it has one.
                                    _dBContext.ProcedureName = "AddtblInvAsmDocDTSerial";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("strAsmDocID", assemblyHelper.DocNumber);
                                    _dBContext.AddParameters("intLineNo", assemblyHelper.AsmDocDTLineCounter);
                                    _dBContext.AddParameters("bitComponents", IsComponentList);
                                    _dBContext.AddParameters("strSerialNumber", lstSerialDetails[itemCount].SerialNumber);
                                    _dBContext.AddParameters("decQty", lstSerialDetails[itemCount].Quantity);
                                    _dBContext.AddParameters("strUnit", lstSerialDetails[itemCount].Unit);
                                    _dBContext.AddParameters("bitExpiryDate", lstSerialDetails[itemCount].IsExpiryDateExists);
                                    if (lstSerialDetails[itemCount].IsExpiryDateExists)
                                    {
                                        _dBContext.AddParameters("dteExpiryDate", lstSerialDetails[itemCount].ExpiryDate);
                                    }
                                    else
                                    {
                                        _dBContext.AddParameters("dteExpiryDate", DBNull.Value);
                                    }
                                    _dBContext.AddParameters("intSerialLotType", lstSerialDetails[itemCount].SerialLotType);
                                    _dBContext.AddParameters("lngBinID", lstSerialDetails[itemCount].BinId);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();

                                    // Signed quantity for the ext tables. A lot component gives
                                    // -Quantity and a lot assembly gives +Quantity, so a lot of 5
                                    // consumed becomes -5. A serial component gives 0 and a serial
                                    // assembly gives its Quantity. Any other type gives 0.
                                    decimal decQty;
                                    if (lstSerialDetails[itemCount].SerialLotType == 1)
                                    {
                                        if (IsComponentList)
                                        {
                                            decQty = lstSerialDetails[itemCount].Quantity * -1;
                                        }
                                        else
                                        {
                                            decQty = lstSerialDetails[itemCount].Quantity;
                                        }
                                    }
                                    else if (lstSerialDetails[itemCount].SerialLotType == 0)
                                    {
                                        if (IsComponentList)
                                        {
                                            decQty = 0;
                                        }
                                        else
                                        {
                                            decQty = lstSerialDetails[itemCount].Quantity;
                                        }
                                    }
                                    else
                                    {
                                        decQty = 0;
                                    }


                                    // Tracking uses type 5 and status 2 for components, and type 6
                                    // and status 1 for assembled items. It records the entry's
                                    // unsigned Quantity and today's date, not the signed decQty.
                                    SaveSerialNumberTracking(AssemblyOrComponentItem.PartNumber, assemblyHelper.AsmDocDTLineCounter, IsComponentList ? 5 : 6
                                   , DateTime.Today, lstSerialDetails[itemCount].SerialNumber
                                   , assemblyHelper.CurrentUser, lstSerialDetails[itemCount].Quantity
                                   , lstSerialDetails[itemCount].IsExpiryDateExists, lstSerialDetails[itemCount].ExpiryDate, (long)lstSerialDetails[itemCount].BinId, IsComponentList ? 2 : 1
                                   , AssemblyOrComponentItem.LocName, assemblyHelper.DocNumber);
                                    // An existing lot record is looked up by part, lot, location
                                    // and the line's BinId, not the entry's BinId. If one exists
                                    // it is adjusted by decQty, otherwise a new lot record is
                                    // created with decQty.
                                    if (lstSerialDetails[itemCount].SerialLotType == 1)
                                    {
                                        if (GetLotNumberCount(AssemblyOrComponentItem.PartNumber, lstSerialDetails[itemCount].SerialNumber, AssemblyOrComponentItem.LocName
                                            , AssemblyOrComponentItem.BinId) > 0)
                                        {
                                            //Invt Lot Ext Qty
                                            UpdateInvLotExt(AssemblyOrComponentItem.PartNumber, AssemblyOrComponentItem.LocName
                                               , lstSerialDetails[itemCount].SerialNumber, decQty, AssemblyOrComponentItem.BinId, DateTime.Today, lstSerialDetails[itemCount].IsExpiryDateExists, dteExpiryDate);
                                        }
                                        else
                                        {
                                            //Invt Lot Ext Qty
                                            SaveInvLotExt(AssemblyOrComponentItem.PartNumber, AssemblyOrComponentItem.LocName
                                                , lstSerialDetails[itemCount].SerialNumber, decQty, AssemblyOrComponentItem.BinId, DateTime.Today, lstSerialDetails[itemCount].IsExpiryDateExists, dteExpiryDate);
                                        }
                                    }
                                    else
                                    {
                                        // An existing serial is looked up by part and serial
                                        // number only. If found, it is updated with status 1 at
                                        // this line's location and bin. Otherwise a new serial
                                        // record is created.
                                        if (GetSerialNumberCount(AssemblyOrComponentItem.PartNumber, lstSerialDetails[itemCount].SerialNumber) > 0)
                                        {
                                            UpdateInvSerialExt(AssemblyOrComponentItem.PartNumber, AssemblyOrComponentItem.LocName
                                            , lstSerialDetails[itemCount].SerialNumber, decQty, AssemblyOrComponentItem.BinId, DateTime.Today, assemblyHelper.DocNumber, 1);
                                        }
                                        else
                                        {
                                            //Save InvSerialExt Qty
                                            bool isDimensionExist = false;
                                            string Dimension = string.Empty;
                                            // Dimension text is carried only when the entry says a
                                            // dimension exists. Otherwise an empty string and
                                            // false are saved.
                                            if (lstSerialDetails[itemCount].IsDimensionExists)
                                            {
                                                isDimensionExist = true;
                                                Dimension = lstSerialDetails[itemCount].Dimension;
                                            }
                                            else
                                            {
                                                isDimensionExist = false;
                                                Dimension = string.Empty;
                                            }
                                            SaveInvSerialExtData(AssemblyOrComponentItem.PartNumber, AssemblyOrComponentItem.LocName
                                             , lstSerialDetails[itemCount].SerialNumber, decQty, AssemblyOrComponentItem.BinId, DateTime.Today, 1, assemblyHelper.DocNumber, isDimensionExist, Dimension);

                                        }

                                    }

                                }
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The fixed string "Done" is returned once every line has been written. Failures
            // surface only as exceptions.
            return "Done";
        }

        /// <summary>
        /// Completes the assembled side of a posting. It writes the assembled detail rows, reprices
        /// each assembled item's price lists from its new unit cost, and links production schedule
        /// entries to the document. Component detail rows are not written here.
        /// </summary>
        public AssemblyHelperEntity InsertDetailRecordForAssemblyItems(AssemblyHelperEntity assemblyHelper)
        {
            try
            {
                 // Only the assembled list is written here. Line numbers continue from wherever
                 // AsmDocDTLineCounter was left.
                 InsertDetailRecord(assemblyHelper, false);

                #region //****Update Pricelist starts*****//
                // Repricing applies only to assembled lines with a positive used quantity. Each
                // line gathers its price changes in TrackList and applies them at the end.
                foreach (var AssemblyOrComponentItem in assemblyHelper.HelperAssemblyList)
                {
                    if (AssemblyOrComponentItem.UsedQty > 0)
                    {
                        List<TrackEntity> TrackList = new List<TrackEntity>();
                        string pPartNumber = string.Empty;
                        string pPricelist = string.Empty;
                        decimal OldCostPrice = 0;
                        decimal NewCostPrice = 0;
                        Guid PriceBaseId;
                        System.Data.DataTable tblInv = new System.Data.DataTable();
                        List<PricelistDetailsEntity> PricelistDetailsList = new List<PricelistDetailsEntity>();

                        // Each row describes one price list for the part: type, current selling
                        // price, markup, rounding, tax and link settings.
                        tblInv = GetInvPriceListdata(AssemblyOrComponentItem.PartNumber);

                        pPartNumber = AssemblyOrComponentItem.PartNumber;

                        PricelistDetailsList.Clear();
                        // A first pass copies every row into PricelistDetailsList. The chain walk
                        // below uses this copy to find price lists that are linked to one another.
                        for (int rowCount = 0; rowCount < tblInv.Rows.Count; rowCount++)
                        {
                            PricelistDetailsEntity pricelistDetails = new PricelistDetailsEntity();
                            pricelistDetails.Pricelist = tblInv.Rows[rowCount]["Pricelist"].ToString();
                            pricelistDetails.PricelistType = Convert.ToInt32(tblInv.Rows[rowCount]["PricelistType"].ToString());
                            pricelistDetails.SellingPrice = Convert.ToDecimal(tblInv.Rows[rowCount]["SellingPrice"].ToString());
                            pricelistDetails.MarkupPer = Convert.ToDecimal(tblInv.Rows[rowCount]["MarkupPer"].ToString());
                            pricelistDetails.RoundPrice = Convert.ToInt32(tblInv.Rows[rowCount]["RoundPrices"].ToString());
                            pricelistDetails.IsUpdateSellingPrice = Convert.ToBoolean(tblInv.Rows[rowCount]["IsUpdateSellingPrice"].ToString());
                            pricelistDetails.IsOnlySellingPriceIncrease = Convert.ToBoolean(tblInv.Rows[rowCount]["IsOnlySellingPriceIncrease"].ToString());
                            pricelistDetails.SellFromStock = Convert.ToDecimal(tblInv.Rows[rowCount]["SellFromStock"].ToString());
                            pricelistDetails.PriceBaseId = new Guid(tblInv.Rows[rowCount]["PriceBaseId"].ToString());
                            pricelistDetails.IsPriceIncl = Convert.ToBoolean(tblInv.Rows[rowCount]["IsPriceIncl"].ToString());
                            pricelistDetails.TaxRate = Convert.ToDecimal(tblInv.Rows[rowCount]["TaxRate"].ToString());
                            pricelistDetails.uidLinkPricelisId = new Guid(tblInv.Rows[rowCount]["uidLinkPricelistId"].ToString());
                            PricelistDetailsList.Add(pricelistDetails);

                        }
                        // The second pass prices each direct price list, but only those flagged to
                        // update their selling price.
                        for (int rowCount = 0; rowCount < tblInv.Rows.Count; rowCount++)
                        {
                            pPricelist = tblInv.Rows[rowCount]["Pricelist"].ToString();
                            PriceBaseId = new Guid(tblInv.Rows[rowCount]["PriceBaseId"].ToString());

                            if (Convert.ToBoolean(tblInv.Rows[rowCount]["IsUpdateSellingPrice"].ToString()))
                            {
                                // Despite its name, OldCostPrice holds the list's current selling
                                // price, which the new price is compared against.
                                OldCostPrice = Convert.ToDecimal(tblInv.Rows[rowCount]["SellingPrice"].ToString());

                                decimal CostPrice = AssemblyOrComponentItem.UnitCost;
                                bool PriceOver = false;

                                decimal TaxRateDec = Convert.ToDecimal(tblInv.Rows[rowCount]["TaxRate"].ToString());
                                // Tax is stored as a percentage, so 15 becomes 0.15. Zero stays
                                // zero.
                                if (TaxRateDec != 0)
                                {
                                    TaxRateDec = TaxRateDec / 100;
                                }

                                decimal Value = 0;
                                string VarianceType = string.Empty;
                                int PricelistType = Convert.ToInt32(tblInv.Rows[rowCount]["PricelistType"].ToString());

                                // A by-item markup uses MarkupPer as stored. A by-category markup
                                // divides MarkupPrice by 100 and also takes the direction from
                                // PriceLevel. Any other type leaves Value at 0, so no new price is
                                // computed for it.
                                switch (PricelistType)
                                {
                                    case (int)Common.Enums.PricelistType.MarkupOnCostByItem:
                                        Value = Convert.ToDecimal(tblInv.Rows[rowCount]["MarkupPer"].ToString());
                                        break;

                                    case (int)Common.Enums.PricelistType.MakupOnCostByCategory:
                                        var tblCategory1 = GetPricelistItemDetailsData(pPartNumber,
                                        (int)Common.Enums.PricelistType.MakupOnCostByCategory,
                                       (int)Common.Enums.PriceSetupTypeEnum.pstetc_InvPriceSetup, pPricelist, "Fixed %", PriceBaseId, false);
                                        System.Data.DataTable tblCategory = new System.Data.DataTable();
                                        // tblCategory refers to the same DataTable object as
                                        // tblCategory1. Its first row is read only when both
                                        // MarkupPrice and PriceLevel are non-empty.
                                        tblCategory = tblCategory1;
                                        tblCategory1.Dispose();
                                        if (tblCategory.Rows.Count > 0 && !string.IsNullOrEmpty(tblCategory.Rows[0]["MarkupPrice"].ToString()) && !string.IsNullOrEmpty(tblCategory.Rows[0]["PriceLevel"].ToString()))
                                        {
                                            Value = Convert.ToDecimal(tblCategory.Rows[0]["MarkupPrice"].ToString()) / 100;
                                            VarianceType = tblCategory.Rows[0]["PriceLevel"].ToString();
                                        }
                                        break;
                                }

                                // Price is unit cost times SellFromStock, marked up or down. Cost
                                // 10, SellFromStock 1 and Value 0.25 with an increase give 12.5.
                                // With tax included at 15% this becomes 14.375.
                                if (Value != 0)
                                {
                                    if (string.IsNullOrWhiteSpace(VarianceType) || VarianceType == "Increase")
                                    {
                                        NewCostPrice = (1 + Value) * (CostPrice * Convert.ToDecimal(tblInv.Rows[rowCount]["SellFromStock"].ToString()));
                                    }
                                    else
                                    {
                                        NewCostPrice = (1 - Value) * (CostPrice * Convert.ToDecimal(tblInv.Rows[rowCount]["SellFromStock"].ToString()));
                                    }
                                    if (Convert.ToBoolean(tblInv.Rows[rowCount]["IsPriceIncl"].ToString()))
                                    {
                                        NewCostPrice *= (1 + TaxRateDec);
                                    }
                                    // Math.Round rounds half to even. With nickel rounding, 14.375
                                    // first becomes 14.38, then 14.38 / 0.05 = 287.6 rounds to
                                    // 288, giving 14.40. With fifty-cent rounding, 14.38 / 0.5 =
                                    // 28.76 rounds to 29, giving 14.50.
                                    switch (Convert.ToInt32(tblInv.Rows[rowCount]["RoundPrices"].ToString()))
                                    {
                                        case (int)mEnums.PL_InvPricelistRoundPrices.RoundPricesDollar:
                                            NewCostPrice = Math.Round(NewCostPrice, 0);
                                            break;
                                        case (int)mEnums.PL_InvPricelistRoundPrices.RoundPricesFifty:
                                            NewCostPrice = Math.Round(NewCostPrice, 2);
                                            NewCostPrice = Math.Round(NewCostPrice / ((decimal)0.5), 0) * ((decimal)0.5);
                                            break;
                                        case (int)mEnums.PL_InvPricelistRoundPrices.RoundPricesNickel:
                                            NewCostPrice = Math.Round(NewCostPrice, 2);
                                            NewCostPrice = Math.Round(NewCostPrice / ((decimal)0.05), 0) * ((decimal)0.05);
                                            break;
                                        case (int)mEnums.PL_InvPricelistRoundPrices.RoundPricesCent:
                                            NewCostPrice = Math.Round(NewCostPrice, 2);
                                            break;
                                        case (int)mEnums.PL_InvPricelistRoundPrices.DonTRound:
                                            NewCostPrice = Math.Round(NewCostPrice, 4);
                                            break;
                                    }

                                    // A price change is recorded when the new price is higher, or
                                    // lower and the list allows decreases. An equal price records
                                    // nothing. PriceOver then tells the linked lists which base
                                    // price to use.
                                    if ((NewCostPrice < OldCostPrice && !Convert.ToBoolean(tblInv.Rows[rowCount]["IsOnlySellingPriceIncrease"].ToString())) || (NewCostPrice > OldCostPrice))
                                    {
                                        TrackEntity TrackItem = new TrackEntity();
                                        TrackItem.Pricelist = pPricelist;
                                        TrackItem.PriceFrom = OldCostPrice;
                                        TrackItem.PriceTo = NewCostPrice;
                                        TrackItem.PriceGuid = PriceBaseId;
                                        TrackList.Add(TrackItem);
                                        PriceOver = true;
                                    }

                                    if (PricelistType == (int)Common.Enums.PricelistType.Standard ||
                                        PricelistType == (int)Common.Enums.PricelistType.MarkupOnCostByItem ||
                                        PricelistType == (int)Common.Enums.PricelistType.MakupOnCostByCategory)
                                    {
                                        List<PricelistDetailsEntity> lstPricelistDetails = new List<PricelistDetailsEntity>();
                                        List<Guid> lstPricelistGuid = new List<Guid>();
                                        lstPricelistGuid.Add(PriceBaseId);

                                        if (lstPricelistGuid.Count > 0)
                                        {
                                            // Collects every price list linked to this one, level
                                            // by level. If B links to A and C links to B, the
                                            // first pass finds B, the second finds C, and the walk
                                            // stops when no list links to the newest level.
                                            while (PricelistDetailsList.Any(x => lstPricelistGuid.Contains(x.uidLinkPricelisId)))
                                            {

                                                List<PricelistDetailsEntity> FilteredPricelistDetails = PricelistDetailsList.Where(x => lstPricelistGuid.Contains(x.uidLinkPricelisId)).ToList();
                                                lstPricelistGuid.Clear();
                                                for (int cnt = 0; cnt <= FilteredPricelistDetails.Count - 1; cnt++)
                                                {
                                                    lstPricelistDetails.Add(FilteredPricelistDetails[cnt]);
                                                    lstPricelistGuid.Add(FilteredPricelistDetails[cnt].PriceBaseId);
                                                }
                                            }
                                        }

                                        decimal LinkCostPrice = 0;

                                        decimal LinkOldCostPrice = 0;
                                        if (lstPricelistDetails.Count > 0)
                                        {

                                            for (int cnt = 0; cnt <= lstPricelistDetails.Count - 1; cnt++)
                                            {
                                                // Linked lists start from the direct list's new
                                                // price when it changed, or from its current selling
                                                // price otherwise.
                                                decimal CostPriceToBeConsider = PriceOver ? NewCostPrice : OldCostPrice;
                                                if (lstPricelistDetails[cnt].IsUpdateSellingPrice)
                                                {
                                                    CostPrice = CostPriceToBeConsider;
                                                    // The linked list's own current selling price is the
                                                    // baseline for deciding whether its price changes.
                                                    LinkOldCostPrice = lstPricelistDetails[cnt].SellingPrice;
                                                    pPricelist = lstPricelistDetails[cnt].Pricelist;
                                                    PriceBaseId = lstPricelistDetails[cnt].PriceBaseId;

                                                    decimal linkTaxRateDec = lstPricelistDetails[cnt].TaxRate;
                                                    if (linkTaxRateDec != 0)
                                                    {
                                                        linkTaxRateDec = linkTaxRateDec / 100;
                                                    }

                                                    decimal linkValue = 0;
                                                    int cntPricelistType = lstPricelistDetails[cnt].PricelistType;
                                                    string strPriceLevel = string.Empty;

                                                    // By-category links call GetPricelistItemDetailsData
                                                    // with IsCategory true. By-item links call
                                                    // GetPricelistItemDetails. Both ask for the
                                                    // markup-on-cost-by-category type with a
                                                    // fixed-percentage level, and both divide
                                                    // MarkupPrice by 100.
                                                    switch (cntPricelistType)
                                                    {
                                                        case (int)Common.Enums.PricelistType.LinkToOtherPriceListByCategory:
                                                            System.Data.DataTable tblCategory1 = GetPricelistItemDetailsData(pPartNumber,
                                                            (int)Common.Enums.PricelistType.MakupOnCostByCategory,
                                                        (int)Common.Enums.PriceSetupTypeEnum.pstetc_InvPriceSetup, pPricelist, "Fixed %", PriceBaseId, true);
                                                            System.Data.DataTable tblCategory = new System.Data.DataTable();
                                                            tblCategory = tblCategory1;
                                                            tblCategory1.Dispose();
                                                            if (tblCategory.Rows.Count > 0 && !string.IsNullOrEmpty(tblCategory.Rows[0]["MarkupPrice"].ToString()) && !string.IsNullOrEmpty(tblCategory.Rows[0]["PriceLevel"].ToString()))
                                                            {
                                                                linkValue = Convert.ToDecimal(tblCategory.Rows[0]["MarkupPrice"].ToString()) / 100;
                                                                strPriceLevel = tblCategory.Rows[0]["strPriceLevel"].ToString();
                                                            }
                                                            break;

                                                        case (int)Common.Enums.PricelistType.LinkToOtherPriceListByItem:
                                                            System.Data.DataTable tblSales1 = GetPricelistItemDetails(pPartNumber,
                                                            (int)Common.Enums.PricelistType.MakupOnCostByCategory,
                                                            (int)Common.Enums.PriceSetupTypeEnum.pstetc_InvPriceSetup, pPricelist, "Fixed %", PriceBaseId);
                                                            System.Data.DataTable tblSales = new System.Data.DataTable();
                                                            tblSales = tblSales1;
                                                            tblSales1.Dispose();
                                                            if (tblSales.Rows.Count > 0 && !string.IsNullOrEmpty(tblSales.Rows[0]["MarkupPrice"].ToString()) && !string.IsNullOrEmpty(tblSales.Rows[0]["PriceLevel"].ToString()))
                                                            {
                                                                linkValue = Convert.ToDecimal(tblSales.Rows[0]["MarkupPrice"].ToString()) / 100;
                                                                strPriceLevel = tblSales.Rows[0]["PriceLevel"].ToString();
                                                            }
                                                            break;
                                                    }

                                                    // The same arithmetic as the direct list, applied
                                                    // with the linked list's own SellFromStock, tax and
                                                    // rounding. The up or down direction comes from
                                                    // VarianceType, which was set for the direct list.
                                                    if (linkValue != 0)
                                                    {
                                                        //convert and count for each linked pricelist
                                                        if (string.IsNullOrWhiteSpace(VarianceType) || VarianceType == "Increase")
                                                        {
                                                            LinkCostPrice = (1 + linkValue) * (CostPrice * Convert.ToDecimal(lstPricelistDetails[cnt].SellFromStock));
                                                        }
                                                        else
                                                        {
                                                            LinkCostPrice = (1 - linkValue) * (CostPrice * Convert.ToDecimal(lstPricelistDetails[cnt].SellFromStock));
                                                        }
                                                        if (Convert.ToBoolean(lstPricelistDetails[cnt].IsPriceIncl))
                                                        {
                                                            LinkCostPrice *= (1 + linkTaxRateDec);
                                                        }
                                                        switch (Convert.ToInt32(lstPricelistDetails[cnt].RoundPrice))
                                                        {
                                                            case (int)mEnums.PL_InvPricelistRoundPrices.RoundPricesDollar:
                                                                LinkCostPrice = Math.Round(LinkCostPrice, 0);
                                                                break;
                                                            case (int)mEnums.PL_InvPricelistRoundPrices.RoundPricesFifty:
                                                                LinkCostPrice = Math.Round(LinkCostPrice, 2);
                                                                LinkCostPrice = Math.Round(LinkCostPrice / ((decimal)0.5), 0) * ((decimal)0.5);
                                                                break;
                                                            case (int)mEnums.PL_InvPricelistRoundPrices.RoundPricesNickel:
                                                                LinkCostPrice = Math.Round(LinkCostPrice, 2);
                                                                LinkCostPrice = Math.Round(LinkCostPrice / ((decimal)0.05), 0) * ((decimal)0.05);
                                                                break;
                                                            case (int)mEnums.PL_InvPricelistRoundPrices.RoundPricesCent:
                                                                LinkCostPrice = Math.Round(LinkCostPrice, 2);
                                                                break;
                                                            case (int)mEnums.PL_InvPricelistRoundPrices.DonTRound:
                                                                LinkCostPrice = Math.Round(LinkCostPrice, 4);
                                                                break;
                                                        }


                                                        // Same change rule as for direct lists: a linked
                                                        // price is recorded when it rises, or falls and
                                                        // decreases are allowed.
                                                        if ((LinkCostPrice < LinkOldCostPrice && !Convert.ToBoolean(lstPricelistDetails[cnt].IsOnlySellingPriceIncrease))
                                                            || (LinkCostPrice > LinkOldCostPrice))
                                                        {
                                                            TrackEntity TrackItem = new TrackEntity();
                                                            TrackItem.Pricelist = pPricelist;
                                                            TrackItem.PriceFrom = LinkOldCostPrice;
                                                            TrackItem.PriceTo = LinkCostPrice;
                                                            TrackItem.PriceGuid = PriceBaseId;
                                                            TrackList.Add(TrackItem);

                                                        }

                                                        CostPriceToBeConsider = LinkCostPrice;
                                                    }
                                                }
                                            }
                                        }

                                    }




                                }
                            }
                        }

                        // Every tracked change is written to the price table and logged as an
                        // automatic change under the current user, in the order the changes were
                        // found.
                        PricelistTracking PricelistTrackingClassLib = new PricelistTracking();
                        foreach (TrackEntity Track in TrackList)
                        {
                            UpdateInvPriceData(Track.Pricelist, Track.PriceGuid, AssemblyOrComponentItem.PartNumber, Track.PriceTo);
                            //'Track changes
                            PricelistTrackingClassLib.Save(AssemblyOrComponentItem.PartNumber, "Automatic",
                                                        Track.Pricelist, Track.PriceFrom, Track.PriceTo,
                                                        Track.PriceGuid, false, null, null, null, false,
                                                        null, null, null, assemblyHelper.CurrentUser);
                        }



                    }
                }
                #endregion //****Update Pricelist ends

                // Links production schedule entries to this document. Work orders update one entry
                // per assembled line using that line's ProdNumber, while a single job updates the
                // helper's ProdNumber once.
                if (!string.IsNullOrEmpty(assemblyHelper.ProdNumber))
                {
                    if (assemblyHelper.IsWorkOrder == true)
                    {
                        foreach (var AssemblyOrComponentItem in assemblyHelper.HelperAssemblyList)
                        {
                            _dBContext.ProcedureName = "updateProductionScheduleForAssembly";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("strProdNumber", AssemblyOrComponentItem.ProdNumber);
                            _dBContext.AddParameters("strAsmDocID", assemblyHelper.DocNumber);
                            _dBContext.AddParameters("dteSystemDate", DateTime.Today);
                            _dBContext.AddParameters("strUserName", assemblyHelper.CurrentUser);
                            // This loop does not filter on UsedQty, so every assembled line's
                            // schedule entry is stamped with the document id, date and user.
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        }
                    }
                    else
                    {
                        _dBContext.ProcedureName = "updateProductionScheduleForAssembly";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("strProdNumber", assemblyHelper.ProdNumber);
                        _dBContext.AddParameters("strAsmDocID", assemblyHelper.DocNumber);
                        _dBContext.AddParameters("dteSystemDate", DateTime.Today);
                        _dBContext.AddParameters("strUserName", assemblyHelper.CurrentUser);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return assemblyHelper;
        }

        /// <summary>
        /// Sets one part's selling price on one price list, identified by name and base id, then
        /// saves. The returned "done" string carries no status.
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
        /// Returns the markup row for a part on a price list and price-level type as a DataTable.
        /// Callers read MarkupPrice and PriceLevel from the first row. IsCategory defaults to true.
        /// </summary>
        public DataTable GetPricelistItemDetailsData(string PartNum, int Type2, int Type4, string PriceList, string PriceLvlType, Guid PriceBaseId, bool IsCategory = true)
        {
            try
            {
                _dBContext.ProcedureName = "GetPricelistItemDetailsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SqlPriceBaseId", PriceBaseId);
                _dBContext.AddParameters("SqlPricelist", PriceList);
                _dBContext.AddParameters("SqlPartNumber", PartNum);
                _dBContext.AddParameters("SqlPriceLevelType", PriceLvlType);
                _dBContext.AddParameters("SqlType2", Type2);
                _dBContext.AddParameters("SqlType4", Type4);
                _dBContext.AddParameters("IsCategory", IsCategory);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same inputs as GetPricelistItemDetailsData but without the category flag, calling a
        /// different procedure. It is used for by-item links.
        /// </summary>
        public DataTable GetPricelistItemDetails(string PartNum, int Type2, int Type4, string PriceList, string PriceLvlType, Guid PriceBaseId)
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
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns all price-list rows for one part. InsertDetailRecordForAssemblyItems expects
        /// columns such as Pricelist, PriceBaseId, SellingPrice, MarkupPer, RoundPrices and
        /// uidLinkPricelistId.
        /// </summary>
        public DataTable GetInvPriceListdata(string PartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvPriceListdata";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the bin rows of one assembly document and returns whatever integer
        /// ExecuteWithStoreProc reports for that call.
        /// </summary>
        public int DeleteInvAsmDocDTBin(string strAsmDocID)
        {
            try
            {
                _dBContext.ProcedureName = "prInvAsmDocDTBin_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrAsmDocID", strAsmDocID);
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes one serial or lot movement record for a document line. Type and status are chosen
        /// by the caller, and in this class components use 5 and 2 while assemblies use 6 and 1.
        /// </summary>
        public void SaveSerialNumberTracking(string PartNumber, int LineNo, int Type, DateTime UpdatedDate, string SerialNumber
            , string UserName, decimal Qty, bool IsExpiryDate, DateTime? ExpiryDate, long BinID, int Status, string Location, string DocID)
        {
            try
            {
                _dBContext.ProcedureName = "SaveSerialNumberTracking";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNumber);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNumber);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.AddParameters("SQdteUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQstrDocID", DocID);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrLocation", Location);
                _dBContext.AddParameters("SQintStatus", Status);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpiryDate);
                // A null expiry date is sent as a database NULL, because a null parameter value
                // would not be sent as one.
                _dBContext.AddParameters("SQdteExpiryDate", ExpiryDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQlngBinID", BinID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts serial records for a part and serial number, regardless of location. A missing
        /// row reads as 0, which sends InsertDetailRecord down the insert path.
        /// </summary>
        public int GetSerialNumberCount(string PartNumber, string SerialNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSerialNumberCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQSerialNumber", SerialNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a serial record at a location and bin with the given quantity, status and
        /// document id. Dimension data is included when supplied.
        /// </summary>
        public void SaveInvSerialExtData(string PartNumber, string LocationName, string SerialNumber, decimal Qty, long BinId, DateTime UpdatedDate
        , int Status, string DocId, bool IsDimensionExist, string Dimension)
        {
            try
            {
                _dBContext.ProcedureName = "SaveInvSerialExtData";          
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQStatus", Status);
                _dBContext.AddParameters("SQDocID", DocId);
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQSerialNumber", SerialNumber);
                _dBContext.AddParameters("SQLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.AddParameters("SQDimensionExist", IsDimensionExist);
                _dBContext.AddParameters("SQDimension", Dimension);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates an existing serial record with a new quantity, location, bin, status and
        /// document id. It saves afterwards.
        /// </summary>
        public void UpdateInvSerialExt(string PartNumber, string LocationName, string SerialNumber, decimal Qty, long BinId, DateTime UpdatedDate
        , string DocId, int Status)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvSerialExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQStatus", Status);
                _dBContext.AddParameters("SQDocID", DocId);
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQSerialNumber", SerialNumber);
                _dBContext.AddParameters("SQLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a lot record for a part, lot number, location and bin with the given quantity.
        /// The expiry date is sent as NULL when absent.
        /// </summary>
        public void SaveInvLotExt(string PartNumber, string LocationName, string LotNumber, decimal Qty, long BinId, DateTime UpdatedDate, bool IsExpiryDate, DateTime? ExpiryDate)
        {
            try
            {
                _dBContext.ProcedureName = "SaveInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpiryDate);
                _dBContext.AddParameters("SQdteExpiryDate", ExpiryDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adjusts an existing lot record matched by part, lot, location and bin, using the given
        /// quantity and expiry settings.
        /// </summary>
        public void UpdateInvLotExt(string PartNumber, string LocationName, string LotNumber, decimal Qty, long BinId, DateTime UpdatedDate,
        bool IsExpiryDate, DateTime? ExpiryDate)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpiryDate);
                _dBContext.AddParameters("SQdteExpiryDate", ExpiryDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts lot records that match a part, lot, location and bin. A missing row reads as 0,
        /// which leads InsertDetailRecord to create a new lot record.
        /// </summary>
        public int GetLotNumberCount(string PartNumber, string LotNumber, string LocName, long BinId)
        {
            try
            {
                _dBContext.ProcedureName = "GetLotNumberCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first serial record for a part and serial number, or null when none exists.
        /// InsertDetailRecord checks its status and location before reusing a serial.
        /// </summary>
        public InvSerialExtEntity GetInventorySerialExtList(string PartNumber, string SerialNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventorySerialExtList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNumber);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNumber);
                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first detail row for one assembly document, or null when the document has
        /// none.
        /// </summary>
        public InvAssemblyEntity GetInvAsmDocDetails(string docNumber)
        {
            try
            {
                 _dBContext.ProcedureName = "GetInvAsmDocDetails";
                 _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns location and bin rows for one assembly document.
        /// </summary>
        public IEnumerable<InvAssemblyEntity> GetInvLocBinDetails(string docNumber)
        {
            try
            {
                 _dBContext.ProcedureName = "GetInvLocBinDetails";
                 _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the lowest line number on the component or assembled side of a document. Any query
        /// failure returns 0, which is the case when Min has no matching rows.
        /// </summary>
        public long GetMinDocDT(string docNumber, bool component)
        {
            try
            {
                return _dBContext.Repository<tblInvAsmDocDT>().Table()
                .Where(a => a.bitComponents == component && a.strAsmDocID == docNumber)
                .Select(a => a.intLineNo).Min();
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the first stock row for a part at a location, or null when none exists.
        /// </summary>
        public InvExEntity GetInvExtAssemblyDetails(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvExtAssemblyDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                return _dBContext.ExecWithStoreProcedure<InvExEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Blank or null inputs are sent as empty strings so the procedure always receives a value.
        /// A missing row returns null.
        /// </summary>
        public InvExtEntity GetInvExtDetails(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvExtDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", string.IsNullOrWhiteSpace(partNumber) ? "" : partNumber);
                _dBContext.AddParameters("Loc", string.IsNullOrWhiteSpace(location) ? "" : location);
                return _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the first assembly detail row for a part, or null when none exists.
        /// </summary>
        public InvAssemblyEntity GetInventoryAssemblyDetails(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryAssemblyDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The same text is sent as both Part and BarCode, so the caller can look an item up by
        /// either its part number or its bar code.
        /// </summary>
        public InvAssemblyEntity GetInvDetailsForAssemblyOrComponents(string partNumber)
        {
            try
            {
               _dBContext.ProcedureName = "GetInvDetailsForAssemblyOrComponents";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber);
                _dBContext.AddParameters("BarCode", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns the serial and lot rows stored for one line of a document, on the side chosen by
        /// component.
        /// </summary>
        public IEnumerable<InvAssemblyDocDTSerialEntity> GetInvAssemblyDocDTSerialData(string docNumber, int lineNumber, bool component)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvAssemblyDocDTSerialData"; _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNumber", lineNumber);
                _dBContext.AddParameters("Component", component);
                return _dBContext.ExecWithStoreProcedure<InvAssemblyDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
