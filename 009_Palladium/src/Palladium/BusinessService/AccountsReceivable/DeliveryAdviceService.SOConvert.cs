/*
 * Turns open sales order lines into a delivery advice and keeps related records in step.
 * GetSoConvertObject loads the order's unfinished lines, applies the quantities entered on the
 * delivery advice, and writes the new remaining quantities back. On SQL Server it sends one
 * table-valued parameter; on other providers it runs one procedure call per line. It then resyncs
 * allocations and updates open orders and pick tickets. Other helpers write revision records,
 * check the advice total against receipts, move attachment and POD files, store autocomplete
 * values while skipping duplicates, and read a logo flag. All database work goes through the
 * shared _dBContext: set ProcedureName, call CreateParameters, add parameters, execute with
 * GetExecuteSqlCommand(), then Save.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System.Data;
using System.Transactions;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class DeliveryAdviceService : BaseService
    {

        #region Points Public methods

        /// <summary> Gets the so  entity passing so number and object  receive from Delivery Advice UI</summary>
        /// <param name="existingSoNumber"></param>
        ///<param name="daHelper"></param>
        /// <returns></returns>
        public SOConvert GetSoConvertObject(string existingSoNumber, DAHelperEntity daHelper)
        {
            // Only lines with a nonzero remaining quantity are loaded, so fully delivered lines
            // are absent from soConvert. ConverstionFactor is the stock quantity per ordered unit:
            // decQty 4 and decStockQty 8 give 2.
            try
            {
                // get db entity
                var soConvert = new SOConvert
                {
                    SoLinesList =
                        _dBContext.Repository<tblOrderDocDT>().Table()
                        .Where(s => s.strOrdDocID == existingSoNumber && s.decQtyRemaining != 0)
                            .Select(item => new SOLinesEntity
                            {
                                PartNumber = item.strPartNumber,
                                LineNo = item.intLineNo,
                                QtyOriginal = item.decQty,
                                QtyRemaining = item.decQtyRemaining,
                                SellFromStock = item.decStockQty,
                                SellQtyRemaining = item.decStockQtyRemain,
                                ConverstionFactor = item.decStockQty / item.decQty
                            }).ToList()
                };

                // Set entered quantities
                foreach (var line in daHelper.OrderDocDADTData)
                {
                    int lineNo;
                    // Only entries with a positive line number are applied. Entries with 0 or less
                    // are skipped, and no order line receives their quantities.
                    if ((Convert.ToString(line.LineNo).Length > 0) && (line.LineNo > 0))
                    {
                        lineNo = line.LineNo;
                        // A line number missing from the loaded lines either has nothing left to
                        // deliver or is not on this order. Either way the entry is rejected as
                        // already converted, and nothing has been written yet.
                        if (!soConvert.LineExists(lineNo))
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.AlreadyConvertedLineMessage);
                        }
                        // These invoice quantities are what ReturnQtyRemainingNew and
                        // ReturnQtyRemainingStock later work from when the remaining quantities
                        // are written back.
                        soConvert.SOLinesByLineNo(lineNo).QtyONINVOICE = line.Qty;
                        soConvert.SOLinesByLineNo(lineNo).QtyONINVOICESTOCK = line.StockQty;
                        soConvert.SOLinesByLineNo(lineNo).QtyONINVOIConversation = line.SellFromStock;
                    }
                }

                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // The structured parameter streams one row per loaded line, built by
                    // CreateSqlDataRecordsForOrderDocDTUpdate. Its columns must match the
                    // SOListTableType table type that the procedure expects.
                    var tblTypeForUpdate = new SqlParameter
                    {
                        ParameterName = "@OrderDocDTDataForUpdate",
                        SqlDbType = SqlDbType.Structured,
                        Value = CreateSqlDataRecordsForOrderDocDTUpdate(soConvert.SoLinesList),
                        TypeName = "SOListTableType"
                    };

                    // CancellBackOrder is true only when all three hold: the last line in the list
                    // still has quantity remaining after this advice, the backorder setting is
                    // DeleteOrCancellBackOrder, and daHelper.CancellBackOrder is false. Other
                    // lines are not checked for it.
                    _dBContext.ExecuteWithStoreProcedure(
                        "OrderDocDTUpdateDA @OrderDocDTDataForUpdate, @ExistingSoNumber, @IsSOCOmpleted ,@CancellBackOrder, @Date,@UserName"
                        , tblTypeForUpdate
                        , new SqlParameter("ExistingSoNumber", SqlDbType.NVarChar) { Value = daHelper.SONumber }
                        , new SqlParameter("IsSOCOmpleted", SqlDbType.Bit) { Value = soConvert.SOCompleted() }
                        , new SqlParameter("CancellBackOrder", SqlDbType.Bit)
                        {
                            Value = (soConvert.SoLinesList[soConvert.SoLinesList.Count - 1].ReturnQtyRemainingNew() > 0 && daHelper.PartialBackorders == mEnums.PL_ARPartialBackorders.DeleteOrCancellBackOrder && !daHelper.CancellBackOrder)
                        }
                        , new SqlParameter("Date", SqlDbType.DateTime) { Value = DateTime.Now }
                        , new SqlParameter("UserName", SqlDbType.NVarChar) { Value = daHelper.UserName });

                    _dBContext.Save();
                }
                else
                {
                    // 1) Invoice DT Line
                    foreach (var line in soConvert.SoLinesList)
                    {
                        // Without table-valued parameters, each line gets its own UpdateOrderDocDT
                        // call. The call carries the same remaining and stock-remaining values
                        // that the SQL Server path puts in its records, and each one is saved
                        // separately.
                        _dBContext.ProcedureName = "UpdateOrderDocDT";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("OrdDocID", daHelper.SONumber);
                        _dBContext.AddParameters("LineNo", line.LineNo);
                        _dBContext.AddParameters("QtyRemainin", line.ReturnQtyRemainingNew());
                        _dBContext.AddParameters("StockQtyRemain", line.ReturnQtyRemainingStock);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }

                // Sales Service Sync Allocated
                new InvAllocated().SyncAllocated(false, Common.Enums.AllocationSourceEnum.OpenOrder,
                    daHelper.SONumber, null, "", false);

                // 2) Update SO(tblCustTran) and  PT (tblORARPickTicketDT) for DA
                _dBContext.ProcedureName = "UpdateOpenOrdersAndPickTicketsForDA";
                // The parameters are rebuilt for a new procedure, because the context still holds
                // those of the last call made on it.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", daHelper.CustNumber);
                _dBContext.AddParameters("DocNumber", daHelper.SONumber);
                _dBContext.AddParameters("NextDANumber", daHelper.NextDANumber);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // The returned object carries the entered invoice quantities set above, so the
                // caller can reuse them.
                return soConvert;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region private method to help create database Table valued parameters
        
        /// <summary>
        /// The records come from an iterator, so they are produced only when the parameter is
        /// enumerated during command execution, not when this method is called.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocDTUpdate(List<SOLinesEntity> soLineEntities)
        {
            // Values are set by column position: 0 is LineNo, 1 is QtyRemaining and 2 is
            // StockQtyRemain. Changing this order means changing the table type in step.
            var lineRow = new SqlDataRecord(
                        new SqlMetaData("LineNo", SqlDbType.Int),
                        new SqlMetaData("QtyRemaining", SqlDbType.Money),
                        new SqlMetaData("StockQtyRemain", SqlDbType.Money));
            foreach (SOLinesEntity line in soLineEntities)
            {
                lineRow.SetSqlInt32(0, line.LineNo);
                lineRow.SetSqlMoney(1, line.ReturnQtyRemainingNew());
                lineRow.SetSqlMoney(2, line.ReturnQtyRemainingStock);
                // The same SqlDataRecord instance is yielded for every line, and each pass
                // overwrites its values. A consumer must read each row before moving on; copying
                // the sequence into a list would give repeated references that all hold the last
                // line's values.
                yield return lineRow;
            }
        }
        #endregion

        #region REVISION Header and Details.

        /// <summary>
        /// Insert to Revision Header and Details 
        /// </summary>
        private void RevisionDetails(DAHelperEntity daHelper)
        {
            // Code Start for Reference Number and Revision Number
            var objEntID = _dBContext.Repository<tblInvoiceDocREV>().Table().Max(i => (long?)i.lngEntID);
            // Revision ids are global across documents: the next id is the table-wide maximum plus
            // one, or 1 when the table is empty. A maximum of 41 gives 42.
            if (objEntID != null)
            {
                objEntID = objEntID + 1;
            }
            else
            {
                objEntID = 1;
            }

            // The revision number counts per document. If this document already has revisions 1
            // and 2, it gets 3; a document with no revisions starts at 1.
            var objInvoiceDocREV = _dBContext.Repository<tblInvoiceDocREV>().Table().Where(i => i.strInvDocID == daHelper.DocNumber).Max(i => i.intRevisionNumber);
            if (objInvoiceDocREV != null)
            {
                objInvoiceDocREV = objInvoiceDocREV + 1;
            }
            else
            {
                objInvoiceDocREV = 1;
            }

            // RevID receives the new global id, and ReferenceNumber receives the per-document
            // revision number. Every revision is inserted with status Created.
            _dBContext.ProcedureName = "InsertInvoiceDocREVAndREVDTDA";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocumentNumber", daHelper.DocNumber);  //DocumentNumber
            _dBContext.AddParameters("RevID", objEntID);  //Sequence
            _dBContext.AddParameters("ReferenceNumber", objInvoiceDocREV);  //Reference Number
            _dBContext.AddParameters("Module", daHelper.Module);   //Module 2-Delivery Advice
            _dBContext.AddParameters("RevisionNumberStatus", mEntEnums.PL_DocumentRevisionStatus.Created);  //ReferenceNumberStatus
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        #endregion

        #region Update Purchase Order, Mailing Address and Invoice Doc DT into Cust Tran table by Document Number

        /// <summary>
        ///  Update Purchase Order, Mailing Address and Invoice Doc DT into Cust Tran table by Document Number 
        /// </summary>
        /// <param name="daHelper"></param>
        private void UpdateCustTranFindSO(DAHelperEntity daHelper)
        {
            // amount should not be less then so customer receipt if total amount is -ve.
            // find customer transaction id for this document number
            var values = _dBContext.Repository<tblCustTran>().Table()
                .Where(x => x.strOrdDocID == daHelper.SONumber)
                .Select(x => x.strOrdDocID)
                .FirstOrDefault();
            // The query selects the order number itself. SONumber is therefore either
            // daHelper.SONumber, when a customer transaction for it exists, or empty, in which
            // case the amount check is skipped.
            string SONumber = values == null ? string.Empty : values.ToString();
            if (!string.IsNullOrWhiteSpace(SONumber))
            {
                long custTransId = _salesService.GetCustomerCreditRequestTranId(SONumber);
                // validation for non-linked documents
                if (_dBContext.Repository<tblCustTransDT>().Table().Where(x => x.lngCustTrID == custTransId).Count() > 0)
                {
                    // The check applies only when the customer transaction has detail rows.
                    // totalAmount stays 0 when no receipt amount comes back, and uses the foreign
                    // amount when the receipt is foreign.
                    var receiptAmount = _salesService.GetReceiptAmount(custTransId);
                    decimal totalAmount = 0;
                    if (receiptAmount != null)
                    {
                        if (receiptAmount.IsForeign)
                        {
                            totalAmount = receiptAmount.AmountF;
                        }
                        else
                        {
                            totalAmount = receiptAmount.Amount;
                        }
                    }
                    // The rule depends on the document prefix. With totalAmount 100, an SO- advice
                    // totalling -120 is rejected because -120 < -100. A CR- advice totalling -80
                    // is rejected because -80 > -100. Other prefixes are not checked.
                    if (daHelper.SONumber.StartsWith("SO-"))
                    {
                        if (daHelper.Total < -totalAmount)
                            throw new InvalidUserOperationException(ExceptionMessage.DAamountcannotlessthanSO);
                    }
                    else if (daHelper.SONumber.StartsWith("CR-"))
                    {
                        if (daHelper.Total > -totalAmount)
                            throw new InvalidUserOperationException(ExceptionMessage.DAamountcannotlessthanCR);
                    }
                }
            }

            // 1) update Auto Complete fields
            if (daHelper.OptionalFieldsValue != null && daHelper.OptionalFieldsValue.Count > 0)
            {
                SaveOptionalFieldsAutoComplete(daHelper.OptionalFieldsValue);
            }
            // 2) update Attachment documents
            if (!string.IsNullOrEmpty(daHelper.TempGuid))
            {
                // Attachments saved under the temporary key are moved onto the delivery advice
                // number. Type is passed empty here, while POD files below use "POD".
                _dBContext.ProcedureName = "SaveDocuments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumberOld", daHelper.TempGuid);
                _dBContext.AddParameters("DocumentNumberNew", daHelper.DocNumber);
                _dBContext.AddParameters("Type", "");
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // The temporary key is replaced with the document number, so the caller's helper
                // now points at where the attachments live.
                daHelper.TempGuid = daHelper.DocNumber;
            }

            // 3) update POD   
            if (!string.IsNullOrEmpty(daHelper.PODGuid))
            {
                List<DocumentEntity> objDocumentDetailsUpdateFile = new List<DocumentEntity>();

                // The query is not run until the foreach below enumerates it, so it reads the POD
                // rows that exist at that moment.
                var fileEntities = _dBContext.Repository<tblDocument>().Table()
                    .Where(x => x.strDocumentNumber == daHelper.PODGuid && x.strType == "POD")
                    .Select(files => new DocumentEntity
                    {
                        FileName = files.strFileName,
                        DocumentID = files.lngDocumentID,
                        DocumentNumber = files.strDocumentNumber
                    });

                int i = 0;
                string strSource, strTarget = string.Empty;
                foreach (DocumentEntity entity in fileEntities)
                {
                    i = i + 1;
                    strSource = entity.FileName;
                    // Each file is renamed in its own folder to the document number plus a 1-based
                    // counter, keeping its extension. With DocNumber "DA-5", the first file
                    // "C:\docs\scan.pdf" becomes "C:\docs\DA-5-1.pdf".
                    strTarget = (System.IO.Path.GetDirectoryName(entity.FileName) + "\\" + daHelper.DocNumber + "-" + i.ToString() + System.IO.Path.GetExtension(entity.FileName));

                    // Any other file already at the target is removed first, because File.Move throws
                    // when the destination exists.
                    if (!string.Equals(strSource, strTarget, StringComparison.OrdinalIgnoreCase) && System.IO.File.Exists(strTarget))
                    {
                        System.IO.File.Delete(strTarget);
                    }
                    // A failed move is ignored. The target name is still recorded below, so the
                    // database may point at a name the file did not get.
                    try
                    {
                        System.IO.File.Move(strSource, strTarget);
                    }
                    catch (Exception)
                    {
                    }

                    var documents = new DocumentEntity
                    {
                        FileName = strTarget,
                        DocumentID = entity.DocumentID,
                        DocumentNumber = entity.DocumentNumber
                    };
                    objDocumentDetailsUpdateFile.Add(documents);
                }

                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    var documentsEntity = new DocumentEntity();

                    _dBContext.CreateParameters();
                    // The new file names are passed as a table-valued parameter with their
                    // document ids, and the procedure moves the POD records from the POD key to
                    // the document number.
                    _dBContext.ExecuteWithStoreProcedure("SaveDocuments  @DocumentNumberOld, @DocumentNumberNew,@Type, @FileNameTableType",
                        new SqlParameter("DocumentNumberOld", SqlDbType.NVarChar) { Value = daHelper.PODGuid },
                        new SqlParameter("DocumentNumberNew", SqlDbType.NVarChar) { Value = daHelper.DocNumber },
                        new SqlParameter("Type", SqlDbType.NVarChar) { Value = "POD" },
                        CommonGeneric<DocumentEntity>.CreateSqlTableTypePara(objDocumentDetailsUpdateFile, documentsEntity, "@FileNameTableType"));
                    _dBContext.Save();
                }

                // As with TempGuid, the helper's POD key now matches the document number the files
                // were moved to.
                daHelper.PODGuid = daHelper.DocNumber;
            }
            if (daHelper.AuthorizeTrackingList != null && daHelper.AuthorizeTrackingList.Count > 0)
            {
                InsertAuthorizationTrackingRecords(daHelper);
            }
        }

        // This is to insert the authorize Tracking Saved Records
        public void InsertAuthorizationTrackingRecords(DAHelperEntity daHelper)
        {
            var authorizeTrackingEntity = new AuthorizeTrackingEntity();
            _dBContext.CreateParameters();
            // A null document number is sent as an empty string. The tracking list is sent as a
            // table-valued parameter named @tblAuthorizeTracking.
            _dBContext.ExecuteWithStoreProcedure("SaveAuthorizeTrackingData @DocNumber,@tblAuthorizeTracking",
                new SqlParameter("DocNumber", SqlDbType.NVarChar, 50) { Value = daHelper.DocNumber == null ? string.Empty : daHelper.DocNumber },
                CommonGeneric<AuthorizeTrackingEntity>.CreateSqlTableTypePara(daHelper.AuthorizeTrackingList, authorizeTrackingEntity, "@tblAuthorizeTracking"));
            _dBContext.Save();
        }
        #endregion

        #region Save AutoComplete Fields
        public string SaveOptionalFieldsAutoComplete(List<AutoCompleteEntity> autoCompleteList)
        {
            try
            {
                // Every insert in the loop joins one transaction. If an exception escapes the
                // loop, Complete is never reached and all the inserts are rolled back.
                using (TransactionScope scope = new TransactionScope())
                {
                    foreach (var autoCompleteEntity in autoCompleteList)
                    {
                        try
                        {
                            _dBContext.Repository<tblAutoComplete>().Insert(new tblAutoComplete
                            {
                                intField = autoCompleteEntity.Field,
                                strValue = autoCompleteEntity.Value,
                                intModule = autoCompleteEntity.Module
                            });

                            _dBContext.Save();
                        }
                        catch (SqlException ex)
                        {
                            // SQL Server error 2627 is a primary key or unique constraint
                            // violation. An existing field/value/module entry is therefore
                            // skipped, while any other SQL error aborts the whole batch.
                            if (ex.Number != 2627)
                            {
                                throw ex;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }

                    // Commits only after every entry was inserted or skipped as a duplicate. An
                    // empty list commits nothing and still returns "Done".
                    scope.Complete();
                }
                return "Done";
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

       
        #region Get Display Company Logo in Form
        public bool GetDisplayCompanyLogo(string keyValue)
        {
            try
            {
                // Returns the flag of the first row with the given key, or false when no row
                // matches.
                return _dBContext.Repository<tblCompanyDisplayLogo>().Table()
                    .Where(n => n.strKey == keyValue).Select(d => d.blnDisplayLogo).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
