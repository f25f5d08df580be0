/*
 * Reverses delivery-advice stock and ledger postings, processes delivery advices in one
 * transaction, and stores delivery documents. Removing a document values each grid line at an
 * average cost. It adds negative stock and bin movements to an InvEntry and commits it, then
 * builds a GLEntry from that entry's lines plus a balancing delivery-advice line. The GL journal
 * number from that commit is handed back to the inventory tracking. The database methods all drive
 * the shared _dBContext in the same order: set ProcedureName, call CreateParameters, add
 * parameters, then execute. Saving a signature can render the delivery-advice report to a PDF in a
 * per-database folder and read it back through GetPathInFolder before inserting it as a document.
 */
#region Using Directives

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Expressions.ExpressionObjectModel;
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Web;

#endregion

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class DeliveryAdviceService : BaseService
    {
        #region REMOVE DOCUMENT

        /// <summary>
        /// Returns the same entity it was given. Its effects are the committed inventory journal,
        /// the GL journal and the inventory tracking rows tied to that GL journal number.
        /// </summary>
        public CustomSetDARemoveDocumentEntity InvEntriesOperations(CustomSetDARemoveDocumentEntity customSetDARemoveDocumentEntity)
        {
            try
            {
                // Running total of the rounded line costs. It becomes the balancing
                // delivery-advice GL line after the loop.
                Decimal decSubTotal = 0;
              
                InvEntry objInvEntry = new InvEntry(Common.Enums.InvEntryTypeEnum.SalesDeliveryAdvice, customSetDARemoveDocumentEntity.DocDate, false);

                // A null or empty grid adds no inventory lines, but the journal commit and the GL
                // steps below still run.
                if (customSetDARemoveDocumentEntity.GridData != null && customSetDARemoveDocumentEntity.GridData.Count > 0)
                {
                    for (int iCount = 0; iCount < customSetDARemoveDocumentEntity.GridData.Count; iCount++)
                    {
                        Decimal decOnHand = 0, decValue = 0, decLastPPUnit = 0, decBuyToStock = 0;

                        ObservableCollection<GetInvInvExtDataEntity> colGetInvDataFromInvExt = new ObservableCollection<GetInvInvExtDataEntity>(GetDataFromInvInvExt(customSetDARemoveDocumentEntity.GridData[iCount].PartNumber, customSetDARemoveDocumentEntity.GridData[iCount].Location));
                        if (colGetInvDataFromInvExt != null && colGetInvDataFromInvExt.Count > 0)
                        {
                            // If the part and location return several rows, the values of the last
                            // row are the ones kept.
                            foreach (var item in colGetInvDataFromInvExt)
                            {
                                decOnHand = item.OnHand;
                                decValue = item.Value;
                                decLastPPUnit = item.LastPPUnit;
                                decBuyToStock = item.BuyToStock;
                            }
                        }

                        _dataIntegrityService.GetNegInvMovingAvg();
                        InvEntity objGetInvDataForPartNumber = _salesService.GetInventoryDataForPartNumber(customSetDARemoveDocumentEntity.GridData[iCount].PartNumber, customSetDARemoveDocumentEntity.GridData[iCount].Unit);

                        Decimal decStandardCost = 0;
                        Decimal decLPPCost = 0;
                        // When no inventory record is found for the part and unit, both costs stay
                        // 0.
                        if (objGetInvDataForPartNumber != null)
                        {
                            decStandardCost = objGetInvDataForPartNumber.StandardCost;
                            decLPPCost = objGetInvDataForPartNumber.LastPPUnit;
                        }
                        bool isDefaultLoc = false;
                        // A zero last purchase price falls back to GetCOG for the part and
                        // location. A non-zero result sets isDefaultLoc, which picks this cost in
                        // the average-cost fallback and is passed on to Add.
                        if (decLPPCost == 0)
                        {
                            decLPPCost = GetCOG(customSetDARemoveDocumentEntity.GridData[iCount].PartNumber, customSetDARemoveDocumentEntity.GridData[iCount].Location);
                            if (decLPPCost != 0)
                                isDefaultLoc = true;
                        }
                        Decimal decValuePerLineTotalCost = 0, decAVGCost = 0, decAVGCost1 = 0;
                        // With stock on hand, the average is value divided by quantity. For
                        // example, value 150 and on hand 10 give 15 per unit. Negative on-hand
                        // quantities also take this path.
                        if (decOnHand > 0 || decOnHand < 0)
                        {
                            decAVGCost = decValue / decOnHand;
                        }
                        else
                        {
                            //Avg Cost
                            try
                            {
                                // With nothing on hand, the unit cost is a purchase price divided
                                // by BuyToStock, rounded to 2 places with banker's rounding. For
                                // example, 12.50 / 4 = 3.125 rounds to 3.12.
                                if (isDefaultLoc)
                                {
                                    decAVGCost1 = Math.Round(decLPPCost / decBuyToStock, 2);
                                }
                                else
                                {
                                    decAVGCost1 = Math.Round(decLastPPUnit / decBuyToStock, 2);
                                }
                            }
                            catch
                            {
                                // Decimal division by a zero BuyToStock throws, and that case
                                // leaves the average cost at 0.
                                decAVGCost1 = 0;
                            }
                            decAVGCost = decAVGCost1;
                        }
                      
                        

                        // Line cost is average cost times stock quantity, rounded to cents. For
                        // example, 15 × 3 gives 45.00, which is added to decSubTotal.
                        decValuePerLineTotalCost = decAVGCost * customSetDARemoveDocumentEntity.GridData[iCount].StockQty;
                        decValuePerLineTotalCost = Math.Round(decValuePerLineTotalCost, 2);
                        decSubTotal += Math.Round(decValuePerLineTotalCost, 2);
                        

                        // Quantity and cost are passed negated so the removal posts as stock
                        // coming back. The zero-based loop index identifies the line.
                        objInvEntry.Add(customSetDARemoveDocumentEntity.GridData[iCount].PartNumber, customSetDARemoveDocumentEntity.GridData[iCount].Location, customSetDARemoveDocumentEntity.GridData[iCount].StockQty * (-1), iCount, false, 0, 0, decValuePerLineTotalCost * (-1), customSetDARemoveDocumentEntity.GridData[iCount].IsDiscountTax, decStandardCost, decLPPCost, false, 0, isDefaultLoc);

                        //Bin Entries
                        List<InvExtBinEntity> lstInvExtBin = customSetDARemoveDocumentEntity.ListInvBinExtRowId.Where(x => x.RowId == customSetDARemoveDocumentEntity.GridData[iCount].RowId).ToList();
                        if (lstInvExtBin != null)
                        {
                            foreach (var item in lstInvExtBin)
                            {
                                // Bin movements are keyed by the grid RowId and use a one-based
                                // line number (iCount + 1), unlike the zero-based index passed to
                                // Add.
                                objInvEntry.AddBinEntries(item.PartNumber, item.LocName, item.IssueQty, (iCount + 1), item.BinId, false);
                            }
                        }
                        //Bin Entry End
                    }
                }                
                // The GL loop below reads EntriesCount and _addingEntries from this InvEntry after
                // the commit.
                objInvEntry.CommitJournal();

                GLEntry objGLEntry;
                CustomerEntity objCustomerEntity;
                string strCustomerName = string.Empty;
                                                          
                // A missing customer leaves the name blank, so the journal comment becomes e.g.
                // "C001 - , Remove Doc".
                objCustomerEntity = _customerService.GetSingleCustomer(customSetDARemoveDocumentEntity.CustNumber).FirstOrDefault();               
                if (objCustomerEntity != null)
                {
                    strCustomerName = objCustomerEntity.CustomerDesc;
                }
                
                // The GL journal uses the document date, the customer's currency and the
                // document's exchange rate.
                objGLEntry = new GLEntry(customSetDARemoveDocumentEntity.DocDate, customSetDARemoveDocumentEntity.CustCurrencyCode, customSetDARemoveDocumentEntity.ExchangeRate, false, "");
                objGLEntry.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
                objGLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Sales;
                objGLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
                objGLEntry.CustVendGenInvID = customSetDARemoveDocumentEntity.CustNumber;
                objGLEntry.EntryType = GLEntry.JournalEntryType.aecjet_SalesInvoices;
                objGLEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                objGLEntry.Comment = customSetDARemoveDocumentEntity.CustNumber + " - " + strCustomerName + ", Remove Doc";
                objGLEntry.Source = customSetDARemoveDocumentEntity.DocNumber;

                // Each inventory line yields a revenue, an expense and a variance GL line. An
                // asset line is added only when PL_NonIntegratedStock is set.
                for (int iCount = 0; iCount < objInvEntry.EntriesCount; iCount++)
                {
                    objGLEntry.AddEntry(objInvEntry._addingEntries[iCount].RevenueAccount, objInvEntry._addingEntries[iCount].AmountRevenue, objInvEntry._addingEntries[iCount].AmountRevenueIsCredit, customSetDARemoveDocumentEntity.DocNumber, customSetDARemoveDocumentEntity.DocumentDepartment);
                    objGLEntry.AddEntry(objInvEntry._addingEntries[iCount].ExpenseAccount, objInvEntry._addingEntries[iCount].AmountExp, objInvEntry._addingEntries[iCount].AmountExpIsCredit, customSetDARemoveDocumentEntity.DocNumber, customSetDARemoveDocumentEntity.DocumentDepartment);
                    objGLEntry.AddEntry(objInvEntry._addingEntries[iCount].VarianceAccount, objInvEntry._addingEntries[iCount].AmountVariance, objInvEntry._addingEntries[iCount].AmountVarianceIsCredit, customSetDARemoveDocumentEntity.DocNumber, customSetDARemoveDocumentEntity.DocumentDepartment);
                    if (Common.Shared.SystemVariables.PL_NonIntegratedStock)
                        objGLEntry.AddEntry(objInvEntry._addingEntries[iCount].AssetAccount, objInvEntry._addingEntries[iCount].AmountAsset, objInvEntry._addingEntries[iCount].AmountAssetIsCredit, customSetDARemoveDocumentEntity.DocNumber, customSetDARemoveDocumentEntity.DocumentDepartment);

                }
                // The balancing line goes to the linked delivery-advice account. A positive
                // subtotal passes true in the same flag position as the IsCredit values above. A
                // negative one passes its absolute value with false. A zero subtotal adds no line.
                if (customSetDARemoveDocumentEntity.IsForeign == false)
                {
                    if (decSubTotal > 0)
                    {
                        objGLEntry.AddEntry(objGLEntry.LinkedAccounts.DeliveryAdvice, decSubTotal, true, customSetDARemoveDocumentEntity.DocNumber, customSetDARemoveDocumentEntity.DocumentDepartment);
                    }
                    else if (decSubTotal < 0)
                    {
                        objGLEntry.AddEntry(objGLEntry.LinkedAccounts.DeliveryAdvice, decSubTotal * (-1), false, customSetDARemoveDocumentEntity.DocNumber, customSetDARemoveDocumentEntity.DocumentDepartment);
                    }
                }
                else
                {
                    // Foreign documents post the subtotal times the exchange rate, rounded to 2
                    // places, and pass the entity's SubTotal as a further amount. For example, 100
                    // × 0.055 gives 5.50.
                    Decimal decRate = decSubTotal * customSetDARemoveDocumentEntity.ExchangeRate;
                    decRate = Math.Round(decRate, 2);
                    if (decSubTotal > 0)
                    {
                        objGLEntry.AddEntry(objGLEntry.LinkedAccounts.DeliveryAdvice, decRate, true, customSetDARemoveDocumentEntity.DocNumber, customSetDARemoveDocumentEntity.DocumentDepartment, customSetDARemoveDocumentEntity.SubTotal);
                    }
                    else if (decSubTotal < 0)
                    {
                          objGLEntry.AddEntry(objGLEntry.LinkedAccounts.DeliveryAdvice, decRate * (-1), false, customSetDARemoveDocumentEntity.DocNumber, customSetDARemoveDocumentEntity.DocumentDepartment, customSetDARemoveDocumentEntity.SubTotal * (-1));
                    }
                }             
                GLEntryHelperEntity gLEntryHelperEntity = new GLEntryHelperEntity();
                gLEntryHelperEntity.LinkedAcctTrans_DeliveryAdvice = objGLEntry.LinkedAccounts.DeliveryAdvice;

                // The currency-exchange account is copied into the helper only when one is linked.
                if (objGLEntry.LinkedAccounts.CurrencyExchange != null)
                {
                    gLEntryHelperEntity.LinkedAcctTrans_CurrencyExchange = objGLEntry.LinkedAccounts.CurrencyExchange;
                }

                // The GL commit has to come first, because its journal number is read next and
                // stored with the inventory tracking.
                objGLEntry.uCommit(gLEntryHelperEntity);

                Int64 iGLtransNo = objGLEntry.RETURNTransJournalNumber;
                //Invoice Inv tracking
                objInvEntry.uCommitInvTrans(iGLtransNo, Common.Enums.InvTrackingModuleTypesEnum.eDeliveryAdvice, customSetDARemoveDocumentEntity.DocNumber, "Remove Doc", string.Empty, false);
              
                return customSetDARemoveDocumentEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion REMOVE DOCUMENT

        #region SET DELIVERY ADVISE

        /// <summary>
        /// Creating SqlDataRecords for SerialNumber list.
        /// </summary>
        /// <param name="serialNumberList"></param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumbersList(List<CustomDASerialNumberEntity> serialNumberList)
        {
            // A single SqlDataRecord is reused and overwritten for every item. Each yielded row
            // must be consumed before the enumerator advances. Materializing the sequence with
            // ToList would leave every element pointing at the last item's values.
            var fileRow = new SqlDataRecord(
                                            new SqlMetaData("DocID", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("LineNo", SqlDbType.Int),
                                            new SqlMetaData("UserName", SqlDbType.NVarChar, 40),
                                            new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                                            new SqlMetaData("Type", SqlDbType.Int),
                                            new SqlMetaData("PartNumber", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("Location", SqlDbType.NVarChar, 20),
                                            new SqlMetaData("StatusIn", SqlDbType.Int),
                                            new SqlMetaData("Qty", SqlDbType.Decimal, 18, 4),
                                            new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 200),
                                            new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                            new SqlMetaData("ExpiryDate", SqlDbType.DateTime),
                                            new SqlMetaData("IsSerialLotType", SqlDbType.Bit),
                                            new SqlMetaData("StatusOut", SqlDbType.Int),
                                            new SqlMetaData("BinID", SqlDbType.BigInt));

            foreach (var serialNumber in serialNumberList)
            {
                // Ordinals 0 to 14 must follow the column order of the SqlMetaData list above.
                fileRow.SetSqlString(0, serialNumber.DocID);
                fileRow.SetSqlInt32(1, serialNumber.LineNo);
                fileRow.SetSqlString(2, serialNumber.UserName);
                fileRow.SetSqlDateTime(3, serialNumber.UpdatedDate);
                fileRow.SetSqlInt32(4, serialNumber.Type);
                fileRow.SetSqlString(5, serialNumber.PartNumber);
                fileRow.SetSqlString(6, serialNumber.Location);
                fileRow.SetSqlInt32(7, serialNumber.StatusIn);
                fileRow.SetSqlDecimal(8, serialNumber.Qty);
                fileRow.SetSqlString(9, serialNumber.SerialNumber);
                fileRow.SetSqlBoolean(10, serialNumber.IsExpiryDate);
                fileRow.SetSqlDateTime(11, serialNumber.ExpiryDate);
                fileRow.SetSqlBoolean(12, serialNumber.IsSerialLotType);
                fileRow.SetSqlInt32(13, serialNumber.StatusOut);
                // BinID is converted to Int64 to match the BigInt column.
                fileRow.SetSqlInt64(14, Convert.ToInt64(serialNumber.BinID));
                yield return fileRow;
            }
        }

        /// <summary>
        /// Gets the order document data for the given delivery document number.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public IEnumerable<OrderDocDADTEntity> GetOrderDocDADTDataForRecord(string docNumber)
        {
            try
            {
                // The procedure name and parameters live on the shared _dBContext, so they are set
                // immediately before executing.
                _dBContext.ProcedureName = "GetOrderDocDADTDataForRecord";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext
                            .ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Query for navigating to Previous or Next Document based on Customer
        /// </summary>
        /// <param name="customerName"></param>
        /// <param name="documentId"></param>
        /// <param name="isPrevious"></param>
        /// <returns></returns>
        public string NavigateDocumentNumberByCustomer(string customerName, string documentId, bool isPrevious)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateDeliveryByCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                string result = _dBContext
                    .ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // An empty result, meaning no previous or next document, raises an exception
                // instead of returning null.
                if (result == null)
                {
                    throw new Exception();
                }
                else
                    return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Query for navigating to Previous or Next Document based on Document ID
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="isPrevious"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public string NavigateDocumentNumberByNumber(string documentId, bool isPrevious, string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateDeliveryByNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                // Unlike navigation by customer, this query also passes the BPTools mode flag and
                // the user name.
                _dBContext.AddParameters("IsBPToolsMode", Common.Shared.SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("UserName", UserName);
            
                string result = _dBContext
                    .ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                if (result == null)
                {
                    throw new Exception();
                }
                else
                    return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Never throws for non-mobile callers. They receive the helper back and must check
        /// ExceptionData. Mobile callers get the exception rethrown.
        /// </summary>
        public DAHelperEntity ProcessDeliveryAdvice(DAHelperEntity daHelper)
        {
            try
            {
                bool isCurrentYearHist = true;
                // Every step runs in one ambient transaction. Complete is reached only when no
                // step throws, so a failure anywhere disposes the scope without completing it.
                using (TransactionScope ts = new TransactionScope())
                {
                    if (daHelper.IsAdjusting)
                    {
                        // An adjusting journal dated in the current year is current-year history.
                        // One dated from the start of last year is prior-year history. Anything
                        // earlier is rejected with HistoricalAdjustError.
                        if (daHelper.AdjJournalDate >= mSysVariablesdteCurrentYearBegan)
                        {
                            isCurrentYearHist = true;
                        }
                        else if (daHelper.AdjJournalDate >= mSysVariablesdteLYStarted)
                        {
                            isCurrentYearHist = false;

                        }
                        else
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.HistoricalAdjustError);
                        }
                        // Contra postings come first, and their GL transaction number is used to
                        // remove the document's inventory tracking.
                        long lgGLTransNo = ContraInvAndJournalEntryDA(daHelper, isCurrentYearHist);
                        InsertingContraSerialNumberTrackingDA(daHelper);
                        RemoveInvDoc_InvTracking(daHelper.DocNumber, daHelper.AdjJournalID, lgGLTransNo);
                    }
                    // The sales BOM for the document is cleared before new inventory entries are
                    // committed. The InvEntry that commit returns feeds the detail insert.
                    DeleteSalesBOM(daHelper.DocNumber, "DA");
                    InvEntry objInvEntry = CommmitInvEntries(daHelper);
                    if (daHelper.IsMobileDA)
                        InsertOrderDocDADTDataForMobile(daHelper, objInvEntry);
                    else
                        InsertOrderDocDADTData(daHelper, objInvEntry);
                    SaveDimensions(daHelper);
                    PaymentPlanDepositInsert(daHelper);
                    CheckForSOOpen(daHelper);
                    PopulateSOObject(daHelper);
                    if (daHelper.DocumentEntites != null)
                    {
                        Int32 count = 0;
                        // Attachments are numbered "_1", "_2", … in order. Their Type is cleared
                        // before saving.
                        foreach (var documentEntity in daHelper.DocumentEntites)
                        {
                            count++;
                            string element = "_" + Convert.ToString(count);
                            documentEntity.Type = string.Empty;
                            SaveDocumentSignature(documentEntity, element);
                        }
                    }
                    ts.Complete();
                }
                return daHelper;
            }
            catch (Exception ex)
            {
                if (daHelper.IsMobileDA)
                {
                    throw ex;
                }
                daHelper.ExceptionData = ex;
                return daHelper;
            }
        }
        public bool SaveDocumentSignature(DocumentEntity documentEntity, string documentCount = null, string fileNamePrefix = null)

        {
            try
            {
                // A null count becomes an empty suffix.
                if (documentCount == null)
                    documentCount = "";

                if (documentEntity.IsCapturedDeliveryNote == true)
                {
                    // Numbers starting with "DA-" (any case) regenerate the delivery-advice PDF
                    // first. At that point File still holds the captured signature, which the
                    // report embeds.
                    if (Convert.ToString(documentEntity.DocumentNumber.Substring(0, 3)).ToUpper() == Convert.ToString("DA-").ToUpper())
                    {
                        GenerateDeliveryAdviseDocPDF(documentEntity, "");
                    }
                    // The folder is per database, taken from the session's dbName.
                    string strPath = "~/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"]?.ToString();

                    string destDirPath = HttpContext.Current.Server.MapPath(strPath);
                    if (!Directory.Exists(destDirPath))
                    {
                        System.IO.Directory.CreateDirectory(destDirPath);
                    }

                    if (string.IsNullOrEmpty(fileNamePrefix))
                    {
                        // The file read from disk has no count suffix, but the stored name does.
                        // For example, DA-100 with "_2" reads Sales_DA-100.pdf and stores
                        // Sales_DA-100_2.pdf.
                        Byte[] bytes = File.ReadAllBytes(GetPathInFolder(destDirPath, "Sales_" + documentEntity.DocumentNumber + ".pdf"));
                        documentEntity.File = bytes;
                        documentEntity.FileName = "Sales_" + documentEntity.DocumentNumber + documentCount + ".pdf";
                    }
                    else
                    {
                        // GenerateDeliveryAdviseDocPDF only writes the Sales_ name, so a prefixed
                        // PDF has to be present in the folder already for this read to succeed.
                        Byte[] bytes = File.ReadAllBytes(GetPathInFolder(destDirPath, fileNamePrefix + "_" + documentEntity.DocumentNumber + ".pdf"));
                        documentEntity.File = bytes;
                        documentEntity.FileName = fileNamePrefix + "_" + documentEntity.DocumentNumber + documentCount + ".pdf";
                    }
                }
                else
                {
                    //posted documents file comes as converted in base64 string
                    //so just insert into db
                    documentEntity.File = documentEntity.File;
                    // Non-captured documents keep the bytes as received and build the name from
                    // the entity's own Extension.
                    if (string.IsNullOrEmpty(fileNamePrefix))
                    {
                        documentEntity.FileName = "Sales_" + documentEntity.DocumentNumber + documentCount + documentEntity.Extension;
                    }
                    else
                    {
                        documentEntity.FileName =  fileNamePrefix + "_" + documentEntity.DocumentNumber + documentCount + documentEntity.Extension;
                    }
                }

                // Each document is inserted as a header-level attachment: ItemLine false, LineNo 0
                // and Posted false.
                _dBContext.ProcedureName = "DocumentInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber);
                _dBContext.AddParameters("FileName", documentEntity.FileName);
                // The extension is taken from the final file name, so it matches the suffix chosen
                // above.
                _dBContext.AddParameters("Extension", Path.GetExtension(documentEntity.FileName));
                _dBContext.AddParameters("File", documentEntity.File);
                _dBContext.AddParameters("Type", documentEntity.Type);
                _dBContext.AddParameters("Modified", DateTime.Now);
                // The size is the byte length of the stored file.
                _dBContext.AddParameters("Size", documentEntity.File.Length);
                _dBContext.AddParameters("ItemLine", false);
                _dBContext.AddParameters("LineNo", 0);
                _dBContext.AddParameters("Posted", false);
                _dBContext.AddParameters("Longitude", documentEntity.Longitude);
                _dBContext.AddParameters("Latitude", documentEntity.Latitude);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Failures are rethrown, so the method only ever returns true.
            return true;

        }

        private static string GetPathInFolder(string baseDir, string fileName)
        {
            // The base is normalized to exactly one trailing separator. This stops a sibling
            // folder such as db10 from passing the prefix check meant for db1.
            string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(fullBase, fileName));
            // Resolved paths that leave the base folder are rejected. For example, "..\x.pdf"
            // under C:\pdf\db1 resolves to C:\pdf\x.pdf and throws.
            if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new System.ArgumentException("Invalid document file name.", nameof(fileName));
            }
            return fullPath;
        }

        /// <summary>
        /// Generate Delivery Notes as PDF on the server.
        /// </summary>
        /// <param name="documentEntity"></param>
        /// <param name="customerName"></param>
        public void GenerateDeliveryAdviseDocPDF(DocumentEntity documentEntity, string customerName)
        {
            string strPath = string.Empty;
            string path = "";
            // The report definition is loaded from the site's Reports folder.
            string rdlcFilePath = HttpContext.Current.Server.MapPath("~/Reports/arEnt_DeliveryAdvice.rdlx");//Report code
            try
            {
                var pgReport = new PageReport(new FileInfo(rdlcFilePath));
                var pgDocument = new PageDocument(pgReport);
                ManageConnectionString manageConnectionString = new ManageConnectionString();
                // Only the first data source gets its connection string replaced.
                pgDocument.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = manageConnectionString.GetConnection("");

                ContractBillingService cbs = new ContractBillingService();
                CompanyEntity com = cbs.GetCompanyData();
                // Company data is required for the logo and header. Without it,
                // NoDataFoundException is thrown.
                if (com == null)
                {
                    throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);
                }

                ParameterValue parameterdocnumber = new ParameterValue() { Value = documentEntity.DocumentNumber };
                pgDocument.Parameters["DocNumber"].Values.Add(parameterdocnumber);

                ParameterValue parameterReportFooter = new ParameterValue() { Value = Common.Shared.SystemVariables.PL_ReportFooter };
                pgDocument.Parameters["ReportFooter"].Values.Add(parameterReportFooter);

                ParameterValue parameterLogo = new ParameterValue();
                // Logo bytes are passed as Base64, and a missing logo is sent as an empty string.
                if (com.Logo == null)
                {
                    parameterLogo.Value = string.Empty;
                }
                else
                {
                    parameterLogo.Value = Convert.ToBase64String(com.Logo);
                }
                pgDocument.Parameters["logoPath"].Values.Add(parameterLogo);

                // Whether the logo shows comes from the PL_LogoARDeliveryAdvices setting.
                ParameterValue parameterIsLogoDisplayed = new ParameterValue() { Value = GetDisplayCompanyLogo("PL_LogoARDeliveryAdvices") };
                pgDocument.Parameters["IsLogoDisplayed"].Values.Add(parameterIsLogoDisplayed);

                // Customer stock codes, the print check and prices are always off in this
                // rendering.
                ParameterValue parameterIsCustStockCodes = new ParameterValue() { Value = false };
                pgDocument.Parameters["IsCustStockCodes"].Values.Add(parameterIsCustStockCodes);
                ParameterValue parameterIsChkPrint = new ParameterValue() { Value = false };
                pgDocument.Parameters["IsChkPrintChecked"].Values.Add(parameterIsChkPrint);
                ParameterValue parameterIsShowPricesDAPrint = new ParameterValue() { Value = false };
                pgDocument.Parameters["IsShowPricesDAPrint"].Values.Add(parameterIsShowPricesDAPrint);

                ParameterValue parameterCustomerName = new ParameterValue() { Value = customerName };
                pgDocument.Parameters["CustomerName"].Values.Add(parameterCustomerName);

                ParameterValue parameterPOD = new ParameterValue();

                // The proof-of-delivery signature is sent as Base64, or as an empty string when
                // there are no bytes.
                if (documentEntity.File == null)
                {
                    parameterPOD.Value = string.Empty;
                }
                else
                {
                    parameterPOD.Value = Convert.ToBase64String(documentEntity.File);
                }
                pgDocument.Parameters["podSign"].Values.Add(parameterPOD);

                // Coordinates are rounded to 3 decimals for both the label and the map link. For
                // example, -26.20412 becomes -26.204.
                ParameterValue parameterLocation = new ParameterValue() { Value = "Location: " + Math.Round(documentEntity.Latitude, 3).ToString() + "," + Math.Round(documentEntity.Longitude, 3).ToString() };
                pgDocument.Parameters["podLocation"].Values.Add(parameterLocation);

                ParameterValue parameterLink = new ParameterValue() { Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(documentEntity.Latitude, 3).ToString() + "," + Math.Round(documentEntity.Longitude, 3).ToString() };
                pgDocument.Parameters["podLink"].Values.Add(parameterLink);

                // The output folder matches the one SaveDocumentSignature reads from, and it is
                // created if missing.
                strPath = "/DeliveryAdvicePDF/" + HttpContext.Current.Session["dbName"]?.ToString();
                string destDir = "~" + strPath;//Report code
                string destDirPath = HttpContext.Current.Server.MapPath(destDir);//Report code

                if (!Directory.Exists(destDirPath))
                {
                    System.IO.Directory.CreateDirectory(destDirPath);
                }

                // The output file is always named Sales_<DocumentNumber>.pdf. It is resolved
                // through GetPathInFolder so the name cannot escape the folder.
                path = GetPathInFolder(destDirPath, "Sales_" + documentEntity.DocumentNumber + ".pdf");
                strPath = strPath + "/Sales_" + documentEntity.DocumentNumber + ".pdf";


                PdfExport pdf = new PdfExport();
                pdf.Export(pgDocument, path);

            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SET DELIVERY ADVISE
    }
}
