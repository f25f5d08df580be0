/*
 * Builds the database-side data for workshop documents: it turns serial and lot adjustments into
 * streamed SqlDataRecord rows, removes a quotation document and its sync records, reads document
 * lines through stored procedures, and queues split payments. Almost every method works through
 * the shared _dBContext in the same order: set ProcedureName, call CreateParameters, add each
 * named parameter, then execute and, for writes, Save. That order matters because the procedure
 * name and parameter list live on the shared context between calls. Split-payment entries are
 * appended to the shared _invoiceDocSplitPmtList instead of being written directly.
 */
#region Using Directives

using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using Common = NorreLio.Obberen.Common;
using Palladium.Model.DBContext;
using Palladium.Entities;
using Palladium.Common;
using System.Transactions;
using Palladium.Model;
using Palladium.Model.GenericRepository;
using Microsoft.SqlServer.Server;

#endregion Using Directives

namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        /// <summary>
        /// Maps each tracking entity to one 16-column record. Because the method is an iterator,
        /// nothing runs until the caller enumerates the result, and the same SqlDataRecord instance
        /// is filled and yielded on every pass. A consumer must read each row before moving to the
        /// next, since the following iteration overwrites its values.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(
            IEnumerable<SerialNumberTrackingEntity> serialNumberTrackingEntity)
        {
            // The Set calls below address columns by ordinal, so this declaration order fixes what
            // 0 to 15 mean: 0 PartNumber through 15 BinID. Reordering or inserting a column here
            // shifts every ordinal in the loop.
            var lineRow = new SqlDataRecord(new SqlMetaData("PartNumber",SqlDbType.NVarChar, 50),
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
            foreach (var row in serialNumberTrackingEntity)
            {                
                lineRow.SetSqlString(0, row.PartNumber);
                lineRow.SetSqlString(1, row.SerialNumber);
                lineRow.SetSqlString(2, row.UserName);
                lineRow.SetSqlByte(3, row.Type);
                // This overload always sends SerialLotQty as SQL NULL, whatever the entity holds.
                lineRow.SetSqlMoney(4, System.Data.SqlTypes.SqlMoney.Null);
                lineRow.SetSqlString(5, row.DocID);
                lineRow.SetSqlInt32(6, row.LineNo);
                lineRow.SetSqlMoney(7, row.Qty);
                lineRow.SetSqlString(8, row.Location);
                lineRow.SetSqlByte(9, row.Status);
                lineRow.SetSqlBoolean(10, row.Isexpired);
                // A null ExpiryDate becomes SqlDateTime.Null. Any other value goes through
                // Convert.ToDateTime before it is stored in the SmallDateTime column.
                if (row.ExpiryDate == null)
                    lineRow.SetSqlDateTime(11, System.Data.SqlTypes.SqlDateTime.Null);
                else
                lineRow.SetSqlDateTime(11, Convert.ToDateTime(row.ExpiryDate));
         
                // This overload always sends the dimension flag as false and DimensionDate as
                // NULL.
                lineRow.SetSqlBoolean(12, false);
                lineRow.SetSqlDateTime(13, System.Data.SqlTypes.SqlDateTime.Null);
                lineRow.SetSqlDateTime(14, row.UpdatedDate);
                lineRow.SetSqlInt64(15, row.BinId);               

                // The yielded object is the reused lineRow, not a copy.
                yield return lineRow;                
            }
        }

        /// <summary>
        /// Streams records from the helper's SerialNumberAdjusts in the same 16-column layout as
        /// the overload above. UserName and DocID come from ProcessDocEntity, so every row in one
        /// call carries the same creator and document ID. SerialLotQty and Status are derived here
        /// from the sign of the quantity instead of being copied.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(
            WorkshopHelperEntity workshopHelper)
        {
            var lineRow = new SqlDataRecord(new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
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
            // Only adjustments whose LastDoc is null or empty are sent. Rows already tied to a
            // previous document are skipped.
            foreach (var row in workshopHelper .SerialNumberAdjusts.Where(s => string.IsNullOrEmpty(s.LastDoc)))
            {
                lineRow.SetSqlString(0, row.PartNumber);
                lineRow.SetSqlString(1, row.SerialNumber);
                lineRow.SetSqlString(2, workshopHelper.ProcessDocEntity.CreatedBy);
                // Convert.ToByte throws OverflowException if SerialLotType is outside 0 to 255,
                // which stops the enumeration partway through.
                lineRow.SetSqlByte(3, Convert.ToByte(row.SerialLotType));
                // Column 4 is not set at this point. Its value depends on the quantity sign rule
                // below.
                lineRow.SetSqlString(5, workshopHelper.ProcessDocEntity.ProcessDocID);
                lineRow.SetSqlInt32(6, row.LineNumber);
                lineRow.SetSqlMoney(7, row.Quantity);
                lineRow.SetSqlString(8, row.Location);
                decimal serialQty;
                // A negative quantity is an outgoing movement. For a lot, the lot quantity is the
                // magnitude, so -3 becomes 3. For a serial it is 0. A zero or positive quantity is
                // incoming and is sent unchanged, so 0 gives status In with quantity 0.
                if (row.Quantity < 0)
                {
                    lineRow.SetSqlByte(9, Convert.ToByte(Palladium.Common.Enums.SerialNumberStatusEnum.StatusOut));
                    if (row.SerialLotType == (int)Palladium.Common.Enums.SerialLotTypeEnum.Lot)
                    {
                        serialQty = (row.Quantity * -1);
                    }
                    else
                    {
                        serialQty = 0;
                    }
                }
                else
                {
                    lineRow.SetSqlByte(9,  Convert.ToByte(Palladium.Common.Enums.SerialNumberStatusEnum.StatusIn));
                    serialQty = row.Quantity;
                }

                // This value is sent as SerialLotQty at column 4, so the sign rule above is what
                // reaches the database for the serial or lot quantity.
                lineRow.SetSqlMoney(4, serialQty);
                lineRow.SetSqlBoolean(10, row.IsExpiryDateExists);
                lineRow.SetSqlDateTime(13, System.Data.SqlTypes.SqlDateTime.Null);
                // UpdatedDate is today's date at midnight, not the adjustment's own time.
                lineRow.SetSqlDateTime(14, DateTime.Today);
                // The dimension bit mirrors IsDimensionExists, while DimensionDate above always
                // stays NULL.
                if (row.IsDimensionExists)
                {
                    lineRow.SetSqlBoolean(12, true);
                }
                else
                {
                    lineRow.SetSqlBoolean(12, false);
                }

                // A null BinID is sent as SqlInt64.Null. Any other value is converted to a 64-bit
                // integer.
                lineRow.SetSqlInt64(15, (row.BinID == null ? System.Data.SqlTypes.SqlInt64.Null : Convert.ToInt64(row.BinID)));

                yield return lineRow;
            }
        }

        /// <summary>
        /// Removes a quotation document in one transaction. The steps run in this order: update the
        /// job document with the user and reason code, delete the document, mark its job sync row
        /// reversed, and, for WQ-prefixed numbers, drop the quote sync entry and record an FSM
        /// error. When methodCall is true, it then resyncs allocations and updates the customer.
        /// The method returns "Done" only when every step succeeds.
        /// </summary>
        public string RemoveQuotationDocument(string userName, string soReasonCode, string customerNumber, string docNumber, bool methodCall)
        {
            try
            {
                // Work inside the scope commits only if Complete is reached. Any exception skips
                // Complete, and disposing the scope rolls everything back.
                using (var context = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateJobDocument";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UserName", userName);
                    _dBContext.AddParameters("SOReasonCode", soReasonCode);
                    _dBContext.AddParameters("DocNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // The parameters are cleared here so the DocumentDelete call does not carry
                    // the UserName and SOReasonCode parameters left from the previous procedure.
                    _dBContext.ClearParameters();


                    _dBContext.ProcedureName = "DocumentDelete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // Only the first job sync row for the document is read. It is changed only
                    // when it exists and IsReversed equals false, so a row already reversed is
                    // left as it is and nothing is saved for it.
                    var tblJobSync = _dBContext.Repository<tblJobSync>().Table().FirstOrDefault(x => x.ProcessDocID == docNumber);
                    if (tblJobSync != null && tblJobSync.IsReversed == false)
                    {
                        tblJobSync.IsReversed = true;
                        _dBContext.Save();
                    }

                    // The prefix test ignores case, so "wq1001" and "WQ1001" both take this
                    // branch. Other documents skip the quote sync cleanup entirely.
                    if (docNumber.StartsWith("WQ", StringComparison.OrdinalIgnoreCase))
                    {
                        GenericRepository<tblZaltetroQuotesSync> tblZaltetroQuotesSyncRepository = _dBContext.Repository<tblZaltetroQuotesSync>();
                        var quoteSyncEntry = tblZaltetroQuotesSyncRepository.Table().FirstOrDefault(x => x.ProcessDocID == docNumber);
                        if (quoteSyncEntry != null)
                        {
                            // The quote sync entry is deleted by its Id. Its ZaltetroQuoteId is
                            // still read from the loaded object further down.
                            tblZaltetroQuotesSyncRepository.Delete(x => x.Id == quoteSyncEntry.Id);

                            // The && binds tighter than ||. A row matches if it already has this
                            // ProcessDocID, or if it has the quote's ZaltetroQuoteId and its
                            // ProcessDocID is null or starts with "WQ".
                            GenericRepository<tblFSMQuoteJobErrors> tblFSMQuoteJobErrors = _dBContext.Repository<tblFSMQuoteJobErrors>();
                            var fsmError = tblFSMQuoteJobErrors.Table().FirstOrDefault(x => x.ProcessDocID == docNumber
                                                || x.ZaltetroId == quoteSyncEntry.ZaltetroQuoteId && (x.ProcessDocID == null || x.ProcessDocID.StartsWith("WQ")));
                            // When a row matches, the existing error row is repointed at this
                            // document and quote with the fixed message. Otherwise a new row with
                            // a fresh Guid is inserted, so each removal leaves exactly one error
                            // entry reachable for the document.
                            if (fsmError != null)
                            {
                                fsmError.ZaltetroId = quoteSyncEntry.ZaltetroQuoteId;
                                fsmError.ProcessDocID = docNumber;
                                fsmError.strError = "Must be closed on Field Service Managment";
                                tblFSMQuoteJobErrors.Update(fsmError);
                            }
                            else
                            {
                                tblFSMQuoteJobErrors.Insert(new Model.tblFSMQuoteJobErrors()
                                {
                                    Id = Guid.NewGuid(),
                                    ZaltetroId = quoteSyncEntry.ZaltetroQuoteId,
                                    ProcessDocID = docNumber,
                                    strError = "Must be closed on Field Service Managment"
                                });
                            }
                            // A single Save persists both the sync-entry delete and the error
                            // upsert.
                            _dBContext.Save();
                        }
                    }

                    // customerNumber is used only on this path. When methodCall is false, the
                    // allocation sync and customer update are skipped and customerNumber has no
                    // effect.
                    if (methodCall)
                    {
                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "SyncInvAllocated";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("AllocationSource", 5);
                        _dBContext.AddParameters("OrderDocID", docNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();


                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "UpdateCustomers";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Customer1", customerNumber);
                        // The same customer number is passed as both Customer1 and Customer2.
                        _dBContext.AddParameters("Customer2", customerNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }                    
                    // This is reached only after every step above has succeeded, which is what
                    // makes the whole removal commit together.
                    context.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs GetProcessDocDTFromCode with the document number, the two GP calculation settings,
        /// the PJB-to-IJB flag and the default inventory location. It returns the result rows
        /// mapped to ProcessDocDTEntity.
        /// </summary>
        public IEnumerable<ProcessDocDTEntity> GetProcessDocDTData(string docNumber, int gpCalcInvLevel, int gpCalcLPP, bool isPJBToIJB, string defaultInvLocation)
        {
            try
            {
                _dBContext.ProcedureName = "GetProcessDocDTFromCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                _dBContext.AddParameters("IsPJBToIJB", isPJBToIJB);
                _dBContext.AddParameters("DefaultInvLocation", defaultInvLocation);
                return _dBContext.ExecWithStoreProcedure<ProcessDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This is the revision variant of GetProcessDocDTData. It adds RevNo and does not send
        /// DefaultInvLocation.
        /// </summary>
        public IEnumerable<ProcessDocDTEntity> GetProcessDocREVDTData(string docNumber, int RevisonNo, int gpCalcInvLevel, int gpCalcLPP, bool isPJBToIJB)
        {
            try
            {
                _dBContext.ProcedureName = "GetProcessDocDTFromCodeRevNo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("RevNo", RevisonNo);
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                _dBContext.AddParameters("IsPJBToIJB", isPJBToIJB);
                return _dBContext.ExecWithStoreProcedure<ProcessDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads workshop invoice lines for a document, passing the same two GP calculation
        /// settings as the process-document reads.
        /// </summary>
        public IEnumerable<InvoiceDocDTEntity> GetWSInvoiceDocDTDataFromCode(string docNumber, int gpCalcInvLevel, int gpCalcLPP)
        {
            try
            {
                _dBContext.ProcedureName = "GetWSInvoiceDocDTDataFromCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                return _dBContext.ExecWithStoreProcedure<InvoiceDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up invoice rows for one part on a document. The result is mapped to
        /// InvoiceDocDTEntity like the other invoice reads.
        /// </summary>
        public IEnumerable<InvoiceDocDTEntity> GetTransactionFieldIDByDocNumber(string docNumber, string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetTransactionFieldIDByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvoiceDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This is the revision variant of GetWSInvoiceDocDTDataFromCode, with the extra RevNo
        /// parameter.
        /// </summary>
        public IEnumerable<InvoiceDocDTEntity> GetWSInvoiceDocDTDataFromCodeRevNo(string docNumber, int revisionNo, int gpCalcInvLevel, int gpCalcLPP)
        {
            try
            {
                _dBContext.ProcedureName = "GetWSInvoiceDocDTDataFromCodeRevNo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("RevNo", revisionNo);
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                return _dBContext.ExecWithStoreProcedure<InvoiceDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads per-document quantities for invoicing, mapped to ProcessDocDTEntity.
        /// </summary>
        public IEnumerable<ProcessDocDTEntity> GetQtyForInvoiceData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetQtyForInvoiceData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<ProcessDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Counts stored revision rows that match both the document ID and the revision number.
        /// This goes through the repository instead of a stored procedure, so it does not touch the
        /// shared procedure parameters.
        /// </summary>
        public int GetCountProcessDocREV(string docNumber, int? revisionNumber)
        { 
            try
            {
                return _dBContext.Repository<tblWSProcessDocREV>().Table().Where(i => i.ProcessDocID == docNumber && i.RevisionNumber == revisionNumber).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Creates the revision header and revision lines for a document in one stored-procedure
        /// call, inside its own transaction.
        /// </summary>
        public string InsertToProceeDocREVAndProcessDocREVDT(string docNumber, int? transactionType)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertToProceeDocREVAndProcessDocREVDT";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    // A null transactionType is replaced with DBNull.Value, so the parameter is
                    // sent as SQL NULL instead of being left out.
                    _dBContext.AddParameters("TarnsactionType", transactionType??(object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the first string the procedure yields, or null when it returns no rows.
        /// </summary>
        public string GetBinIdStringForPartNumber(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetBinIdStringForPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads document lines from an inventory request as WorkshopWIPCompDTEntity rows.
        /// </summary>
        public IEnumerable<WorkshopWIPCompDTEntity> GetProcessDocDTDataFromInvReq(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetProcessDocDTDataFromInvReq";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<WorkshopWIPCompDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Queues payment entries on _invoiceDocSplitPmtList for later writing. Without split
        /// payments and without the IS term, one entry covers the whole document total. With split
        /// payments, each tender that has a non-zero amount gets its own entry. When split payments
        /// are off and IsISTerm is true, nothing is added.
        /// </summary>
        private void InsertSplitPayments(WorkshopHelperEntity workshopHelperEntity, int jourIDGL, bool isInvoiceConvert = false)
        {
            try
            {
                if ((workshopHelperEntity.IsSplitPmtUsed == false) && (workshopHelperEntity.IsISTerm == false))
                {                    
                    // On-account payments get a null GLNumber. Otherwise the account number comes
                    // from mSysFunctions.GetAccountNumber.
                    _invoiceDocSplitPmtList.Add(new InvoiceDocSplitPmtEntity
                    {
                        InvoiceDocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID,
                        PaymentTypeName = workshopHelperEntity.SelectedPayment,
                        GLNumber = workshopHelperEntity.IsOnAccount ? null : mSysFunctions.GetAccountNumber(workshopHelperEntity.AccountNumber),
                        Total = workshopHelperEntity.ProcessDocEntity.Total,
                        Reference = workshopHelperEntity.ProcessDocEntity.ReferenceNumber
                    });
                }
                else if (workshopHelperEntity.IsSplitPmtUsed)
                {

                    // For a negative document total, each amount is negated. For example, a total
                    // of -50 with a domestic tender of 20 gives Total -20. A foreign document uses
                    // MethodAmountF in place of MethodAmount. Exchange is 1 for a domestic tender.
                    // TotalF is 0 for a domestic tender, and otherwise it is MethodAmountF with
                    // the same sign flip.
                    foreach (TenderTypesEntity splitPayments in workshopHelperEntity.SplitPaymentTenderTypeEntities)
                    {
                        // The zero check looks at MethodAmount even when the entry's Total is
                        // taken from MethodAmountF.
                        if (splitPayments.MethodAmount != 0)
                        {
                            _invoiceDocSplitPmtList.Add(new InvoiceDocSplitPmtEntity
                            {
                                InvoiceDocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID,
                                PaymentTypeName = splitPayments.Name,
                                GLNumber = !string.IsNullOrWhiteSpace(splitPayments.MethodAccount)
                                ? splitPayments.MethodAccount : null,
                                Total = workshopHelperEntity.ProcessDocEntity.Total < 0
                                        ? (workshopHelperEntity.ProcessDocEntity.IsForeign
                                            ? splitPayments.MethodAmountF
                                            : splitPayments.MethodAmount) * -1
                                        : workshopHelperEntity.ProcessDocEntity.IsForeign
                                            ? splitPayments.MethodAmountF
                                            : splitPayments.MethodAmount,
                                Reference = splitPayments.MethodReference,
                                IsForeign = splitPayments.IsForeignTenderType,
                                Exchange = splitPayments.IsForeignTenderType ? splitPayments.ExchangeValue : 1,
                                TotalF = splitPayments.IsForeignTenderType ?
                                    workshopHelperEntity.ProcessDocEntity.Total < 0 ? splitPayments.MethodAmountF * -1 : splitPayments.MethodAmountF
                                    : 0
                            }
                            );
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
