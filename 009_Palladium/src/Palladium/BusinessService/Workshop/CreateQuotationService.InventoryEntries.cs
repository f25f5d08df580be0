/*
 * Posts a workshop invoice's stock movements and then writes the invoice and its related records.
 * InvenoryEntries builds sales inventory entries from the document lines, commits them, runs
 * inventory requisition processing, and copies each line's cost of goods back onto the lines. It
 * then calls the journal, invoice, payment, tax, customer and terms steps in a fixed order, all
 * keyed by the journal id it gets back, and ends with stored procedure updates. ClearOutPJBBase
 * and GetPJBConvertObject handle the remaining quantities of an existing job converted into an
 * invoice, and the last method streams those lines as table-valued rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using Palladium.CustomControls;
using Palladium.Common.Enums;
using NorreLio.Obberen.Common.Tax;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Entities;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Shared;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Data.SqlTypes;
namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        #region InvenoryEntriesMethod & Related
        /// <summary>
        /// Used to process inventory entries
        /// </summary>
        private WorkshopHelperEntity InvenoryEntries(WorkshopHelperEntity workshopHelper, bool isLineSalesPerson = false)
        {
            // On any failure the exception is rethrown to the caller, so steps already run before
            // the failure are not undone here.
            try
            {
                Decimal adjustment;
                int counter = 0;
                // Run before the entries are built, so the inventory data the loop reads further
                // down is already loaded.
                GetInventoryEntriesDataForPayment(workshopHelper);
                HelperService.InvEntry invEntry1 = new HelperService.InvEntry(InvEntryTypeEnum.Sales, workshopHelper.ProcessDocEntity.JournalDate, true, eTIMSStockType.Sales);

                HelperService.InvEntry invEntry2 = new HelperService.InvEntry(InvEntryTypeEnum.Sales, workshopHelper.ProcessDocEntity.JournalDate, true, eTIMSStockType.Sales);

                HelperService.InvEntry invEntry3 = new HelperService.InvEntry(InvEntryTypeEnum.Sales, workshopHelper.ProcessDocEntity.JournalDate, true, eTIMSStockType.Sales);

                string parts = string.Empty;

                // Collects every non-empty part number into one comma-separated string so stock
                // data for all lines is fetched in one call; a part used on several lines appears
                // several times.
                foreach (ProcessDocDTEntity lines in workshopHelper.ProcessDocDTEntity)
                {
                    if (!string.IsNullOrEmpty(lines.PartNumber) && lines.PartNumber.Length > 0)
                    {
                        parts += lines.PartNumber + ",";
                    }
                }
                // Removes the trailing comma. With no part numbers, parts stays empty.
                if (parts.Length > 0)
                    parts = parts.Substring(0, parts.Length - 1);
                // Materialised with ToList so the repeated Any/Where lookups in the loop below
                // scan one in-memory list instead of re-running the query.
                var invValue = GeInvData(parts).ToList();

                decimal taxAmount;
                decimal costPrice, ppUnit;
                // Only lines with a part number are posted, and counter is raised once per posted
                // line, so counter is the line's key inside both inventory entries.
                foreach (ProcessDocDTEntity invLine in workshopHelper.ProcessDocDTEntity.Where(s => !string.IsNullOrEmpty(s.PartNumber)))
                {
                    counter++;

                    var taxObj   = GetObjectConversion(invLine.TaxObj);
                    // Uses the tax line's subtotal only when a tax object exists, tax is set up
                    // and the line is not a discount-tax line; for foreign documents it is
                    // converted at the document rate and rounded, e.g. subtotal 100 at Exchange
                    // 1.5 gives 150.00. Otherwise the line's tax-inclusive total is used.
                    if (invLine.TaxObj != null && !workshopHelper.TaxNotSetup && !invLine.IsDiscountTax)
                    {

                        clTaxLine taxline = (clTaxLine)taxObj;
                        if (!workshopHelper.ProcessDocEntity.IsForeign)
                            taxAmount = taxline.ReturnSubTotal(); 
                        else
                            taxAmount = Math.Round(taxline.ReturnSubTotal() * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange), 2);
                    }
                    else
                        taxAmount = invLine.LineTotInc;

                    // Deleted rows still go through the entry but carry no amount.
                    if (invLine.IsDeletedRow)
                        taxAmount = 0;

                    costPrice = 0;
                    ppUnit = 0;
                    // Item type 11 takes its cost from the line's BuyoutCost; all other types take
                    // StandardCost from the freshly fetched data, falling back to
                    // InventoryItemList when the part is not there, and to 0 when neither holds
                    // it.
                    if (invLine.ItemType != 11)
                    {
                        if (invValue.Any(x => x.PartNumber == invLine.PartNumber))
                            costPrice = invValue.Where(x => x.PartNumber == invLine.PartNumber).Select(y => y.StandardCost).FirstOrDefault();
                        else
                            costPrice = InventoryItemList.Where(x => x.PartNumber == invLine.PartNumber).Select(a => a.StandardCost).FirstOrDefault();
                    }
                    else
                        costPrice = invLine.BuyoutCost;


                    // The last purchase price per unit comes from the same two sources, in the
                    // same order, for every item type.
                    if (invValue.Any(x => x.PartNumber == invLine.PartNumber))
                        ppUnit = invValue.Where(x => x.PartNumber == invLine.PartNumber).Select(a => a.LastPPUnit).FirstOrDefault();
                    else
                        ppUnit = InventoryItemList.Where(x => x.PartNumber == invLine.PartNumber).Select(a => a.LastPPUnit).FirstOrDefault();

                    bool SetLinkedInvAsZero = false;
                    // With no last purchase price, falls back to the COGS of the newest tracking
                    // row (highest ID) for the same part and location, rounded to 2 places. With
                    // no such row the id is 0 and the lookup gives 0 unless a tracking row has ID
                    // 0.
                    if (ppUnit == 0)
                    {
                        long maxInvTrackingId = InvTrackingDTList.Any(x => x.PartNumber == invLine.PartNumber
                                                          && x.LocName == invLine.Location) ? InvTrackingDTList.Where(x => x.PartNumber == invLine.PartNumber
                                                          && x.LocName == invLine.Location).Max(a => a.ID) : 0;

                        ppUnit = Math.Round(InvTrackingDTList.Where(b => b.ID == maxInvTrackingId).Select(y => y.COGS).FirstOrDefault(), 2);

                        // The flag is raised only when the tracking fallback actually produced a
                        // price, and it is passed to both entries for this line.
                        if (ppUnit != 0)
                            SetLinkedInvAsZero = true;
                    }

                    adjustment = 0;

                    // Picks the posted quantity: WIP lines on a discounted document use StockQty;
                    // new documents that are not a job conversion, flat-rate labour with no
                    // purchase price, and buyouts use UsedQty; everything else posts the size of
                    // the change against requisitioned stock, e.g. UsedQty 5 and
                    // QtyFromReqvisition 8 gives 3.
                    if (invLine.ItemType == (int)ItemTypeEnum.WIP && workshopHelper.ProcessDocEntity.DiscPerc > 0)
                        adjustment = (invLine.StockQty);
                    else if ((!workshopHelper.IsUpdate && !workshopHelper.IsPJBToIJB) || (invLine.ItemType == (int)ItemTypeEnum.FlatRateLabour && ppUnit == 0) || (invLine.ItemType == (int)ItemTypeEnum.BuyOut))
                        adjustment = invLine.UsedQty;
                    else
                        adjustment = (invLine.UsedQty - invLine.QtyFromReqvisition) > 0 ? (invLine.UsedQty - invLine.QtyFromReqvisition) : (-1) * (invLine.UsedQty - invLine.QtyFromReqvisition);

                    // The first entry carries the tax amount and the document's BOM list; its
                    // per-line COGS is read back later by counter.
                    invEntry1.Add(invLine.PartNumber, invLine.Location, adjustment, counter, false, 0, 0, taxAmount, invLine.IsDiscountTax, costPrice, ppUnit, false, 0, SetLinkedInvAsZero, true, false, true, false,workshopHelper.ListBOM);

                    decimal adjustmentRV = 0;
                    // Turns the line total into a per-unit value, e.g. 300 over an adjustment of 3
                    // gives 100; foreign documents use the foreign tax-inclusive total. A zero or
                    // negative adjustment leaves it 0, so there is never a division by zero.
                    if (adjustment > 0)
                        adjustmentRV = ((!workshopHelper.ProcessDocEntity.IsForeign) ? invLine.LineTotInc : invLine.TotIncTaxF) / adjustment;

                    //INV ENTRY TYPE RV & CS -> FINAL (Foreign Is considered)
                    invEntry3.Add(invLine.PartNumber, invLine.Location, adjustment, counter, false, 0, 0, adjustmentRV, invLine.IsDiscountTax, costPrice, ppUnit, false, 0, SetLinkedInvAsZero, true, false, true, false, null, false);
                } //END OF COGS CODE

                // New documents commit both entries; updates commit only the first, with a
                // different second flag.
                if (!workshopHelper.IsUpdate)
                {
                    invEntry1.CommitJournal(false, true, true, false);
                    invEntry3.CommitJournal(false, true, true, false);
                }
                else
                {
                    invEntry1.CommitJournal(false, false, true, false);
                }


                GLEntryHelperEntity lGLEntryHelperEntity = new GLEntryHelperEntity();
                lGLEntryHelperEntity.LinkedAcctTrans_CurrentEarnings = workshopHelper.GLHelper.LinkedAcctTrans_CurrentEarnings;
                #region Inventory Requisition
                InventoryRequisitionService irs = new InventoryRequisitionService();
                ObservableCollection<WorkshopWIPCompDTEntity> irList = new ObservableCollection<WorkshopWIPCompDTEntity>();
                // irList starts as an empty collection, so the requisition step runs only when the
                // helper actually carries requisition lines.
                if (workshopHelper.RequisitionHelperEntityFromIR != null && workshopHelper.RequisitionHelperEntityFromIR.InventoryRequisitionEntities != null)
                {
                    irList = workshopHelper.RequisitionHelperEntityFromIR.InventoryRequisitionEntities;
                }
                if (irList != null && irList.Count > 0)
                {
                    var requisitionHelperEntity = new Palladium.Entities.RequisitionHelperEntity
                    {
                        SelectedProcessJobNumber = workshopHelper.RequisitionHelperEntityFromIR.SelectedProcessJobNumber,
                        TechnicianName = workshopHelper.ProcessDocEntity.Technician,
                        DocNumber = workshopHelper.RequisitionHelperEntityFromIR.DocNumber,
                        OwnerCode = workshopHelper.ProcessDocEntity.OwnerCode,
                        InventoryRequisitionEntities = irList,
                        PL_HomeCurrencyCode = SystemVariables.PL_HomeCurrencyCode,
                        CurrentUser = workshopHelper.ProcessDocEntity.CreatedBy,
                        PL_NonIntegratedStock = SystemVariables.PL_NonIntegratedStock,
                        LinkedAccountWorkInProgress = workshopHelper.LinkedAccountWorkInProgress,
                        DocumentDate = workshopHelper.RequisitionHelperEntityFromIR.DocumentDate,
                        JournalID = 0,
                        GLHelper = workshopHelper.GLHelper,
                        ListInvBinExtRowid = workshopHelper.RequisitionHelperEntityFromIR.ListInvBinExtRowid,
                        IsUpdateInInvoice = workshopHelper.IsUpdate,
                        IsAdjustWithoutChangeInQty = workshopHelper.IsAdjustWithoutChangeInQty
                    };
                    // IsInternalAsset.Value throws InvalidOperationException when the document's
                    // IsInternalAsset is null.
                    requisitionHelperEntity = irs.ProcessWIPTrans(requisitionHelperEntity, workshopHelper.IsPJBToIJB, false, 
                        workshopHelper.ProcessDocEntity.IsInternalAsset.Value,workshopHelper.ProcessDocEntity.AssetNumber,workshopHelper.ProcessDocEntity.AssetServiceCostAccount);
                    // Kept in a field shared across this partial class so later steps can see
                    // whether tracking rows were already written.
                    _isInvTrackingInserted = requisitionHelperEntity.IsInvTrackingInserted;
                }
                #endregion
                // ReturnCOGS keys start at 1, matching counter being incremented before each Add,
                // which happens only for lines with a part number.
                // These values are set on the lines before the journal and invoice rows are
                // written below.
                int cogsKey = 0;
                for (int iq = 0; iq < workshopHelper.ProcessDocDTEntity.Count; iq++)
                {
                    if (!string.IsNullOrEmpty(workshopHelper.ProcessDocDTEntity[iq].PartNumber))
                        workshopHelper.ProcessDocDTEntity[iq].decCOGS = invEntry1.ReturnCOGS(++cogsKey);
                }
                // The id returned here is the key passed to the invoice, split payment, tax, terms
                // and job-closing steps below, so this call must come first.
                long processDocId = SetupGLJournalEntry(workshopHelper, invEntry1);
                InsertHeaderDetailInvoice(workshopHelper, invEntry1, processDocId);
                InsertSplitPayments(workshopHelper, Convert.ToInt32(processDocId));
                InsertSerialAndSplitPaymentDetails(workshopHelper, invEntry1);
                ValidationCheckForLotNumbers(workshopHelper);

                // The tax entry is written before the discount line is taken out of the helper,
                // and UpdateCustomerTrans decides whether a term charge applies, which
                // FindTermsForInvoice then uses.
                MakeTaxEntry(workshopHelper, processDocId);
                RemoveDiscountLine(workshopHelper);
                bool isTermCharge = UpdateCustomerTrans(workshopHelper);
                FindTermsForInvoice(workshopHelper, isTermCharge, processDocId);

                // Only a job being converted into an invoice clears the old job's remaining
                // quantities.
                if (workshopHelper.IsPJBToIJB)
                {
                    ClearOutPJBBase(workshopHelper);
                }

                AuthorizeTracking lAuthorizeTracking = new AuthorizeTracking();
                // Authorisation tracking is saved against the document's own id here, while
                // ClearOutPJBBase saves it against the old job number when its work fails.
                lAuthorizeTracking.Save(workshopHelper.ProcessDocEntity.ProcessDocID, workshopHelper.AuthorizeTrackingList);

                if (workshopHelper.IsPJBToIJB)
                {
                    // Open orders for the customer are refreshed only after a job conversion.
                    _dBContext.ProcedureName = "UpdateOpenOrdersForWorkshop";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CustomerNumber", workshopHelper.ProcessDocEntity.CustomerCode);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                // When salespeople are held per line, the header salesperson is cleared, and each
                // line's name is written by the loop after the invoice tables are updated.
                if (isLineSalesPerson)
                    workshopHelper.ProcessDocEntity.SalesName = null;
                _dBContext.ProcedureName = "UpdateTablesForProcessInvoice";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("REName", DBNull.Value);
                _dBContext.AddParameters("DocNumber", workshopHelper.ProcessDocEntity.ProcessDocID);
                _dBContext.AddParameters("IsNextCNNumber", false);
                _dBContext.AddParameters("NextNumber", DBNull.Value);
                _dBContext.AddParameters("IsYTDPurch", false);
                _dBContext.AddParameters("CustomerNumber", DBNull.Value);
                _dBContext.AddParameters("CurrentYearBegan", _mSysVariablesEntity.dteCurrentYearBegan);
                // The index is 1 when a technician is set and 0 otherwise; a null technician is
                // sent as DBNull.
                _dBContext.AddParameters("SelectedSalesPersonIndex", workshopHelper.ProcessDocEntity.Technician != null ? (int)1 : (int)0);
                _dBContext.AddParameters("SelectedSalesPerson", (object)workshopHelper.ProcessDocEntity.Technician ?? DBNull.Value);
                _dBContext.AddParameters("IsSalesFreehandQuotes", false);
                _dBContext.AddParameters("SalesFQDocNumber", DBNull.Value);
                _dBContext.AddParameters("IsInvoiceCondition", false);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                if (isLineSalesPerson)
                {
                    // technicians records each name at the index where it was first met; Contains
                    // scans the whole array, so each distinct salesperson name is written to the
                    // document only once however many lines share it.
                    string[] technicians = new string[workshopHelper.ProcessDocDTEntity.Count];
                    for (int i=0;i<workshopHelper.ProcessDocDTEntity.Count;i++)
                    {
                        if (!string.IsNullOrEmpty(workshopHelper.ProcessDocDTEntity[i].SalesName) && !technicians.Contains(workshopHelper.ProcessDocDTEntity[i].SalesName))
                        {
                            _dBContext.ProcedureName = "UpdateSalesPersonForLine";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("SalesPerson", workshopHelper.ProcessDocDTEntity[i].SalesName);
                            _dBContext.AddParameters("DocNumber", workshopHelper.ProcessDocEntity.ProcessDocID);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                            technicians[i] = workshopHelper.ProcessDocDTEntity[i].SalesName;
                        }
                    }
                }
                
                _dBContext.ProcedureName = "UpdateCustomersData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", workshopHelper.ProcessDocEntity.CustomerCode);
                _dBContext.AddParameters("CurrentYrStarts", _mSysVariablesEntity.dteCurrentYearBegan);
                // IsYTDPurchSet is true only when ERP integration is on, ERPAR is set and Module
                // is 3.
                _dBContext.AddParameters("IsYTDPurchSet", workshopHelper.IsActivateERPIntegration == true && workshopHelper.IsERPAR == true && workshopHelper.Module == 3 ? true : false);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // Closing the job happens only for new documents, never for updates.
                if (!workshopHelper.IsUpdate)
                {
                    CloseJobProcess(workshopHelper.GLHelper, workshopHelper, processDocId);
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns the same helper that was passed in, with decCOGS set on its part-number
            // lines.
            return workshopHelper;
        }
        #endregion

        #region PJBConvert
        /// <summary>
        /// clear out of the PJB ord base
        /// </summary>
        private void ClearOutPJBBase(WorkshopHelperEntity workshopHelperEntity)
        {
            // Any exception in this method, including a null SOClear, is caught and not rethrown;
            // the catch block instead saves authorisation tracking under the old job number.
            try
            {
                if (workshopHelperEntity.SOClear.SoLinesList != null && workshopHelperEntity.SOClear.SoLinesList.Count > 0)
                {
                    // The table-valued update runs only on SQL Server, since it needs a structured
                    // SqlParameter.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {

                        var processDocDTDataForUpdate = new SqlParameter
                        {
                            ParameterName = "@ProcessDocDTDataForUpdate",
                            SqlDbType = SqlDbType.Structured,
                            Value = CreateSqlDataRecordsForOrderDocDTUpdate(workshopHelperEntity.SOClear.SoLinesList),
                            TypeName = "OrderDocDTUpdateTableType"
                        };
                        // Sends every remaining line of the old job in one call, marking the job
                        // completed but not invoice-converted, with the local current time, the
                        // user and no reason code.
                        _dBContext.ExecuteWithStoreProcedure("ProcessDocDTUpdate @ProcessDocDTDataForUpdate, @ExistingPJBNumber, @IsPJBCompleted ,@IsInvoiceConvert,@Date,@UserName,@PJBReasonCode",
                               new object[] { processDocDTDataForUpdate,
                                              new SqlParameter("ExistingPJBNumber",SqlDbType.NVarChar){ Value = workshopHelperEntity.ExistingJobNumber} ,
                                              new SqlParameter("IsPJBCompleted",SqlDbType.Bit){ Value = true},
                                              new SqlParameter("IsInvoiceConvert",SqlDbType.Bit){ Value = false},
                                              new SqlParameter("Date",SqlDbType.DateTime){ Value = DateTime.Now},
                                              new SqlParameter("UserName",SqlDbType.NVarChar){ Value = workshopHelperEntity.UserName},
                                              new SqlParameter("PJBReasonCode",SqlDbType.NVarChar){ Value =DBNull.Value}
                        });
                        _dBContext.Save();
                    }

                    HelperService.InvAllocated invAllocated = new HelperService.InvAllocated();
                    // Allocation for the old job is resynchronised whenever it had lines, on any
                    // provider.
                    invAllocated.SyncAllocated(false, AllocationSourceEnum.OpenWSProcessJob, workshopHelperEntity.ExistingJobNumber, null);

                }
            }
            catch (System.Exception ex)
            {
                HelperService.AuthorizeTracking lAuthorizeTracking = new HelperService.AuthorizeTracking();
                lAuthorizeTracking.Save(workshopHelperEntity.ExistingJobNumber, workshopHelperEntity.AuthorizeTrackingList);
            }

        }

        /// <summary>
        /// Convert object from tblWSProcessDocDT to SoLinesEntity
        /// </summary>
        /// <returns></returns>
        public SOConvert GetPJBConvertObject(string existingJobNumber)
        {
            // Exceptions are rethrown to the caller.
            try
            {
                SOConvert wsConvert = new SOConvert();
                // Only lines whose QtyRemaining is not 0 are loaded, and each is mapped onto a
                // SOLinesEntity holding its job, remaining, stock and stock-remaining quantities.
                wsConvert.SoLinesList = _dBContext.Repository<tblWSProcessDocDT>().Table()
                                                 .Where(s => s.ProcessDocID == existingJobNumber && s.QtyRemaining != 0)
                                                                .Select(item => new SOLinesEntity
                                                                {
                                                                    PartNumber = item.PartNumber,
                                                                    LineNo = item.LineNo,
                                                                    QtyOriginal = item.JobQty,
                                                                    QtyRemaining = item.QtyRemaining,
                                                                    SellFromStock = item.StockQty,
                                                                    SellQtyRemaining = item.StockQtyRemain

                                                                }).ToList();

                return wsConvert;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Remove Duplicate Technician in WSI
        /// <summary>
        /// Yields one record per line for the table-valued parameter; the column order here must
        /// match the table type's columns, since SQL Server maps these rows by position.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocDTUpdate(List<SOLinesEntity> soLineEntities)
        {
            //Creates a new SqlDataRecord  
            SqlDataRecord lineRow = new SqlDataRecord(
                                                     new SqlMetaData("LineNo", SqlDbType.Int),
                                                     new SqlMetaData("QtyRemaining", SqlDbType.Money),
                                                     new SqlMetaData("StockQtyRemain", SqlDbType.Money)
                                                                );
            //Sends each row to SQL Server for transport  
            foreach (var busOpp in soLineEntities)
            {
                // One SqlDataRecord is reused and overwritten for every line, which works because
                // the caller reads each row before the next one is yielded; buffering the yielded
                // records would leave every copy holding the last line's values.
                lineRow.SetSqlInt32(0, busOpp.LineNo);
                // The record's QtyRemaining and StockQtyRemain columns are filled from
                // ReturnQtyRemaining and ReturnQtyRemainingStock, not from the QtyRemaining and
                // SellQtyRemaining values loaded by GetPJBConvertObject.
                lineRow.SetSqlMoney(1, busOpp.ReturnQtyRemaining);
                lineRow.SetSqlMoney(2, busOpp.ReturnQtyRemainingStock);
                yield return lineRow;
            }

        }
        #endregion
    }
}
