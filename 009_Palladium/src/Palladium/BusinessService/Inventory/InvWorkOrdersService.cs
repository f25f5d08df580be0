/*
 * Reads and saves inventory work orders and the production schedule jobs under them. Most calls go
 * through named stored procedures on the inherited _dBContext, and two are LINQ queries over
 * tblLastID and tblInvWorkOrder. Each procedure call follows the same order on the shared context:
 * set ProcedureName, call CreateParameters, add parameters, then execute with GetExecuteSqlCommand
 * and Parameters. These steps must not be interleaved between calls. InsertUpdateInvWorkOrder is
 * the save path: under one ReadUncommitted TransactionScope it writes the header, then creates or
 * updates a schedule job for each grid row, optionally clears the jobs, advances the last-ID
 * counters and saves attached documents under the work order number.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.Manufacturing;
using Palladium.Entities.Inventory;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Every catch block here only rethrows, so errors from the context or the procedures reach the
    /// caller. The exception is InsertUpdateInvWorkOrder, which returns a string for SQL error 2627
    /// and starts over on other SqlExceptions.
    /// </summary>
    public class InvWorkOrdersService : BaseService
    {
        private readonly InvProductionScheduleService _invProductionScheduleService;
        /// <summary>
        /// Used only at the end of a successful InsertUpdateInvWorkOrder, to find the documents
        /// stored under the temporary GUID and save them against the work order number.
        /// </summary>
        private readonly CommonService _commonService;

        public InvWorkOrdersService()
            : base(false)
        {
            // Both helper services are built once per InvWorkOrdersService, so every call on this
            // instance shares them.
            _invProductionScheduleService = new InvProductionScheduleService();
            _commonService = new CommonService(string.Empty, false);
        }

        /// <summary>
        /// Get SO Document ID whether its committed with some job or not
        /// </summary>
        /// <returns>Committed Or Not</returns>
        public int GetSOUnavailable()
        {
            try
            {
                // The first int from the procedure is returned. An empty result gives 0, because
                // FirstOrDefault on int yields the type default.
                _dBContext.ProcedureName = "GetSOUnavailable";
                _dBContext.CreateParameters();
                var result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the next or previous document ID depend on the document ID and parameter
        /// </summary>
        /// <param name="docNumber">document number</param>
        /// <param name="isPrev">is previous or next</param>
        /// <returns>return document ID</returns>
        public string GetMinMaxWODocID(string docNumber, bool isPrev)
        {
            try
            {
                // The direction flag goes straight to the procedure, which picks the neighbouring
                // document. When no row comes back the result is null.
                _dBContext.ProcedureName = "GetMinMaxWODocID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsPrev", isPrev);
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the BOM notes
        /// </summary>
        /// <param name="number">PartNumber</param>
        /// <returns>BOM notes</returns>
        public string GetBOMNotes(string number)
        {
            try
            {
                // Returns the first string the procedure yields for the part, or null when it
                // yields none.
                _dBContext.ProcedureName = "GetBOMNotes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", number);
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get next inventory work order number
        /// </summary>
        /// <returns>next inventory work order number</returns>
        public long GetMaxIWONumber()
        {
            try
            {
                // Takes the largest lngIWONumber in tblLastID and adds one: stored values 41 and
                // 57 give 58. Nothing is written here. In this class the counter is written back
                // only by the UpdateWONumber call in InsertUpdateInvWorkOrder, during a non-adjust
                // save.
                return _dBContext.Repository<tblLastID>().Table().Select(lastId => lastId.lngIWONumber).Max() + 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get work order user data
        /// </summary>
        /// <param name="docNumber">document number</param>
        /// <returns>Order document entity</returns>
        public OrderDocEntity GetUserDataForWorkOrder(string docNumber)
        {
            try
            {
                // Projects only the system date and user name of the work order whose
                // strInvWODocID equals docNumber. FirstOrDefault returns null when nothing
                // matches.
                return _dBContext.Repository<tblInvWorkOrder>().Table().Where(i => i.strInvWODocID == docNumber)
                    .Select(productionDoc => new OrderDocEntity()
                    {
                        SystemDate = productionDoc.dteSystemDate,
                        UserName = productionDoc.strUserName
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets Work Order details
        /// </summary>
        /// <param name="docNumber">document number</param>
        /// <returns>Work order entity</returns>
        public WorkOrderEntity GetWorkOrderDetails(string docNumber)
        {
            try
            {
                // Maps the header columns of the first matching work order onto WorkOrderEntity,
                // taking IsClose from bitCleared. Returns null when docNumber matches no row.
                return _dBContext.Repository<tblInvWorkOrder>().Table().Where(i => i.strInvWODocID == docNumber)
                    .Select(workOrder => new WorkOrderEntity()
                    {
                        DocNumber = workOrder.strInvWODocID,
                        DocDate = workOrder.dteJournalDate,
                        StartDate = workOrder.dteStartDate,
                        DueDate = workOrder.dteDueDate,
                        Reference = workOrder.strReference,
                        Notes = workOrder.strNotes,
                        IsClose = workOrder.bitCleared
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the WO list details.
        /// </summary>
        /// <param name="docNumber">The doc number.</param>
        /// <returns>a collection of WorkOrder entity</returns>
        public IEnumerable<WorkOrderEntity> GetWOListDetails(string docNumber)
        {
            try
            {
                // Returns grid rows of WorkOrderEntity. InsertUpdateInvWorkOrder expects rows of
                // this same type and reads their JobNumber, PartNumber, ReqQty, Location,
                // WorkCentre, OrdDocID and Notes.
                _dBContext.ProcedureName = "GetWOListDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<WorkOrderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the WO Component list.
        /// </summary>
        /// <param name="docNumber"> docNumber.</param>
        /// <returns>a collection of IV BOM entity</returns>
        public IEnumerable<InvBOMEntity> GetWOComponentList(string docNumber)
        {
            try
            {
                // InsertUpdateInvWorkOrder reads JobNumber, BinIdLong, LocName, PartNumber and
                // UseBOM from InvBOMEntity rows, so any component list passed to it needs those
                // fields filled.
                _dBContext.ProcedureName = "GetWOComponentList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the component list.
        /// </summary>
        /// <param name="number">The Inventory number.</param>
        /// <returns>a collection of IV BOM entity</returns>
        public IEnumerable<InvBOMEntity> GetComponentList(string number)
        {
            try
            {
                // Returns the same InvBOMEntity shape as GetWOComponentList, but keyed by the part
                // through the PartNumber parameter instead of by a document.
                _dBContext.ProcedureName = "GetComponentList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", number);
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the BOM qty.
        /// </summary>
        /// <param name="number">The Inventory number.</param>
        /// <returns>Inventory entity</returns>
        public InventoryEntity GetBOMQty(string number)
        {
            try
            {
                // Calls the GetInvQty procedure for the part and returns its first row, or null
                // when there is none.
                _dBContext.ProcedureName = "GetInvQty";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", number);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the Production Schedule details for Production Jobs.
        /// </summary>
        /// <param name="docNumber">The doc number.</param>
        /// <returns>a collection of WorkOrderEntity</returns>
        public IEnumerable<WorkOrderEntity> GetWorkOrderDetailsForProductionJob(string docNumber)
        {
            try
            {
                // Returns job rows tied to the given document, in the WorkOrderEntity shape.
                _dBContext.ProcedureName = "GetWorkOrderDetailsForProductionJob";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<WorkOrderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the Production Schedule Component details for Production Jobs.
        /// </summary>
        /// <param name="docNumber">The doc number.</param>
        /// <returns>a collection of InvBOMEntity</returns>
        public IEnumerable<InvBOMEntity> GetComponentDetailsForProductionJob(string docNumber)
        {
            try
            {
                // Returns component rows for the given document's jobs, in the InvBOMEntity shape.
                _dBContext.ProcedureName = "GetComponentDetailsForProductionJob";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// get next PO doc number, receipt doc number, invoice doc number to be entered
        /// </summary>
        /// <returns>document numbers</returns>
        public LastIDEntity GetNextDocNumbersPurchases()
        {
            // The lookup runs in its own default TransactionScope, which is completed only after
            // Save succeeds. An exception skips Complete, so disposing the scope aborts the
            // transaction.
            using (TransactionScope transaction = new TransactionScope())
            {
                try
                {
                    // This overload takes the procedure name directly, with no ProcedureName or
                    // parameters set. Only the first LastIDEntity row is used, or null if none
                    // comes back.
                    var lastIds = _dBContext.ExecWithStoreProcedure<LastIDEntity>("GetAllFormNumbers").FirstOrDefault();
                    _dBContext.Save();
                    transaction.Complete();
                    return lastIds;
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Inserts or updates the inventory work order
        /// </summary>
        /// <param name="adjust">Adjust flag</param>
        /// <param name="documentNumber">document number</param>
        /// <param name="currentDate">current date</param>
        /// <param name="documentDate">The document date</param>
        /// <param name="startDate">The start date</param>
        /// <param name="dueDate">The due date</param>
        /// <param name="userName">user name</param>
        /// <param name="references">references</param>
        /// <param name="notes">work order notes</param>
        /// <param name="isClose">is Close</param>
        /// <param name="workOrderEntities">The work order entity list</param>
        /// <param name="componentList">The component list</param>
        /// <param name="JobNumber">The Production job number</param>
        /// <param name="NextPSNumber">The next Production Job (PS) number</param>
        /// <param name="NextIWONumber">The next Inventory (IWO) number</param>
        /// <param name="TempGUID">The temp GUID </param>
        /// <returns>String </returns>
        public string InsertUpdateInvWorkOrder(bool adjust, string documentNumber, DateTime currentDate, DateTime documentDate, DateTime startDate, DateTime dueDate, string userName, string references, string notes, bool isClose, ObservableCollection<WorkOrderEntity> workOrderEntities, ObservableCollection<InvBOMEntity> componentList, string JobNumber, long NextPSNumber,  long NextIWONumber, string TempGUID)
        {
            // DocumentNumber and documentNumber hold the same value throughout. The lower-case
            // parameter feeds the header and new-job inserts. This copy feeds the existing-job
            // updates, the close step and the document save.
            string DocumentNumber = documentNumber;
            try
            {
                // One outer ReadUncommitted scope wraps the whole save and is completed only just
                // before Done is returned. An early return or an exception leaves it uncompleted,
                // so its transaction rolls back on dispose.
                using (TransactionScope transactionScope = new System.Transactions.TransactionScope(TransactionScopeOption.Required, new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    // This loop lets a failed attempt start over. The header call runs again and
                    // the row loop restarts at the first row. The loop ends through the break at
                    // its bottom once every row is processed with no retry.
                    while (true)
                    {
                        // An adjust save calls the header procedure directly in the outer scope,
                        // with no local catch. Any exception here, error 2627 included, goes to
                        // the outer catch and is rethrown.
                        if (adjust == true)
                        {
                            _dBContext.ProcedureName = "InsertUpdateInvWorkOrder";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("Adjust", adjust);
                            _dBContext.AddParameters("DocumentNumber", documentNumber);
                            _dBContext.AddParameters("CurrentDate", currentDate);
                            _dBContext.AddParameters("DocumentDate", documentDate);
                            _dBContext.AddParameters("StartDate", startDate);
                            _dBContext.AddParameters("DueDate", dueDate);
                            _dBContext.AddParameters("UserName", userName);
                            _dBContext.AddParameters("References", references);
                            // A null or empty notes value is sent as an empty string. The
                            // row-level Notes further down are sent as DBNull instead.
                            _dBContext.AddParameters("Notes", string.IsNullOrEmpty(notes) ? string.Empty : notes);
                            _dBContext.AddParameters("IsClose", isClose);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                        else
                        {
                            // A new order gets a nested Required scope at the same isolation
                            // level, so it joins the outer ambient transaction instead of starting
                            // its own. TransactionScope throws if a nested Required scope asks for
                            // a different isolation level than the ambient one.
                            using (TransactionScope transaction = new System.Transactions.TransactionScope(TransactionScopeOption.Required, new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                            {
                                try
                                {
                                    _dBContext.ProcedureName = "InsertUpdateInvWorkOrder";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("Adjust", adjust);
                                    _dBContext.AddParameters("DocumentNumber", documentNumber);
                                    _dBContext.AddParameters("CurrentDate", currentDate);
                                    _dBContext.AddParameters("DocumentDate", documentDate);
                                    _dBContext.AddParameters("StartDate", startDate);
                                    _dBContext.AddParameters("DueDate", dueDate);
                                    _dBContext.AddParameters("UserName", userName);
                                    _dBContext.AddParameters("References", references);
                                    _dBContext.AddParameters("Notes", string.IsNullOrEmpty(notes) ? string.Empty : notes);
                                    _dBContext.AddParameters("IsClose", isClose);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }
                                catch (SqlException duplication)
                                {
                                    // Primary key violation
                                    if (duplication.Number == 2627)
                                    {
                                        // Error 2627 ends the save with this string instead of
                                        // Done. The nested scope is disposed without Complete,
                                        // which aborts the shared ambient transaction.
                                        return "2627-Primary Key Violation";
                                    }
                                    else
                                    {
                                        // Any other SqlException jumps back to the top of the
                                        // while loop and repeats the header call.
                                        continue;
                                    }
                                }
                                catch (Exception exception)
                                {
                                    throw exception;
                                }
                                // Completing the nested scope only votes for the shared
                                // transaction. The commit depends on the outer scope completing
                                // later.
                                transaction.Complete();
                            }
                        }

                        // Set when a job insert fails with a SqlException other than 2627. After
                        // the row loop it sends control back to the top of the while loop.
                        bool retry = false;
                        // Rows are handled in grid order. This matters for new jobs, because each
                        // TMP row takes the current JobNumber and then advances it.
                        for (int i = 0; i <= (workOrderEntities.Count - 1); ++i)
                        {
                            // A JobNumber containing TMP (case-sensitive) marks a job not saved
                            // yet. Any other value is an existing job, updated in place. Every row
                            // needs a non-null JobNumber for this test.
                            if (workOrderEntities.ElementAt(i).JobNumber.Contains("TMP"))
                            {
                                try
                                {
                                    // Creates the schedule header for the new job under the
                                    // method's JobNumber, not the row's temporary number. An empty
                                    // OrdDocID, Notes or WorkCentre is sent as DBNull.
                                    _dBContext.ProcedureName = "InsertProductionScheduleData";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("ProdNumber", JobNumber);
                                    _dBContext.AddParameters("PartNumber", workOrderEntities.ElementAt(i).PartNumber == null ? DBNull.Value : (object)workOrderEntities.ElementAt(i).PartNumber);
                                    _dBContext.AddParameters("ReqQty", (object)workOrderEntities.ElementAt(i).ReqQty ?? DBNull.Value);
                                    _dBContext.AddParameters("LocName", workOrderEntities.ElementAt(i).Location == null ? DBNull.Value : (object)workOrderEntities.ElementAt(i).Location);
                                    _dBContext.AddParameters("StartDate", (object)startDate ?? DBNull.Value);
                                    _dBContext.AddParameters("DueDate", (object)dueDate ?? DBNull.Value);
                                    _dBContext.AddParameters("CompletedDate", (object)startDate ?? DBNull.Value);
                                    _dBContext.AddParameters("SystemDate", DateTime.Today);
                                    _dBContext.AddParameters("UserName", userName == null ? DBNull.Value : (object)userName);
                                    _dBContext.AddParameters("InvWODocID", documentNumber == null ? DBNull.Value : (object)documentNumber);
                                    _dBContext.AddParameters("OrdDocID", !string.IsNullOrEmpty(workOrderEntities.ElementAt(i).OrdDocID) ? (object)workOrderEntities.ElementAt(i).OrdDocID : DBNull.Value);
                                    _dBContext.AddParameters("Notes", !string.IsNullOrEmpty(workOrderEntities.ElementAt(i).Notes) ? (object)workOrderEntities.ElementAt(i).Notes : DBNull.Value);
                                    _dBContext.AddParameters("IsClose", isClose);
                                    _dBContext.AddParameters("InvWCCode", !string.IsNullOrEmpty(workOrderEntities.ElementAt(i).WorkCentre) ? (object)workOrderEntities.ElementAt(i).WorkCentre : DBNull.Value);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();

                                    // Fetches per-location BOM data for the row's part. Each
                                    // result is copied into a new WorkOrderLocaationData so that
                                    // UseBOM can be set from the component list.
                                    _dBContext.ProcedureName = "GetWOLocationData";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("PartNumber", !string.IsNullOrEmpty(workOrderEntities.ElementAt(i).PartNumber) ? (object)workOrderEntities.ElementAt(i).PartNumber : DBNull.Value);
                                    var wolocationData = _dBContext.ExecWithStoreProcedure<WorkOrderLocaationData>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    List<WorkOrderLocaationData> woDataLoc = new List<WorkOrderLocaationData>();
                                    foreach (var data in wolocationData)
                                    {
                                        WorkOrderLocaationData woData = new WorkOrderLocaationData()
                                        {
                                            PartNumber = data.PartNumber,
                                            BOMQty = data.BOMQty,
                                            LocName = data.LocName,
                                            QtyToUse = data.QtyToUse
                                        };
                                        // Takes UseBOM from the first component whose PartNumber
                                        // matches ignoring case. If no component matches, the
                                        // reset inside the loop leaves UseBOM false. With an empty
                                        // componentList the loop body never runs, and UseBOM keeps
                                        // the value the initializer left.
                                        foreach (var item in componentList)
                                        {
                                            woData.UseBOM = false;
                                            if (string.Compare(data.PartNumber, item.PartNumber, true) == 0)
                                            {
                                                woData.UseBOM = item.UseBOM;
                                                break;
                                            }
                                        }

                                        woDataLoc.Add(woData);
                                    }

                                    _dBContext.Save();

                                    // Writes one schedule detail for the new job per location row
                                    // gathered above.
                                    foreach (var item in woDataLoc)
                                    {
                                        _dBContext.ProcedureName = "InsertProductionScheduleDTData";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("ProdNumber", JobNumber);
                                        _dBContext.AddParameters("PartNumber", item.PartNumber);
                                        _dBContext.AddParameters("LocName", (item.LocName));
                                        // Scales the row's required quantity by QtyToUse per
                                        // BOMQty. For example, QtyToUse 6, BOMQty 3 and row ReqQty
                                        // 5 give the detail 2 × 5 = 10.
                                        _dBContext.AddParameters("ReqQty", (Convert.ToDecimal(item.QtyToUse / item.BOMQty) * workOrderEntities.ElementAt(i).ReqQty));
                                        _dBContext.AddParameters("IsExploded", Convert.ToBoolean(item.UseBOM));
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();
                                    }
                                }
                                catch (SqlException duplication)
                                {
                                    // Primary key violation
                                    if (duplication.Number == 2627)
                                    {
                                        // Handled like the header: error 2627 abandons the whole
                                        // save with this string.
                                        return "2627-Primary Key Violation";
                                    }
                                    else
                                    {
                                        // Other SQL errors stop the row loop, and the while loop
                                        // then restarts from the header call. JobNumber and
                                        // NextPSNumber keep the values earlier rows already
                                        // advanced them to, so restarted TMP rows get later
                                        // numbers.
                                        retry = true;
                                        break;
                                    }
                                }
                                catch (Exception exception)
                                {
                                    throw exception;
                                }

                                // Stores NextPSNumber as the last production job number after each
                                // new job. This happens before the increment below, so the value
                                // stored is the one paired with the job just inserted.
                                _dBContext.ProcedureName = "UpdatePSNumberForLastID";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("NextJobNumber", NextPSNumber);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();

                                InvManufacturedService invManufacturedService = new InvManufacturedService();
                                // Runs SyncManufactured for the new job with 1 and false, the same
                                // arguments used for existing jobs and for closed rows.
                                invManufacturedService.SyncManufactured(JobNumber, 1, false);

                                // Advances to the number for the next TMP row. Trace: with
                                // JobNumber PS-000000050 and NextPSNumber 50 from the caller, the
                                // first TMP row is saved as PS-000000050 and stores 50, and the
                                // second is saved as PS-000000051 and stores 51.
                                NextPSNumber = NextPSNumber + 1;
                                JobNumber = GetNextJobDocNumber(NextPSNumber);
                            }
                            else
                            {
                                // An existing job keeps its number. JobNumber stays the number
                                // for the next "TMP" row.
                                string rowJobNumber = workOrderEntities.ElementAt(i).JobNumber;

                                // Updates the existing job's location and work centre. The
                                // document number sent is the work order being saved, not a value
                                // taken from the row.
                                _dBContext.ProcedureName = "UpdateProductionScheduleDetails";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("DocNumber", DocumentNumber);
                                _dBContext.AddParameters("JobNumber", rowJobNumber);
                                _dBContext.AddParameters("Location", workOrderEntities.ElementAt(i).Location);
                                _dBContext.AddParameters("InvWCCode", !string.IsNullOrEmpty(workOrderEntities.ElementAt(i).WorkCentre) ? (object)workOrderEntities.ElementAt(i).WorkCentre : DBNull.Value);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                                // Each component whose JobNumber equals this row's job has its
                                // location rewritten through its BinIdLong id. String.Compare here
                                // is culture-aware and case-sensitive.
                                foreach (var item in componentList)
                                {
                                    if (String.Compare(rowJobNumber, item.JobNumber) == 0)
                                    {
                                        _dBContext.ProcedureName = "UpdateProductionScheduleDTDetails";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("lngID", item.BinIdLong);
                                        _dBContext.AddParameters("Location", item.LocName);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();
                                    }
                                }

                                InvManufacturedService invManufacturedService = new InvManufacturedService();
                                // Existing jobs are synced under their own number, not under the
                                // running JobNumber.
                                invManufacturedService.SyncManufactured(rowJobNumber, 1, false);
                            }
                        }

                        // A retry skips the break below and goes back to the top of the while
                        // loop.
                        if (retry)
                        {
                            continue;
                        }

                        break;
                    }

                    // Closing runs once, after the loop. It makes one call for the whole document,
                    // then syncs each row using that row's DocNumber instead of its JobNumber.
                    if (isClose)
                    {
                        _dBContext.ProcedureName = "UpdateProductionSchedulebitClearedDetails";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        for (int i = 0; i <= (workOrderEntities.Count - 1); ++i)
                        {
                            InvManufacturedService invManufacturedService = new InvManufacturedService();
                            invManufacturedService.SyncManufactured(workOrderEntities.ElementAt(i).DocNumber, 1, false);
                        }
                    }

                    // Only a new order advances the last inventory work order number, to the
                    // NextIWONumber the caller supplied. An adjust save leaves that counter as it
                    // is.
                    if (!adjust)
                    {
                        _dBContext.ProcedureName = "UpdateWONumber";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("NextJobNumber", NextIWONumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // Documents found under TempGUID are saved against DocumentNumber, inside the
                    // outer scope. An exception here therefore also skips the final Complete.
                    DocumentEntity doc = new DocumentEntity();
                    doc.DocumentNumber = TempGUID;
                    List<DocumentEntity> docs = new List<DocumentEntity>(_commonService.DocumentsSearch(doc));
                    _commonService.SaveDocumentData(docs, DocumentNumber);
                    TempGUID = DocumentNumber;

                    // Completing the outer scope is what lets the work commit. Done is returned
                    // only on this path.
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// function get the maximum next Job number
        /// </summary>
        /// <param name="addIncrement">add Increment</param>
        /// <returns>The Next Job Number</returns>
        private string GetNextJobDocNumber(long addIncrement = 0)
        {
            // Builds a job number as PS- plus the value left-padded with zeros to nine digits. For
            // example, 123 gives PS-000000123 and the default 0 gives PS-000000000.
            long start;
            string strNumber = "";
            start = addIncrement;
            // The zero count is nine minus the digit count. A value with nine or more digits gets
            // no padding, so 1234567890 gives PS-1234567890.
            for (int i = 1; i <= (9 - Convert.ToString(start).Length); ++i)
            {
                strNumber += "0";
            }

            return "PS-" + strNumber + start.ToString();
        }

        /// <summary>
        /// Get CustName by order doc number
        /// </summary>
        /// <param name="docNumber">order document number</param>
        /// <returns>Cust Name</returns>
        public string GetCustNameByOrderDoc(string docNumber)
        {
            try
            {
                // Looks up the customer name for an order document through the OrdDocID parameter.
                // Returns null when the procedure yields no row.
                _dBContext.ProcedureName = "GetCustNameByOrderDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdDocID", docNumber);
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inventory BOM notes by part number.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <returns>InventoryEntity</returns>
        public InventoryEntity GetBOMNotesByPartNumber(string partNumber)
        {
            try
            {
                // Returns the first InventoryEntity row for the part, or null when there is none.
                _dBContext.ProcedureName = "GetBOMNotesByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fill up the grid to pick the items from different warehouses
        /// </summary>
        /// <param name="docNumber">The work order document number</param>
        /// <param name="locationCriteria">Location criteria string</param>
        /// <returns>dataset containing the work order data</returns>
        public DataSet FillWorkOrderData(string docNumber, string locationCriteria)
        {
            try
            {
                // Unlike the other calls, this one hands the procedure name and the Parameters
                // collection itself to ExecWithStoreProcedureDataset and returns a whole DataSet.
                // locationCriteria is passed as an ordinary parameter value.
                _dBContext.ProcedureName = "FillWorkOrderData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LocationCriteria", locationCriteria);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the warehouse details based on part number and location.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="location">The location.</param>
        /// <returns>InvLocationPickerEntity object</returns>
        public InvLocationPickerEntity GetWarehouseDetails(string partNumber, string location)
        {
            try
            {
                // Sends both the part and the location to GetInvWorkWarehouseDetails and returns
                // its first row, or null when there is none.
                _dBContext.ProcedureName = "GetInvWorkWarehouseDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                return _dBContext.ExecWithStoreProcedure<InvLocationPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
