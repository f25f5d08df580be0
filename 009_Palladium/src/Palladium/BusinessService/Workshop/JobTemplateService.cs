/*
 * Reads and writes workshop job templates through the shared _dBContext inherited from
 * BaseService: header rows in tblWSJobTemplate and line rows in tblWSJobTemplateDT. Lists come
 * from stored procedures, called by setting ProcedureName and running CreateParameters before
 * executing. Single-record lookups use LINQ queries over repository tables, projected straight
 * into entity objects so that only the listed columns are read. Saving sends the header fields and
 * every line in one stored procedure call inside a TransactionScope. Removal goes by template
 * code, and each method catches any exception and throws it again to the caller.
 */
using System;
using System.Collections.Generic;
using Palladium.Entities;
using System.Linq;
using Palladium.Model.DBContext;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Data;
using System.Transactions;
using Palladium.BusinessService;
using Palladium.Model;
using Palladium.Common.Helpers;

namespace Palladium.BusinessService.Workshop
{
    /// <summary>
    /// Holds no state of its own; every method works through the inherited _dBContext, so the
    /// procedure name and parameters left on it by one call can still be there for the next.
    /// </summary>
    public class JobTemplateService : BaseService
    {
        #region public methods

        public JobTemplateService() : base(false) { }

        public IEnumerable<JobTemplateEntity> GetJobTemplateList()
        {
            try
            {
                // No parameter is added after CreateParameters, so GetJobTemplates runs with no
                // arguments and the procedure name is its only input.
                _dBContext.ProcedureName = "GetJobTemplates";
                _dBContext.CreateParameters();

                var JobTemplateData = _dBContext.ExecWithStoreProcedure<JobTemplateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // ToList reads every row into memory before returning, so the caller gets a
                // finished list rather than a pending query.
                return JobTemplateData.ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string GetLastJobTemplateID()
        {
            try
            {
                // Casting to long? makes Max give null on an empty table instead of throwing. For
                // example, no rows gives null and then "0", while rows with IDs 3 and 7 give "7".
                var max = _dBContext.Repository<tblWSJobTemplate>().Table().Max(a => (long?)a.JobTemplateID);
                return (max ?? 0).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public JobTemplateEntity GetJobTemplateFromID(long jobTemplateID)
        {
            try
            {
                // The Select runs inside the query, so only these columns are fetched.
                // FirstOrDefault returns null when no header has this ID.
                return _dBContext.Repository<tblWSJobTemplate>().Table().Where(a => a.JobTemplateID == jobTemplateID).Select(jobTemplate => new JobTemplateEntity
                {
                    JobTemplateID = jobTemplate.JobTemplateID,
                    JobTemplateCode = jobTemplate.JobTemplateCode,
                    JobTemplateDescription = jobTemplate.JobTemplateDescription,
                    ServiceableItemTypeCode = jobTemplate.ServiceableItemTypeCode,
                    IsInactive = jobTemplate.IsInactive,
                    FrequencyOfService = jobTemplate.FrequencyOfService,
                    Notes = jobTemplate.Notes,
                    InventoryTotal = jobTemplate.InventoryTotal,
                    LabourTotal = jobTemplate.LabourTotal,
                    BuyOutsTotal = jobTemplate.BuyOutsTotal,
                    RecoveryTotal = jobTemplate.RecoveryTotal,
                    Total = jobTemplate.Total,
                    InventoryTotalF = jobTemplate.InventoryTotalF,
                    LabourTotalF = jobTemplate.LabourTotalF,
                    BuyOutsTotalF = jobTemplate.BuyOutsTotalF,
                    RecoveryTotalF = jobTemplate.RecoveryTotalF,
                    TotalF = jobTemplate.TotalF,
                    CreatedDate = jobTemplate.CreatedDate,
                    UpdatedDate = jobTemplate.UpdatedDate,
                    CreatedBy = jobTemplate.CreatedBy,
                    UpdatedBy = jobTemplate.UpdatedBy
                }).FirstOrDefault();
            }

            catch (Exception ex)
            {

                throw ex;
            }
        }
        public IEnumerable<JobTemplateDTEntity> GetJobTemplateDTFromID(long jobTemplateID)
        {
            try
            {
                // Returns all lines for the template, or an empty list when it has none. No
                // OrderBy is applied, so the lines are not guaranteed to come back in LineNo
                // order.
                return _dBContext.Repository<tblWSJobTemplateDT>().Table().Where(a => a.JobTemplateID == jobTemplateID).Select(jobTemplate => new JobTemplateDTEntity
                {
                    ID = jobTemplate.ID,
                    JobTemplateID = jobTemplate.JobTemplateID,
                    LineNo = jobTemplate.LineNo,
                    PartNumber = jobTemplate.PartNumber,
                    Location = jobTemplate.Location,
                    PartDesc = jobTemplate.PartDesc,
                    Qty = jobTemplate.Qty,
                    Unit = jobTemplate.Unit,
                    ItemType = jobTemplate.ItemType,
                    Currency = jobTemplate.Currency,
                    IsForeign = jobTemplate.IsForeign,
                    LineDiscPerc = jobTemplate.LineDiscPerc,
                    LineDiscAmt = jobTemplate.LineDiscAmt,
                    LineDiscAmtF = jobTemplate.LineDiscAmtF,
                    Price = jobTemplate.Price,
                    Amount = jobTemplate.Amount,
                    CreatedDate = jobTemplate.CreatedDate,
                    UpdatedDate = jobTemplate.UpdatedDate,
                    CreatedBy = jobTemplate.CreatedBy,
                    UpdatedBy = jobTemplate.UpdatedBy,
                    BuyoutCost = jobTemplate.BuyoutCost
                }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the header and its whole set of lines in one stored procedure call. On success it
        /// returns the fixed string "Done", and any exception reaches the caller.
        /// </summary>
        public string SaveJobTemplate(JobTemplateEntity selectedJobTemplateEntity, ObservableCollection<JobTemplateDTEntity> jobTemplateDTEntity)
        {
            try
            {
                // This empty line entity holds no data. It is only handed to
                // CreateSqlTableTypePara together with the real collection.
                JobTemplateDTEntity tEPD = new JobTemplateDTEntity();
                // If an exception is thrown before Complete, disposing the scope rolls back the
                // procedure call and the Save.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // Only the SqlServer provider writes anything. For any other provider the
                    // scope is completed with no work and "Done" is still returned.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        _dBContext.CreateParameters();
                        // SQL Server binds the @ placeholders in the command text by the
                        // SqlParameter names. The creator is sent as @PL_HomeCurrentUser, taken
                        // from CreatedBy. The line collection goes as one table-valued parameter,
                        // @tblJobTemplateDT, so the procedure gets header and lines in the same
                        // call.
                        _dBContext.ExecuteWithStoreProcedure
                            ("SaveJobTemplate @JobTemplateID, @JobTemplateCode, @JobTemplateDescription, @ServiceableItemTypeCode, @IsInactive, @FrequencyOfService, @Notes, @InventoryTotal, @LabourTotal, @BuyOutsTotal, @RecoveryTotal, @Total, @InventoryTotalF, @LabourTotalF, @BuyOutsTotalF, @RecoveryTotalF, @TotalF, @PL_HomeCurrentUser,@CreatedDate,@tblJobTemplateDT"
                             , new SqlParameter("JobTemplateID", SqlDbType.BigInt) { Value = selectedJobTemplateEntity.JobTemplateID }
                             , new SqlParameter("JobTemplateCode", SqlDbType.NVarChar) { Value = selectedJobTemplateEntity.JobTemplateCode }
                             , new SqlParameter("JobTemplateDescription", SqlDbType.NVarChar) { Value = selectedJobTemplateEntity.JobTemplateDescription }
                             , new SqlParameter("ServiceableItemTypeCode", SqlDbType.NVarChar) { Value = selectedJobTemplateEntity.ServiceableItemTypeCode }                    
                             , new SqlParameter("IsInactive", SqlDbType.Bit) { Value = selectedJobTemplateEntity.IsInactive }                                               
                             , new SqlParameter("FrequencyOfService", SqlDbType.Money) { Value = selectedJobTemplateEntity.FrequencyOfService }                         
                             , new SqlParameter("Notes", SqlDbType.NVarChar) { Value = selectedJobTemplateEntity.Notes }                                               
                             , new SqlParameter("InventoryTotal", SqlDbType.Money) { Value = selectedJobTemplateEntity.InventoryTotal }                                               
                             , new SqlParameter("LabourTotal", SqlDbType.Money) { Value =selectedJobTemplateEntity.LabourTotal }                                               
                             , new SqlParameter("BuyOutsTotal", SqlDbType.Money) { Value = selectedJobTemplateEntity.BuyOutsTotal }                                               
                             , new SqlParameter("RecoveryTotal", SqlDbType.Money) { Value = selectedJobTemplateEntity.RecoveryTotal }                                               
                             , new SqlParameter("Total", SqlDbType.Money) { Value = selectedJobTemplateEntity.Total }                         
                             , new SqlParameter("InventoryTotalF", SqlDbType.Money) { Value = selectedJobTemplateEntity.InventoryTotalF }                         
                             , new SqlParameter("LabourTotalF", SqlDbType.Money) { Value = selectedJobTemplateEntity.LabourTotalF }           
                             , new SqlParameter("BuyOutsTotalF", SqlDbType.Money) { Value = selectedJobTemplateEntity.BuyOutsTotalF }                        
                             , new SqlParameter("RecoveryTotalF", SqlDbType.Money) { Value = selectedJobTemplateEntity.RecoveryTotalF }                          
                             , new SqlParameter("TotalF", SqlDbType.Money) { Value =selectedJobTemplateEntity.TotalF }                                
                             , new SqlParameter("PL_HomeCurrentUser", SqlDbType.NVarChar) { Value = selectedJobTemplateEntity.CreatedBy }
                             , new SqlParameter("CreatedDate", SqlDbType.DateTime) { Value = selectedJobTemplateEntity.CreatedDate }
                             , CommonGeneric<JobTemplateDTEntity>.CreateSqlTableTypePara(jobTemplateDTEntity, tEPD, "@tblJobTemplateDT"));
                        // Save runs inside the scope, so it commits or rolls back together with
                        // the procedure call.
                        _dBContext.Save();


                        // Parameters are cleared after the save so they are not left on the shared
                        // context for the next call.
                        _dBContext.ClearParameters();
                    }
                    // Marks the scope to commit; it is reached only when nothing before it threw.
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
        /// Deletes by template code, not by ID. It returns "Done" whenever the procedure and Save
        /// run without an exception, even if no template had that code.
        /// </summary>
        public string RemoveJobTemplate(string jobTemplateCode)
        {
            try
            {
                // Clearing first drops any parameters left on the shared context by an earlier
                // call. The procedure name is then set, and the code parameter is added only after
                // CreateParameters.
                _dBContext.ClearParameters();
                _dBContext.ProcedureName = "DeleteJobTemplate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JobTemplateCode", jobTemplateCode);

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
        /// Looks up one inventory part by an exact match on strPartNumber and returns null when
        /// there is none. Only the fields mapped below are filled on the InvEntity.
        /// </summary>
        public InvEntity GetInventoryDetails(string partNumber)
        {
            try
            {
                return _dBContext.Repository<tblInv>().Table().Where(a => a.strPartNumber == partNumber).Select(inv => new InvEntity
                {
                    PartNumber = inv.strPartNumber,
                    Desc = inv.strDesc,
                    Type = inv.intType,
                    StockUnit = inv.strStockUnit,
                    DefaultSaleQty = inv.decDefSaleQty,
                    SellUnit = inv.strSellUnit,
                    SellStockUnit = inv.strSellStockUnit,
                    SellFromStock = inv.decSellFromStock,
                    AllowPriceChg = inv.bitAllowPriceChg,
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Each row from GetJobTemplateIDList is read as a single string. The result is returned as
        /// ExecWithStoreProcedure gives it, without ToList.
        /// </summary>
        public IEnumerable<string> GetJobTemplateIDList()
        {
            try
            {
                _dBContext.ProcedureName = "GetJobTemplateIDList";
                _dBContext.CreateParameters();


                var JobTemplateData = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return JobTemplateData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public long GetJobTemplateIdFromCode(string jobTemplateCode)
        {
            try
            {
                
                // Selecting a long and then FirstOrDefault gives 0 when no template has this code,
                // so callers must read 0 as "not found". If codes repeat, the ID returned is
                // whichever matching row comes first.
                return _dBContext.Repository<tblWSJobTemplate>().Table().Where(a => a.JobTemplateCode == jobTemplateCode).Select( a=>a.JobTemplateID).FirstOrDefault();             
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns true when any tblWSProcessDoc or tblWSInvoiceDoc row references the template ID.
        /// For example, 0 process docs and 2 invoice docs gives true, and 0 and 0 gives false.
        /// </summary>
        public bool CheckJobTemplateExists(long jobTemplateID)
        {
            try
            {
                // Both counts are always run, even when the first is already above zero. The
                // variable names stay as written: invoiceDocResult counts tblWSProcessDoc rows and
                // serviceDocResult counts tblWSInvoiceDoc rows.
                var invoiceDocResult = _dBContext.Repository<tblWSProcessDoc>().Table().Where(a => a.JobTemplateID == jobTemplateID).Count();
                var serviceDocResult = _dBContext.Repository<tblWSInvoiceDoc>().Table().Where(a => a.JobTemplateID == jobTemplateID).Count();
                if (invoiceDocResult > 0 || serviceDocResult > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
