/*
 * Loads workshop quotations, invoices and inventory costs, and records quotations and invoices
 * inside transaction scopes. RecordQuotation sends the header and lines as table-valued parameters
 * to one procedure. Depending on module and conversion flags it then refreshes job lines and
 * resyncs inventory allocations, updates customer numbers, moves attachments to the final document
 * number, and saves authorisation tracking and signatures. RecordInvoice adjusts sales persons and
 * reverses any earlier posting before posting again, then runs payment and country tax
 * submissions; any failure is returned on the entity rather than thrown. Every call shares the
 * inherited _dBContext, so each must set its own procedure name and parameters before executing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;
using System.Transactions;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.BusinessService.HelperService;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Common.Helpers;
using Palladium.BusinessService.PointOfSale;
using Palladium.BusinessService.AccountsReceivable;

namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        private bool _isInvTrackingInserted;
        private List<InvEntity> InventoryItemList = new List<InvEntity>();
        private List<InvTrackingDTEntity> InvTrackingDTList = new List<InvTrackingDTEntity>();
        private SalesHelperService _salesHelperService = new SalesHelperService();
        private SalesHelperEntity _salesHelperEntity = new SalesHelperEntity();
        private SalesService _salesService = new SalesService();
        private List<InvoiceDocSplitPmtEntity> _invoiceDocSplitPmtList = new List<InvoiceDocSplitPmtEntity>();
        /// <summary>
        /// Set by RecordInvoice from the journal date and company year boundaries, then passed to
        /// the reversal and removal steps. It starts true, so a new invoice that skips the update
        /// branch keeps the current-year value.
        /// </summary>
        private bool _isCurrentYearAdj = true;
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;

        public CreateQuotationService() : base(false)
        {
            // The company settings are loaded once per instance, so RecordInvoice's year checks
            // use the values read when this service was constructed.
            this._commonService = new CommonService("", false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(this._mSysVariablesEntity);
        }

        /// <summary>
        /// Runs GetQuotationFromCode for the document number and maps the result rows to
        /// ProcessDocEntity. It returns the first row, or null when the procedure returns nothing.
        /// </summary>
        public ProcessDocEntity GetQuotationFromCode(string processDocID)
        {
            try
            {
                {
                    this._dBContext.ProcedureName = "GetQuotationFromCode";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", processDocID);
                    return this._dBContext.ExecWithStoreProcedure<ProcessDocEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault<ProcessDocEntity>();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>Returns true if this Workshop doc already exists in tblZaltetroQuotesSync.</summary>
        public bool IsQuoteSyncedFromFsm(string processDocID)
        {
            try
            {
                // A null, empty or blank ID returns false without querying.
                if (string.IsNullOrWhiteSpace(processDocID))
                    return false;
                // AsNoTracking keeps the rows out of the context's change tracker, and Any becomes
                // an existence check, so no sync rows are loaded.
                return System.Data.Entity.QueryableExtensions.AsNoTracking(this._dBContext.Repository<Model.tblZaltetroQuotesSync>().Table()).Any(x => x.ProcessDocID == processDocID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same as GetQuotationFromCode but also passes the revision number, so a specific revision
        /// of the quote is returned, or null when none matches.
        /// </summary>
        public ProcessDocEntity GetQuotationFromCodeRevNo(string processDocID, int revisonNo)
        {
            try
            {
                {
                    this._dBContext.ProcedureName = "GetQuotationFromCodeRevNo";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", processDocID);
                    this._dBContext.AddParameters("RevNo", revisonNo);
                    return this._dBContext.ExecWithStoreProcedure<ProcessDocEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault<ProcessDocEntity>();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads invoice data for a workshop document through GetWSInvoiceDataFromCode and returns
        /// the first row, or null when there are none.
        /// </summary>
        public ProcessDocEntity GetWSInvoiceDataFromCode(string docNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetWSInvoiceDataFromCode";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                return this._dBContext.ExecWithStoreProcedure<ProcessDocEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault<ProcessDocEntity>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Revision-specific form of GetWSInvoiceDataFromCode. It passes DocNumber and RevNo and
        /// returns the first row or null.
        /// </summary>
        public ProcessDocEntity GetWSInvoiceDataFromCodeRevNo(string docNumber, int revisionNo)
        {
            try
            {
                this._dBContext.ProcedureName = "GetWSInvoiceDataFromCodeRevNo";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.AddParameters("RevNo", revisionNo);
                return this._dBContext.ExecWithStoreProcedure<ProcessDocEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault<ProcessDocEntity>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Projects every row of tblInv into an InvEntity that carries only standard cost and last
        /// purchase price per unit. No part number is kept, so the results cannot be matched back
        /// to parts.
        /// </summary>
        public List<InvEntity> GetInventoryEntriesData()
        {
            try
            {
                return (from invItem in this._dBContext.Repository<tblInv>().Table()
                        select new InvEntity() { StandardCost = invItem.decStandardCost, LastPPUnit = invItem.decLastPPUnit }).ToList<InvEntity>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public List<InvEntity> GetInventoryEntriesDataForPartNumbers(string PartNumberCSV)
        {
            try
            {
                // The split does not trim, so "A, B" yields "A" and " B", and the second will not
                // match a part number. A null argument throws before any query runs. Contains on
                // the array is translated into an IN list in SQL.
                string[] parts = PartNumberCSV.Split(',');
                return (from invItem in this._dBContext.Repository<tblInv>().Table()
                        where parts.Contains(invItem.strPartNumber)
                        select new InvEntity() { StandardCost = invItem.decStandardCost, LastPPUnit = invItem.decLastPPUnit }).ToList<InvEntity>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first string the procedure yields for the part, or null when it yields no
        /// rows.
        /// </summary>
        public string GetURACodeBasedOnPartNumber(string partNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetURACodeBasedOnPartNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault<string>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Saves the quotation header and lines in one procedure call, then runs follow-up steps
        /// that depend on Module and the conversion flags. A duplicate-key failure returns the
        /// entity with a new document number and IsRollBack set, so the caller can retry. Other SQL
        /// errors are stored in ExceptionData and not thrown.
        /// </summary>
        public WorkshopHelperEntity RecordQuotation(WorkshopHelperEntity workshopHelperEntity)
        {
            try
            {
                // Everything below runs in one ambient transaction. Because Complete is reached
                // only when no exception occurs, a failure at any step discards all the writes
                // made before it.
                using (TransactionScope transactionScope1 = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions()
                {
                    IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                }))
                {
                    // The header goes into a one-item list because the table-valued parameter
                    // expects a set of rows.
                    List<ProcessDocEntity> source = new List<ProcessDocEntity>();
                    source.Add(workshopHelperEntity.ProcessDocEntity);
                    // Only SQL Server is handled. With any other provider nothing is written, yet
                    // the scope still completes and the entity is returned unchanged.
                    if (this._dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        ProcessDocEntity processDocEntity = new ProcessDocEntity();
                        // Serves only as the template that CreateSqlTableTypeParaBig uses to build
                        // the line table parameter.
                        ProcessDocDTEntity processDocDtEntity = new ProcessDocDTEntity();

                        SqlParameter sqlParameter1 = new SqlParameter();
                        sqlParameter1.ParameterName = "@tblProcessDoc";
                        sqlParameter1.SqlDbType = SqlDbType.Structured;
                        IEnumerable<ProcessDocEntity> enumerable1 = source.ToList<ProcessDocEntity>();
                        if (enumerable1 != null)
                        {
                            // The list always holds one header here, so records are always built.
                            // TypeName must name the matching SQL table type or the call fails.
                            sqlParameter1.Value = (object)(enumerable1.Count<ProcessDocEntity>() > 0 ? CreateSqlDataRecordsForProcessDoc(enumerable1) : null);
                            sqlParameter1.TypeName = "ProcessDocTableType";
                        }

                        List<InvOrderDocDTPrjEntity> invOrderDocDtPrjEntityList = new List<InvOrderDocDTPrjEntity>();
                        for (int index = 0; index < workshopHelperEntity.ProcessDocDTEntity.Count; ++index)
                        {
                            new ProcessDocDTEntity();
                            // For modules 1 and 2, a line whose TransactionFieldID is the empty
                            // Guid gets a fresh Guid. A null ID converts to an empty string, does
                            // not match, and stays null.
                            if (workshopHelperEntity.Module == 2 || workshopHelperEntity.Module == 1)
                            {
                                ProcessDocDTEntity docDtEntity = workshopHelperEntity.ProcessDocDTEntity[index];
                                Guid? transactionFieldId = workshopHelperEntity.ProcessDocDTEntity[index].TransactionFieldID;
                                docDtEntity.TransactionFieldID = Convert.ToString(workshopHelperEntity.ProcessDocDTEntity[index].TransactionFieldID) == "00000000-0000-0000-0000-000000000000" ? Guid.NewGuid() : workshopHelperEntity.ProcessDocDTEntity[index].TransactionFieldID;
                            }
                            // Only lines with a project number get a project row. LineNo is the
                            // 1-based position in the list, so the third line becomes LineNo 3
                            // even when earlier lines have no project.
                            if (!string.IsNullOrEmpty(workshopHelperEntity.ProcessDocDTEntity[index].ProjNumber))
                                invOrderDocDtPrjEntityList.Add(new InvOrderDocDTPrjEntity()
                                {
                                    InvOrdDocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID,
                                    LineNo = index + 1,
                                    ProjNumber = workshopHelperEntity.ProcessDocDTEntity[index].ProjNumber
                                });
                        }

                        this._dBContext.CreateParameters();
                        // Parameters are bound by name in the command text, and the header and
                        // line tables travel as structured parameters. IsFromInvoiceJob is always
                        // false from this path.
                        this._dBContext.ExecuteWithStoreProcedure("RecordQuotation  @IsUpdate, @TempGuidForAttachment, @tblProcessDoc, @tblProcessDocDT, @Module,@IsPJToWQ,@ExistingJobNumber,@IsWQToPJ,@ExistingQuoteNumber,@JobStatus,@StatusTypeCode,@IsFromInvoiceJob", new SqlParameter("IsUpdate", SqlDbType.Bit)
                        {
                            Value = (object)workshopHelperEntity.IsUpdate
                        }, new SqlParameter("TempGuidForAttachment", SqlDbType.NVarChar)
                        {
                            Value = (object)workshopHelperEntity.TempGuid
                        }, (object)sqlParameter1, (object)CommonGeneric<ProcessDocDTEntity>.CreateSqlTableTypeParaBig(workshopHelperEntity.ProcessDocDTEntity, processDocDtEntity, "@tblProcessDocDT"), new SqlParameter("Module", SqlDbType.Int)
                        {
                            Value = (object)workshopHelperEntity.Module
                        }, new SqlParameter("IsPJToWQ", SqlDbType.Bit)
                        {
                            Value = (object)workshopHelperEntity.IsPJToWQ
                        }, new SqlParameter("ExistingJobNumber", SqlDbType.NVarChar)
                        {
                            Value = (object)workshopHelperEntity.ExistingJobNumber
                        }, new SqlParameter("IsWQToPJ", SqlDbType.Bit)
                        {
                            Value = (object)workshopHelperEntity.IsWQToPJ
                        }, new SqlParameter("ExistingQuoteNumber", SqlDbType.NVarChar)
                        {
                            Value = (object)workshopHelperEntity.ExistingQuoteNumber
                        }, new SqlParameter("JobStatus", SqlDbType.Int)
                        {
                            Value = (object)workshopHelperEntity.ProcessDocEntity.JobStatus
                        }, (object)new SqlParameter("StatusTypeCode", SqlDbType.NVarChar)
                        {
                            // An empty or null status type is sent as DBNull rather than as an
                            // empty string.
                            Value = string.IsNullOrEmpty(workshopHelperEntity.SelectedStatusType) ? (object)DBNull.Value : (object)workshopHelperEntity.SelectedStatusType
                        }, new SqlParameter("IsFromInvoiceJob", SqlDbType.Bit)
                        {
                            Value = (object)false
                        });
                        // Parameters are cleared before the project rows are written, so the next
                        // command starts from an empty list.
                        this._dBContext.Save();
                        this._dBContext.ClearParameters();
                        this.OrderDocDTPrjDataInsert(invOrderDocDtPrjEntityList);

                        // When a project job is converted to a workshop quote in module 1, the
                        // existing job's lines are rewritten from the same header and line data.
                        if (workshopHelperEntity.Module == 1 && workshopHelperEntity.IsPJToWQ)
                        {
                            this._dBContext.CreateParameters();
                            this._dBContext.ExecuteWithStoreProcedure("UpdateWSProcessDocDT  @ExistingJobNumber, @tblProcessDoc, @tblProcessDocDT", new SqlParameter("ExistingJobNumber", SqlDbType.NVarChar)
                            {
                                Value = (object)workshopHelperEntity.ExistingJobNumber
                            }, (object)sqlParameter1, (object)CommonGeneric<ProcessDocDTEntity>.CreateSqlTableTypeParaBig(workshopHelperEntity.ProcessDocDTEntity, processDocDtEntity, "@tblProcessDocDT"));
                            this._dBContext.Save();
                            this._dBContext.ClearParameters();
                            // The part and location pairs are read back after the job lines are
                            // updated, so the allocation sync works from the updated job state.
                            // Distinct keeps each pair once.
                            List<WorkshopHelperEntity> jobPartLocations = this._dBContext.Repository<tblWSProcessDocDT>().Table()
                                .Where(s => s.ProcessDocID == workshopHelperEntity.ExistingJobNumber)
                                .Select(item => new WorkshopHelperEntity()
                                {
                                    PartNumber = item.PartNumber,
                                    Location = item.Location
                                }).Distinct<WorkshopHelperEntity>().ToList<WorkshopHelperEntity>();
                            InvAllocated jobInvAllocated = new InvAllocated();
                            DataTable jobPartLocationTable = new DataTable();
                            // Two unnamed columns are used by position: column 0 holds the part
                            // number and column 1 the location.
                            jobPartLocationTable.Columns.Add();
                            jobPartLocationTable.Columns.Add();
                            foreach (WorkshopHelperEntity jobPartLocation in jobPartLocations)
                            {
                                DataRow jobRow = jobPartLocationTable.NewRow();
                                jobRow[0] = (object)jobPartLocation.PartNumber;
                                jobRow[1] = (object)jobPartLocation.Location;
                                jobPartLocationTable.Rows.Add(jobRow);
                            }
                            jobInvAllocated.SyncAllocated(true, AllocationSourceEnum.OpenWSProcessJob, "", jobPartLocationTable, "", false);
                        }

                        // For module 2, an update resyncs allocation for the part and location
                        // pairs read back from the saved lines. A new document instead syncs by
                        // its document ID and passes no table.
                        if (workshopHelperEntity.Module == 2)
                        {
                            if (workshopHelperEntity.IsUpdate)
                            {
                                // This runs after RecordQuotation has saved, so the pairs reflect
                                // the lines just written.
                                List<WorkshopHelperEntity> distinctList = _dBContext.Repository<tblWSProcessDocDT>().Table()
                                    .Where(s => s.ProcessDocID == workshopHelperEntity.ProcessDocEntity.ProcessDocID)
                                    .Select(item => new WorkshopHelperEntity()
                                    {
                                        PartNumber = item.PartNumber,
                                        Location = item.Location
                                    }).Distinct<WorkshopHelperEntity>().ToList<WorkshopHelperEntity>();
                                InvAllocated invAllocated = new InvAllocated();
                                DataTable partLocationTable = new DataTable();
                                partLocationTable.Columns.Add();
                                partLocationTable.Columns.Add();
                                foreach (WorkshopHelperEntity helperEntity in distinctList)
                                {
                                    DataRow row = partLocationTable.NewRow();
                                    row[0] = (object)helperEntity.PartNumber;
                                    row[1] = (object)helperEntity.Location;
                                    partLocationTable.Rows.Add(row);
                                }
                                invAllocated.SyncAllocated(true, AllocationSourceEnum.OpenWSProcessJob, "", partLocationTable, "", false);
                            }
                            else
                            {
                                InvAllocated invAllocated = new InvAllocated();
                                invAllocated.SyncAllocated(false, AllocationSourceEnum.OpenWSProcessJob, workshopHelperEntity.ProcessDocEntity.ProcessDocID, null, "", false);
                            }
                        }

                        // Updates the customer's numbers with an empty old number and
                        // IsCustomerChanged set to false, so it records use of the current
                        // customer and no customer switch.
                        this._dBContext.ProcedureName = "UpdateCustomersNumbers";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("CustomerNumber", (object)workshopHelperEntity.ProcessDocEntity.CustomerCode);
                        this._dBContext.AddParameters("OldCustomerNumber", (object)string.Empty);
                        this._dBContext.AddParameters("IsCustomerChanged", (object)false);
                        DbContext dbContext1 = this._dBContext;
                        string executeSqlCommand1 = this._dBContext.GetExecuteSqlCommand();
                        object[] array1 = this._dBContext.Parameters.ToArray();
                        dbContext1.ExecuteWithStoreProcedure(executeSqlCommand1, array1);
                        this._dBContext.Save();
                        // Attachments were stored under TempGuid while the quote was edited. They
                        // are renamed to the final ProcessDocID here, after any number change from
                        // a retry is already applied to the entity.
                        this._dBContext.ProcedureName = "SaveDocuments";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("DocumentNumberOld", (object)workshopHelperEntity.TempGuid);
                        this._dBContext.AddParameters("DocumentNumberNew", (object)workshopHelperEntity.ProcessDocEntity.ProcessDocID);
                        DbContext dbContext2 = this._dBContext;
                        string executeSqlCommand2 = this._dBContext.GetExecuteSqlCommand();
                        array1 = this._dBContext.Parameters.ToArray();
                        dbContext2.ExecuteWithStoreProcedure(executeSqlCommand2, array1);
                        this._dBContext.Save();
                        // Authorisation entries are saved against the final document number.
                        AuthorizeTracking authorizeTracking = new AuthorizeTracking();
                        authorizeTracking.Save(workshopHelperEntity.ProcessDocEntity.ProcessDocID, workshopHelperEntity.AuthorizeTrackingList);
                        // The user's location is saved only when one was supplied.
                        if (workshopHelperEntity.CurrentLocation != null)
                            this._commonService.SaveUserLocation(workshopHelperEntity.CurrentLocation);
                        if (workshopHelperEntity.DocumentEntites != null)
                        {
                            // Signatures are numbered in list order: the first gets suffix "_1",
                            // the second "_2", and so on. Type is blanked before each save.
                            int num = 0;
                            foreach (DocumentEntity docEntity in workshopHelperEntity.DocumentEntites)
                            {
                                ++num;
                                string suffix = "_" + Convert.ToString(num);
                                docEntity.Type = "";
                                this.SaveDocumentSignature(docEntity, suffix);
                            }
                        }
                    }
                    // Commit happens only here. An exception above skips this, and disposing the
                    // scope rolls the work back.
                    transactionScope1.Complete();
                }
            }
            catch (SqlException ex)
            {
                // Error 2627 is SQL Server's unique-key violation, meaning the document number is
                // already taken. GetNextDocNumber derives a new number from the current ID and
                // NextDocNumber. When it returns a value, the header and every line take it.
                // NextDocNumber is incremented either way, for example from 15 to 16.
                if (ex.Number == 2627)
                {
                    long nextDocNumber = workshopHelperEntity.NextDocNumber;
                    string nextDocNumber1 = this.GetNextDocNumber(workshopHelperEntity.ProcessDocEntity.ProcessDocID, nextDocNumber, 1L);
                    if (nextDocNumber1 != null)
                    {
                        workshopHelperEntity.ProcessDocEntity.ProcessDocID = nextDocNumber1.ToString();
                        foreach (ProcessDocDTEntity processDocDtEntity in workshopHelperEntity.ProcessDocDTEntity)
                            processDocDtEntity.ProcessDocID = nextDocNumber1.ToString();
                    }
                    ++workshopHelperEntity.NextDocNumber;
                    // Tells the caller that nothing was saved and the entity should be resubmitted
                    // with its new number.
                    workshopHelperEntity.IsRollBack = true;
                    workshopHelperEntity.ExceptionData = (Exception)ex;
                    return workshopHelperEntity;
                }
                // Any other SQL error is recorded and the entity is returned. The scope was not
                // completed, so nothing was kept.
                workshopHelperEntity.ExceptionData = ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return workshopHelperEntity;
        }

        /// <summary>
        /// Posts a workshop invoice in one transaction. It adjusts sales persons, reverses the
        /// previous posting when IsUpdate is set, writes inventory and tax-device records, then
        /// runs the payment and country tax submissions. Any exception, including validation
        /// errors, is stored in ExceptionData and the entity is returned, so callers must check
        /// that property instead of catching.
        /// </summary>
        public WorkshopHelperEntity RecordInvoice(WorkshopHelperEntity workshopHelperEntity, bool isLineSalesPerson = false)
        {
            try
            {
                // Set to true only when the total and lines are unchanged. The removal step then
                // receives this flag as its changed-only-invoice-number argument.
                bool changedOnlyInvoiceNo = false;
                // Both scopes use these options: read-committed isolation and a 15-minute timeout.
                TransactionOptions transactionOptions = new TransactionOptions()
                {
                    IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted,
                    Timeout = new TimeSpan(0, 15, 0)
                };
                using (TransactionScope transactionScope1 = new TransactionScope(TransactionScopeOption.Required, transactionOptions))
                {
                    // Runs inside the outer scope before the nested one starts, so it is rolled
                    // back if any later step fails.
                    this._dBContext.ProcedureName = "AdjustSalesPerson";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", workshopHelperEntity.ProcessDocEntity.ProcessDocID);
                    this._dBContext.AddParameters("IsLineLevel", isLineSalesPerson);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    // Required joins the outer transaction instead of starting a new one, so both
                    // scopes must reach Complete for anything to commit.
                    using (TransactionScope transactionScope2 = new TransactionScope(TransactionScopeOption.Required, transactionOptions))
                    {
                        if (workshopHelperEntity.IsUpdate)
                        {
                            // The header total is compared with the foreign or local invoice
                            // total, depending on IsForeign. If they are equal and no lines
                            // changed, only the invoice number is treated as changed.
                            if ((workshopHelperEntity.InvoiceData.IsForeign ? workshopHelperEntity.InvoiceData.TotalF : workshopHelperEntity.InvoiceData.Total) == workshopHelperEntity.ProcessDocEntity.Total && !workshopHelperEntity.IsDTLinesChanged)
                                changedOnlyInvoiceNo = true;

                            // Adjustments dated before the start of last year are not allowed
                            if (workshopHelperEntity.ProcessDocEntity.JournalDate >= this._mSysVariablesEntity.dteCurrentYearBegan)
                                this._isCurrentYearAdj = true;
                            else if (workshopHelperEntity.ProcessDocEntity.JournalDate >= this._mSysVariablesEntity.dteLYStarted)
                                this._isCurrentYearAdj = false;
                            else
                                throw new InvalidUserOperationException(ExceptionMessage.HistoricalAdjustError);

                            // Posts a reversing entry for the earlier invoice and returns the new
                            // journal ID. The removal call then uses that ID alongside the
                            // original JourID.
                            long jouIDLongValue = this.ContraInvAndJournalEntry(workshopHelperEntity, this._isCurrentYearAdj, false);
                            this.RemoveTax_CustomerTrans_CustPay(workshopHelperEntity);
                            workshopHelperEntity.CentersRemoved = this._salesService.RemoveInvDoc_InvTracking_CenterEnt(workshopHelperEntity.ProcessDocEntity.ProcessDocID, jouIDLongValue, workshopHelperEntity.ProcessDocEntity.JourID, changedOnlyInvoiceNo, this._isCurrentYearAdj);
                            // Cleared once the old posting has been removed, so the returned
                            // entity no longer reports an update.
                            workshopHelperEntity.IsUpdate = false;
                        }
                        // Inventory entries are written before the EFD details and before any
                        // external submission, so a later failure rolls them back too.
                        this.InvenoryEntries(workshopHelperEntity, isLineSalesPerson);
                        this.InsertEFDInvoiceDetails(workshopHelperEntity);
                        // A failed electronic payment throws with the method name and details,
                        // which aborts the whole posting.
                        if (workshopHelperEntity.FEFTPaymentList != null)
                        {
                            FEFTPaymentHelperService feftPaymentHelperService = new FEFTPaymentHelperService();
                            if (!feftPaymentHelperService.ProcessFEFTTransaction(workshopHelperEntity.FEFTPaymentList, DocumentSourceModules.Workshop))
                                throw new Exception(feftPaymentHelperService.PaymentMethod + " Payment Transaction Failed." + Environment.NewLine + "Details: " + feftPaymentHelperService.ExceptionDetails);
                        }
                        // The request is stamped with the final document number before submission.
                        // On success, its EFD data is saved with TransactionType 0 through a
                        // separate service instance, which has its own context and company
                        // settings.
                        if (workshopHelperEntity.ZambiaCountryTransactionHelperEntity != null)
                        {
                            ZambiaSmartInvoiceHelper invoiceHelper = new ZambiaSmartInvoiceHelper();
                            workshopHelperEntity.ZambiaCountryTransactionHelperEntity.DocNumber = workshopHelperEntity.ProcessDocEntity.ProcessDocID;
                            if (invoiceHelper.ZambiaSaveSalesRequest(workshopHelperEntity.ZambiaCountryTransactionHelperEntity))
                            {
                                workshopHelperEntity.EFDInvoiceEntity = workshopHelperEntity.ZambiaCountryTransactionHelperEntity != null ? workshopHelperEntity.ZambiaCountryTransactionHelperEntity.EFDInvoiceData : new EFDInvoiceEntity();
                                workshopHelperEntity.EFDInvoiceEntity.TransactionType = 0;
                                // A failed submission throws the signing-failed message and aborts
                                // the posting.
                                CreateQuotationService createQuotationService = new CreateQuotationService();
                                createQuotationService.AddEFDInvoiceDetails(workshopHelperEntity.EFDInvoiceEntity, workshopHelperEntity.ProcessDocEntity.ProcessDocID);
                            }
                            else
                                throw new Exception(SystemVariables.ESDSignedFailedMessage);
                        }
                        // OriginalDocNumber is copied from DocNumber before submission. A null
                        // receipt or any exception from the call ends in an exception that carries
                        // the signing-failed message and aborts the posting.
                        if (workshopHelperEntity.KenyaCountryTransactionHelperEntity != null)
                        {
                            try
                            {
                                KenyaTaxHelper kenyaTaxHelper = new KenyaTaxHelper();
                                workshopHelperEntity.KenyaCountryTransactionHelperEntity.OriginalDocNumber = workshopHelperEntity.KenyaCountryTransactionHelperEntity.DocNumber;
                                ReceiptStatusEntity receiptStatusEntity = kenyaTaxHelper.KenyaCountryTransaction(workshopHelperEntity.KenyaCountryTransactionHelperEntity, false, KenyaTaxHelper.eTIMSDocType.SalesInvoice, null, null);
                                if (receiptStatusEntity != null)
                                {
                                    POSDashboardService posDashboardService = new POSDashboardService();
                                    posDashboardService.AddEFDInvoiceDetailsKenya(workshopHelperEntity.KenyaCountryTransactionHelperEntity, receiptStatusEntity);
                                }
                                else
                                    throw new Exception(SystemVariables.ESDSignedFailedMessage);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(SystemVariables.ESDSignedFailedMessage + " " + Environment.NewLine + ex.Message);
                            }
                        }
                        if (workshopHelperEntity.MauritiusCountryTransactionHelperEntity != null)
                        {
                            MauritiusTaxHelper mauritius = new MauritiusTaxHelper();
                            Palladium.Entities.MauritiusCountryTransactionHelperEntity.MRAReceiptStatusEntity MRAReceiptStatusEntity = new Palladium.Entities.MauritiusCountryTransactionHelperEntity.MRAReceiptStatusEntity();
                            // Exceptions from the Mauritius submission are rethrown with the
                            // signing-failed message, which aborts the posting.
                            try
                            {
                                workshopHelperEntity.MauritiusCountryTransactionHelperEntity.OriginalDocNumber = workshopHelperEntity.MauritiusCountryTransactionHelperEntity.DocNumber;
                                MRAReceiptStatusEntity = mauritius.MauritiusCountryTransaction(workshopHelperEntity.MauritiusCountryTransactionHelperEntity, false, null, false);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(SystemVariables.ESDSignedFailedMessage + " " + Environment.NewLine + ex.Message);
                            }
                            // A null status from the Mauritius call does not fail the invoice; the
                            // EFD details are simply not saved.
                            if (MRAReceiptStatusEntity != null)
                            {
                                POSDashboardService posDashboardService = new POSDashboardService();
                                posDashboardService.AddEFDInvoiceDetailsForMauritius(workshopHelperEntity.MauritiusCountryTransactionHelperEntity, MRAReceiptStatusEntity);
                            }
                        }
                        // A null result or one with IsSuccess false throws, and the error text is
                        // appended in the unsuccessful case.
                        if (workshopHelperEntity.IsUgandaCountryTransaction)
                        {
                            UgandaEFRISTaxHelper ugandaEfrisTaxHelper = new UgandaEFRISTaxHelper(null, null, true);
                            UgandaEFRISReturnEntity ugandaEfrisReturnEntity = ugandaEfrisTaxHelper.ProcessUgandaEFRISTransactions(UgandaEFRISTransactionType.Invoice, workshopHelperEntity.ProcessDocEntity.ProcessDocID, "");
                            if (ugandaEfrisReturnEntity == null)
                            {
                                throw new Exception(SystemVariables.ESDSignedFailedMessage);
                            }
                            if (ugandaEfrisReturnEntity != null && !ugandaEfrisReturnEntity.IsSuccess)
                            {
                                throw new Exception(SystemVariables.ESDSignedFailedMessage + Environment.NewLine + ugandaEfrisReturnEntity.ErrorMessage);
                            }
                        }
                        // The inner Complete alone does not commit. The outer scope must also
                        // complete below.
                        transactionScope2.Complete();
                    }
                    transactionScope1.Complete();
                }
                return workshopHelperEntity;
            }
            catch (Exception ex)
            {
                // Throwing inside the scopes skips both Complete calls, so all database work is
                // rolled back before the exception is stored here.
                workshopHelperEntity.ExceptionData = ex;
                return workshopHelperEntity;
            }
        }
    }
}
