/*
 * Reads and writes production schedule documents, their component lines and related work-centre
 * and inventory data through the _dBContext inherited from BaseService. Most methods follow the
 * same order: set ProcedureName, call CreateParameters, add named parameters, run the procedure,
 * and often call Save. The list of InvBOMEntity rows returned by GetInvBomDetailsBaseOnPartNumber
 * is the same type that InsertProductionScheduleDT turns into component lines for a document
 * created by InsertProductionSchedule. GetLastId works out a candidate next document number and
 * UpdateLastIdForPS writes a number back. Errors are rethrown, except duplicate keys in
 * InsertProductionSchedule, which come back as a return string.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.Entities.Inventory;
using Palladium.Model;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// The class keeps no fields of its own, and every method writes ProcedureName and Parameters
    /// on the shared _dBContext. Calls on one instance must therefore run one after another, or one
    /// call's parameters can mix with another's.
    /// </summary>
    public class InvProductionScheduleService : BaseService
    {
        public InvProductionScheduleService() : base(false)
        {
        }
        /// <summary>
        /// Get InvWorkCentre
        /// </summary>
        /// <returns>Returns InvWorkCentre</returns> 
        public IEnumerable<InvWorkCentreEntity> GetInvWorkCentre()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvWorkCentre";
                _dBContext.CreateParameters();
                // ToList runs the procedure and reads every row before Save is called, so the list
                // is complete when it is returned.
                var entity = _dBContext.ExecWithStoreProcedure<InvWorkCentreEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get InvWorkCentre Order By Description
        /// </summary>
        /// <returns>Returns InvWorkCentre</returns> 
        public IEnumerable<InvWorkCentreEntity> GetInvWorkCentreOrderByDescription()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvWorkCentreOrderByDescription";
                _dBContext.CreateParameters();
                var entity = _dBContext.ExecWithStoreProcedure<InvWorkCentreEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get ProductionScheduleData
        /// </summary>
        /// <returns>Returns ProductionScheduleData</returns> 
        public IEnumerable<ProductionScheduleEntity> GetProductionDocument(string prodNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetProductionDocument";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProdNumber", prodNumber);
                var entity = _dBContext.ExecWithStoreProcedure<ProductionScheduleEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Work Center Description
        /// </summary>
        /// <returns>Returns list of WorkCenter Description strings</returns>
        public IEnumerable<string> GetWorkCenterDescription()
        {
            try
            {
                // The query is deferred, so it runs only when the caller enumerates it, outside
                // this try block. It is ordered by code rather than by description, the same
                // ordering as GetWorkCenterCode, so the two sequences line up position by
                // position.
                return _dBContext.Repository<tblInvWorkCentre>().Table().OrderBy(x => x.strInvWCCode).Select(a => a.strDesc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Work Center Code
        /// </summary>
        /// <returns>Returns list of WorkCenter Code strings</returns>
        public IEnumerable<string> GetWorkCenterCode()
        {
            try
            {
                // The query is deferred like GetWorkCenterDescription's and uses the same
                // ordering, so the code at each position matches the description at that position.
                return _dBContext.Repository<tblInvWorkCentre>().Table().OrderBy(x => x.strInvWCCode).Select(a => a.strInvWCCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Production Schedule Details
        /// </summary>
        /// <returns>Returns Production Schedule Details</returns> 
        public IEnumerable<ProductionScheduleEntity> GetProductionScheduleDetails(string selectedWorkCentre, string selectedJobFilter, string selectedworkCentreCodeList, string wcSelected, bool isJob, DateTime StartDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetProductionScheduleDetails";
                _dBContext.CreateParameters();
                // A null, empty or whitespace-only work centre is sent as SQL NULL. JobFilter and
                // WCSelected below are passed exactly as given.
                _dBContext.AddParameters("WorkCentre", string.IsNullOrWhiteSpace(selectedWorkCentre) ? System.DBNull.Value : (object)selectedWorkCentre);
                _dBContext.AddParameters("JobFilter", selectedJobFilter);
                // A blank code list is also sent as SQL NULL rather than as an empty string.
                _dBContext.AddParameters("WorkCentreCodeList", string.IsNullOrWhiteSpace(selectedworkCentreCodeList) ? System.DBNull.Value : (object)selectedworkCentreCodeList);
                _dBContext.AddParameters("WCSelected", wcSelected);
                _dBContext.AddParameters("IsJob", isJob);
                // Only the date part reaches the procedure, formatted as year-month-day text, so
                // any time of day on StartDate is dropped.
                _dBContext.AddParameters("SQStartDate", StartDate.ToString("yyyy-MM-dd"));
                return _dBContext.ExecWithStoreProcedure<ProductionScheduleEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Last Id
        /// </summary>
        /// <returns>Returns LastID</returns> 
        public long GetLastId()
        {
            try
            {
                _dBContext.ProcedureName = "GetLastId";
                _dBContext.CreateParameters();

                // The next number is the largest stored lngPSNumber plus one, so a highest value
                // of 1041 yields 1042. On an empty table Max throws. Reading the value does not
                // reserve it, so the number is recorded only when UpdateLastIdForPS runs.
                var lngPSNumber = _dBContext.Repository<tblLastID>().Table().Select(a => a.lngPSNumber).Max() + 1;
                return lngPSNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// UpdateLastIDForPS
        /// </summary>
        /// <returns>Returns Done</returns> 
        public string UpdateLastIdForPS(long pSNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateLastIdForPS";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Num", pSNumber);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Minimum or Maximum Document Number
        /// </summary>
        /// <returns>Returns Minimum or Maximum Document Number</returns> 
        public string GetMinMaxProdNumber(string docNumber, bool isPrev)
        {
            try
            {
                _dBContext.ProcedureName = "GetMinMaxProdNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsPrev", isPrev);

                // FirstOrDefault returns null when the procedure returns no row, so callers must
                // handle a null document number.
                var entity = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Delete Production Document Information
        /// </summary>
        /// <returns>Returns Done</returns> 
        public string DeleteProductionDocument(string docNumber)
        {
            try
            {
                // The delete and Save commit only if scope.Complete is reached. An exception
                // before that point leaves the scope incomplete, and disposing it rolls the work
                // back.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteProductionDocument";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get User Info For Production 
        /// </summary>
        /// <returns>Returns User Info For Production</returns> 
        public OrderDocEntity GetUserDataForProduction(string docNumber)
        {
            try
            {
                // Only SystemDate and UserName are filled. Null is returned when no schedule has
                // this document number.
                return _dBContext.Repository<tblProductionSchedule>().Table().Where(i => i.strProdNumber == docNumber).Select(productionDoc => new OrderDocEntity()
                {
                    SystemDate = productionDoc.dteSystemDate,
                    UserName = productionDoc.strUserName,
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// GetInvBomDetailsBaseOnPartNumber
        /// </summary>
        /// <returns>Return InvBomDetails</returns> 
        public IEnumerable<InvBOMEntity> GetInvBomDetailsBaseOnPartNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvBomDetailsBaseOnPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // The result is returned without ToList and without Save, unlike the work-centre
                // reads above.
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Insert ProductionSchedule
        /// </summary> 
        /// <returns>Returns Done</returns>
        public string InsertProductionSchedule(string prodNumber, string partNumber, decimal reqQty, string locationName, DateTime startDate, DateTime duoDate, bool isDisassembleChecked, bool isManufactureCompleteChecked, DateTime completionDate, decimal manufacturedQty, string assemblyNumber, DateTime systemDate, string userName, bool cleared, string woDOCID, string ordDOCID, string notes, string wcCodes)
        {
            try
            {
                _dBContext.ProcedureName = "InsertProductionSchedule";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProdNumber", prodNumber);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("ReqQty", reqQty);
                // Only null becomes DEFAULT; an empty string is passed as is.
                _dBContext.AddParameters("LocationName", locationName ?? "DEFAULT");
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("DuoDate", duoDate);
                _dBContext.AddParameters("IsDisassembleChecked", isDisassembleChecked);
                _dBContext.AddParameters("IsManufactureCompleteChecked", isManufactureCompleteChecked);
                _dBContext.AddParameters("CompletionDate", completionDate);
                _dBContext.AddParameters("ManufacturedQty", manufacturedQty);
                // A blank assembly number becomes SQL NULL, whereas WoDOCID, OrdDOCID and Notes
                // below become NULL only when they are null, so empty strings for those reach the
                // procedure unchanged.
                _dBContext.AddParameters("AssemblyNumber", !string.IsNullOrWhiteSpace(assemblyNumber) ? (object)assemblyNumber : DBNull.Value);
                _dBContext.AddParameters("SystemDate", systemDate);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Cleared", cleared);
                _dBContext.AddParameters("WoDOCID", woDOCID == null ? DBNull.Value : (object)woDOCID);
                _dBContext.AddParameters("OrdDOCID", ordDOCID == null ? DBNull.Value : (object)ordDOCID);
                _dBContext.AddParameters("Notes", notes == null ? DBNull.Value : (object)notes);
                // The display value "<< None >>" is turned into SQL NULL; any other value,
                // including null, is passed through unchanged.
                _dBContext.AddParameters("WcCodes", wcCodes == "<< None >>" ? DBNull.Value : (object)wcCodes);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (SqlException sqlException)
            {
                // SQL Server error 2627 is a primary key or unique constraint violation. It is
                // reported through the return string instead of an exception, so callers must
                // compare the result with "Done".
                if (sqlException.Number == 2627)
                {
                    return "2627-Primary Key Violation";
                }
                // Any other SqlException is rethrown with throw, which keeps its original stack
                // trace.
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // This line is reached only when the insert and Save both succeed.
            return "Done";
        }
        /// <summary>
        /// Insert ProductionScheduleDT
        /// </summary>
        /// <returns>Returns Done</returns> 
        public string InsertProductionScheduleDT(List<InvBOMEntity> invBOM, string docNumber, decimal reqQty)
        {
            try
            {
                decimal qtyToUseTot;
                decimal qtyToUseNew = default;
                // All component lines are written in one transaction, so either every BOM row is
                // inserted or none is.
                using (TransactionScope scope = new TransactionScope())
                {
                    foreach (InvBOMEntity invBOMEntity in invBOM)
                    {
                        // The quantity is reset for every row; without this, a row with BOMQty of
                        // zero or less would reuse the previous row's quantity instead of getting
                        // 0.
                        qtyToUseNew = default;
                        if (invBOMEntity.BOMQty > 0)
                        {
                            // The component quantity is scaled by the ordered quantity and divided
                            // by the BOM quantity. For example, QtyToUse 2, reqQty 10 and BOMQty 4
                            // give 20 / 4 = 5. A decimal overflow throws and rolls back the
                            // transaction.
                            qtyToUseTot = invBOMEntity.QtyToUse * reqQty;
                            qtyToUseNew = Convert.ToDecimal(qtyToUseTot / invBOMEntity.BOMQty);
                        }
                        _dBContext.ProcedureName = "InsertProductionScheduleDT";
                        // The parameters are rebuilt for each BOM row, so each insert carries only
                        // that row's values.
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ProdNumber", docNumber);
                        _dBContext.AddParameters("PartNumber", invBOMEntity.PartNumber);
                        _dBContext.AddParameters("LocName", invBOMEntity.LocName);
                        _dBContext.AddParameters("ReqQty", qtyToUseNew);
                        _dBContext.AddParameters("Exploded", false);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                    }
                    scope.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Update Production Schedule
        /// </summary>
        /// <returns>Returns Done</returns> 
        public string UpdateProductionSchedule(bool isManufactureCompleteChecked, DateTime completionDate, DateTime? completionTime, decimal manufacturedQty, string assemblyNumber, string docNumber, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateProductionSchedule";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsManufactureCompleteChecked", isManufactureCompleteChecked);
                // The date part of completionDate is combined with the time of day from
                // completionTime by formatting both as text and parsing the result back. For
                // example, a completion date with a time of 14:30:00 becomes that day at 14:30:00.
                // A null completionTime converts to DateTime.MinValue, which gives midnight. Both
                // formatting and parsing use the current culture.
                _dBContext.AddParameters("CompletionDate", Convert.ToDateTime(completionDate.ToShortDateString() + " " + Convert.ToDateTime(completionTime).ToLongTimeString()));
                _dBContext.AddParameters("ManufacturedQty", manufacturedQty);
                // An empty assembly number is sent as a single space. A null assemblyNumber throws
                // on Length before the procedure runs.
                _dBContext.AddParameters("AssemblyNumber", (assemblyNumber.Length) > 0 ? assemblyNumber : " ");
                _dBContext.AddParameters("DocNumber", docNumber);
                // SystemDate is always today's date at midnight, not a value supplied by the
                // caller.
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("UserName", userName);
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
        /// UpdateWorkOrder
        /// </summary>
        /// <returns>Returns Done</returns> 
        public string UpdateWorkOrder(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateWorkOrder";
                _dBContext.CreateParameters();
                // Only the document number is passed. Which work order rows change is decided
                // inside the procedure.
                _dBContext.AddParameters("DocNumber", docNumber);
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
        /// Get Production Schedule DT Details
        /// </summary>
        /// <returns>Get Production Schedule DT Details</returns>
        public IEnumerable<ProductionScheduleEntity> GetProductionScheduleDTDetails(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetProductionScheduleDTDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProdNumber", docNumber);

                // The result is returned without ToList and without Save, the same as the other
                // detail reads in this class.
                return _dBContext.ExecWithStoreProcedure<ProductionScheduleEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get IIEM Last PPUnit Cost And Buy To Stock
        /// </summary>
        /// <returns>Get IIEM Last PPUnit Cost And Buy To Stock</returns>
        public InvEntity GetInvLastPPUnit(string partNumber)
        {
            try
            {
                // Only LastPPUnit and BuyToStock are filled. Null is returned when no inventory
                // row has this part number.
                return _dBContext.Repository<tblInv>().Table().Where(i => i.strPartNumber == partNumber).Select(invEntity => new InvEntity()
                {
                    LastPPUnit = invEntity.decLastPPUnit,
                    BuyToStock = invEntity.decBuyToStock,
                })
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// GetInvExtDetailsForPartNumber
        /// </summary>
        /// <returns>Get Inv Ext Details For a Part Number</returns>
        public IEnumerable<InvExtEntity> GetInvExtDetailsForPartNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvExtDetailsForPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // The result is returned without materialising it and without Save.
                return _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Production Job Fill Data Set
        /// </summary>
        /// <returns>Production Jobs Fill Data Set</returns>
        public DataSet GetProductionJobFillDataSet(string docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetProductionJobFillDataSet";
                _dBContext.CreateParameters();
                // A null document number is sent as SQL NULL.
                _dBContext.AddParameters("DocumentNumber", docnumber == null ? DBNull.Value : (object)docnumber);

                // Unlike the other methods, this one passes the procedure name and the Parameters
                // collection itself rather than GetExecuteSqlCommand and an array copy, and it
                // returns the result as a DataSet.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
