/*
 * Posts a closed workshop job's used stock to the inventory and general ledger journals, checks
 * lot quantities, writes sales tax records, strips discount lines and copies document fields into
 * a sales helper. CloseJobProcess first builds an inventory journal from the used quantities on
 * the detail rows, then turns each resulting inventory entry into ledger lines and credits the
 * work-in-progress account with the summed asset amounts. MakeTaxEntry writes one tax header
 * through TaxInsert, then writes its detail lines either as a single table-valued call on SQL
 * Server or as one stored procedure call per tax detail on other providers. Every database step
 * goes through the shared _dBContext, so each call sets ProcedureName and rebuilds the parameter
 * list with CreateParameters before it adds its own parameters and executes.
 */
using NorreLio.Obberen.Common.Tax;
using ExcelLibrary.SpreadSheet;
using GrapeCity.ActiveReports;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model.DBContext;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Reflection;

namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        /// <summary>
        /// Posts used stock for the job and then balances it against work in progress; jourIDGL is
        /// handed to uCommit, and a non-zero value also stops the invoice document from being
        /// relinked to the new journal.
        /// </summary>
        private void CloseJobProcess(GLEntryHelperEntity gLEntryHelperEntity, WorkshopHelperEntity workshopHelper, long jourIDGL)
        {
            try
            {
                // Sums AmountAsset over the inventory entries, but only for integrated stock; for
                // example, entries with asset amounts 40 and 60 give a work-in-progress credit of
                // 100, and non-integrated stock gives a credit line of 0.
                decimal WorkInProgress;
                WorkInProgress = 0;
                //Inventory Object
                InvEntry objInventory = new InvEntry(InvEntryTypeEnum.eijc_ProcessDocIJ, workshopHelper.ProcessDocEntity.DocumentDate, true, eTIMSStockType.eijc_UsedStock);

                //add InvEntry
                if (workshopHelper.ProcessDocDTEntity != null && workshopHelper.ProcessDocDTEntity.Count > 0)
                {
                    for (int i = 0; i < workshopHelper.ProcessDocDTEntity.Count; i++)
                    {
                        // Rows with zero or negative UsedQty are skipped; rows whose ItemType is
                        // 11 are costed at BuyoutCost and all others at StandardCost.
                        if (workshopHelper.ProcessDocDTEntity[i].UsedQty > 0)
                            objInventory.Add(workshopHelper.ProcessDocDTEntity[i].PartNumber, workshopHelper.ProcessDocDTEntity[i].Location,
                                             workshopHelper.ProcessDocDTEntity[i].UsedQty, (i + 1), false, 0, 0, 0, false,
                                             workshopHelper.ProcessDocDTEntity[i].ItemType == 11 ? workshopHelper.ProcessDocDTEntity[i].BuyoutCost : workshopHelper.ProcessDocDTEntity[i].StandardCost,
                                             workshopHelper.ProcessDocDTEntity[i].LastPPUnit);
                    }
                    // The journal is committed only when there are detail rows, but the tracking
                    // ID and entries read below come from this object either way.
                    objInventory.CommitJournal();
                }
                //GL Entry
                GLEntry GLEntryFetch = new GLEntry(workshopHelper.ProcessDocEntity.DocumentDate, workshopHelper.PL_HomeCurrencyCode, 1,
                                                    false, workshopHelper.ProcessDocEntity.CreatedBy);
                GLEntryFetch.CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices;
                GLEntryFetch.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                GLEntryFetch.BankReconType = GLEntry.BankReconTransModuleTypes.Inventory;
                // Stores the inventory tracking ID on the ledger journal so the two journals can
                // be matched.
                GLEntryFetch.CustVendGenInvID = Convert.ToString(objInventory.InvTrackingID);
                GLEntryFetch.EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                GLEntryFetch.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                GLEntryFetch.Comment = "Workshop Invoice Job - Close";
                GLEntryFetch.Source = workshopHelper.ProcessDocEntity.ProcessDocID;
                int department = Convert.ToInt32(workshopHelper.ProcessDocEntity.Dept);
                // Each inventory entry always yields a revenue line and an expense line, and two
                // more lines for asset and variance when stock is integrated; every line carries
                // the document ID and the department.
                for (int i = 0; i < objInventory.EntriesCount; i++)
                {
                    // IsInternalAsset must hold a value here, because reading Value on an empty
                    // nullable throws; internal assets swap the entry's expense account for the
                    // repair account before any line for that entry is posted.
                    if (workshopHelper.ProcessDocEntity.IsInternalAsset.Value)
                    {
                        objInventory.Entries(i).ExpenseAccount = FetchRepairAccount(workshopHelper);
                    }
                    GLEntryFetch.AddEntry(objInventory.Entries(i).RevenueAccount, objInventory.Entries(i).AmountRevenue, objInventory.Entries(i).AmountRevenueIsCredit, workshopHelper.ProcessDocEntity.ProcessDocID, department);
                    GLEntryFetch.AddEntry(objInventory.Entries(i).ExpenseAccount, objInventory.Entries(i).AmountExp, objInventory.Entries(i).AmountExpIsCredit, workshopHelper.ProcessDocEntity.ProcessDocID, department);
                    // Asset and variance lines, and the work-in-progress total, are skipped for
                    // non-integrated stock.
                    if (!workshopHelper.PL_NonIntegratedStock)
                    {
                        GLEntryFetch.AddEntry(objInventory.Entries(i).ExpenseAccount, objInventory.Entries(i).AmountAsset, objInventory.Entries(i).AmountAssetIsCredit, workshopHelper.ProcessDocEntity.ProcessDocID, department);
                        GLEntryFetch.AddEntry(objInventory.Entries(i).VarianceAccount, objInventory.Entries(i).AmountVariance, objInventory.Entries(i).AmountVarianceIsCredit, workshopHelper.ProcessDocEntity.ProcessDocID, department);
                        WorkInProgress = WorkInProgress + objInventory.Entries(i).AmountAsset;
                    }
                }
                // The closing line is always a credit to the linked work-in-progress account,
                // which offsets the asset amounts posted above.
                GLEntryFetch.AddEntry(workshopHelper.LinkedAccountWorkInProgress
                                      , WorkInProgress
                                      , true
                                      , workshopHelper.ProcessDocEntity.ProcessDocID, department);

                // The journal number created by the commit is read back from
                // RETURNTransJournalNumber right after this call.
                GLEntryFetch.uCommit(gLEntryHelperEntity, false, false, jourIDGL, false);
                long JourID = GLEntryFetch.RETURNTransJournalNumber;

                // The invoice document is updated only when no journal ID came in and the commit
                // produced a journal number.
                if (jourIDGL == 0 && JourID != 0)
                {

                    _dBContext.ProcedureName = "UpdateInvoiceDocWithCloseJobJournalID";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", workshopHelper.ProcessDocEntity.ProcessDocID);
                    _dBContext.AddParameters("JournalIDFromCloseJob", JourID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Throws InvalidUserOperationException when a lot referenced by a serial adjustment or by
        /// a live serial-type detail row has a negative stock quantity at that part and location.
        /// </summary>
        private void ValidationCheckForLotNumbers(WorkshopHelperEntity workshopHelper)
        {
            try
            {
                // Loads every lot row into memory once, and both loops below match against this
                // list rather than querying per item.
                List<InvLotExtEntity> lstInvLot = _dBContext.Repository<tblInvLotExt>().Table().Select(invLotExt => new InvLotExtEntity()
                {
                    PartNumber = invLotExt.strPartNumber,
                    LotNumber = invLotExt.strLotNumber,
                    LocationName = invLotExt.strLocName,
                    Quantity = invLotExt.decQty
                }).ToList();

                foreach (var snAdjust in workshopHelper.SerialNumberAdjusts)
                {

                    // Only entries with SerialLotType 1 are checked; other types pass without a
                    // lookup.
                    if (snAdjust.SerialLotType == 1)
                    {
                        // FirstOrDefault gives 0 when no lot row matches, so an unknown lot
                        // passes; only the first matching row's quantity is compared.
                        if (lstInvLot.Where(x => x.PartNumber == snAdjust.PartNumber && x.LotNumber == snAdjust.SerialNumber &&
                                                  x.LocationName == snAdjust.Location).Select(y => y.Quantity).FirstOrDefault() < 0)
                        {
                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem, snAdjust.SerialNumber));
                        }
                    }
                }
                // The second pass checks lots held in each row's UserData, using the row's own
                // part number and location; deleted rows, non-serial rows and rows without
                // UserData are skipped.
                foreach (var item in workshopHelper.ProcessDocDTEntity)
                {
                    if (!item.IsDeletedRow && item.IsInvSerialType && item.UserData != null)
                    {
                        foreach (var serialData in item.UserData)
                        {
                            if (serialData.SerialLotType == 1)
                            {
                                if (lstInvLot.Where(x => x.PartNumber == item.PartNumber && x.LotNumber == serialData.SerialNumber &&
                                                  x.LocationName == item.Location).Select(y => y.Quantity).FirstOrDefault() < 0)
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem, serialData.SerialNumber));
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

        }
        /// <summary>
        /// Does nothing when tax is not set up; otherwise it inserts one tax header and its detail
        /// lines, all keyed by the TaxId chosen here and linked to jourId.
        /// </summary>
        public void MakeTaxEntry(WorkshopHelperEntity workshopHelper, long jourId)
        {
            // lineNo is never changed, so it supplies the exchange value of 1 sent for
            // home-currency documents.
            int lineNo = 1;
            try
            {
                if (workshopHelper.TaxNotSetup == false)
                {
                    // The taxable amount adds the discount back onto the subtotal; for example,
                    // SubTotal 90 and DiscAmt 10 give an Amount of 100.
                    decimal totExc = workshopHelper.ProcessDocEntity.SubTotal + workshopHelper.ProcessDocEntity.DiscAmt;
                    decimal totTax = workshopHelper.ProcessDocEntity.VAT;
                    decimal totInc = workshopHelper.ProcessDocEntity.Total;
                    long TaxId = 1;
                    try
                    {
                        // The next ID is the highest existing lngTaxID plus one, so a maximum of
                        // 41 gives 42; an empty table, or any failure in the query, leaves TaxId
                        // at 1.
                        TaxId = (_dBContext.Repository<tblTax>().Table().Count() == 0) ? 1 : _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID + 1);
                    }
                    catch { }
                    // A missing or zero exchange rate becomes 1, so the divisions below never
                    // divide by zero; a Total of 115 at Exchange 2.5 gives TotalF 46.
                    decimal exchange = workshopHelper.ProcessDocEntity.Exchange == null || workshopHelper.ProcessDocEntity.Exchange == 0 ? 1 : Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange);

                    _dBContext.ProcedureName = "TaxInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TaxID", TaxId);
                    _dBContext.AddParameters("SystemDate", DateTime.Today);
                    _dBContext.AddParameters("JournalDate", workshopHelper.ProcessDocEntity.JournalDate);
                    _dBContext.AddParameters("UserName", string.IsNullOrEmpty(workshopHelper.ProcessDocEntity.UserName) ? string.Empty : workshopHelper.ProcessDocEntity.UserName);
                    _dBContext.AddParameters("InvOrPayID", workshopHelper.ProcessDocEntity.ProcessDocID);
                    _dBContext.AddParameters("JournalID", jourId);
                    _dBContext.AddParameters("VendCustName", workshopHelper.ProcessDocEntity.CustomerCode);
                    _dBContext.AddParameters("DocNumber", workshopHelper.ProcessDocEntity.ProcessDocID);
                    _dBContext.AddParameters("Amount", totExc);
                    _dBContext.AddParameters("VAT", totTax);
                    _dBContext.AddParameters("Total", totInc);
                    _dBContext.AddParameters("Module", TaxModuleEnum.Sales);
                    _dBContext.AddParameters("Type", TaxModuleEnum.Sales);
                    _dBContext.AddParameters("Currency", workshopHelper.ProcessDocEntity.IsForeign ? workshopHelper.CustomerCurrencyCode : workshopHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", workshopHelper.ProcessDocEntity.IsForeign);
                    // Foreign-currency figures are the home figures divided by the rate, and for
                    // home-currency documents they are sent as 0.
                    _dBContext.AddParameters("AmountF", workshopHelper.ProcessDocEntity.IsForeign ? (workshopHelper.ProcessDocEntity.SubTotal + workshopHelper.ProcessDocEntity.DiscAmt) / exchange : 0m);
                    _dBContext.AddParameters("VATF", workshopHelper.ProcessDocEntity.IsForeign ? workshopHelper.ProcessDocEntity.VAT / exchange : 0m);
                    _dBContext.AddParameters("TotalF", workshopHelper.ProcessDocEntity.IsForeign ? workshopHelper.ProcessDocEntity.Total / exchange : 0m);
                    _dBContext.AddParameters("Exchange", workshopHelper.ProcessDocEntity.IsForeign ? workshopHelper.ProcessDocEntity.Exchange : lineNo);
                    // Dept is sent as DBNull when no department is selected, the first entry is
                    // selected or departments are disabled; otherwise the first four characters
                    // are sent, so the selected text must be at least four characters long.
                    _dBContext.AddParameters("Dept", (workshopHelper.SelectedDepartment == null || workshopHelper.SelectedDepartmentIndex == 0 || !workshopHelper.PL_DepartmentsEnabled) ? System.DBNull.Value : (object)workshopHelper.SelectedDepartment.Substring(0, 4));
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    // On SQL Server all detail lines go in one call as a structured parameter of
                    // type TaxDTTableType.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter param = new SqlParameter();
                        param.ParameterName = "TaxDTData";
                        param.SqlDbType = System.Data.SqlDbType.Structured;
                        // hasData turns true as soon as any row with a tax object converts to a
                        // clTaxLine with at least one detail; this check does not look at
                        // IsDeletedRow.
                        var hasData = false;
                        foreach (var item in workshopHelper.ProcessDocDTEntity.Where(s => s.TaxObj != null))
                        {
                            clTaxLine objTax = (clTaxLine)GetObjectConversion(item.TaxObj);
                            for (int i = 0; i < objTax.Count; i++)
                            {
                                hasData = true;
                            }
                        }
                        // Without any detail lines the parameter value is null, and TaxDTInsert is
                        // still executed.
                        if (hasData)
                            param.Value = CreateSqlDataRecordsForTaxDT(workshopHelper, jourId, TaxId);
                        else
                            param.Value = null;
                        param.TypeName = "TaxDTTableType";
                        _dBContext.ExecuteWithStoreProcedure("TaxDTInsert @TaxDTData", param);
                        _dBContext.Save();
                    }
                    else
                    {
                        // Other providers insert each tax detail line with its own TaxDTInsertData
                        // call, skipping deleted rows.
                        foreach (var item in workshopHelper.ProcessDocDTEntity.Where(s => s.TaxObj != null))
                        {
                            if (item.IsDeletedRow == false)
                            {
                                // The counter restarts for each document row, so LineNo runs from
                                // 1 within every row and repeats across rows under the same TaxId.
                                int line = 0;
                                object taxObj = GetObjectConversion(item.TaxObj);
                                clTaxLine objTax = (clTaxLine)taxObj;
                                for (int i = 0; i < objTax.Count; i++)
                                {
                                    decimal lineTotInc;
                                    decimal lineTaxAmt;
                                    decimal lineOtherTaxAmt;
                                    if (!workshopHelper.TaxNotSetup)
                                    {
                                        // The other-tax figure is the row's total tax minus this
                                        // detail's tax; with detail taxes of 10 and 5, the first
                                        // line records 5 and the second records 10.
                                        lineTotInc = objTax.get_DetailLine(i).ReturnAmountSubjectToTax();
                                        lineTaxAmt = objTax.get_DetailLine(i).ReturnTaxAmount();
                                        lineOtherTaxAmt = ((clTaxLine)taxObj).ReturnTotalTax() - objTax.get_DetailLine(i).ReturnTaxAmount();
                                    }
                                    else
                                    {
                                        lineTotInc = item.LineTotInc;
                                        lineTaxAmt = item.LineTaxAmt;
                                        lineOtherTaxAmt = 0m;
                                    }
                                    _dBContext.ProcedureName = "TaxDTInsertData";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("TaxID", TaxId);
                                    _dBContext.AddParameters("LineNo", ++line);
                                    _dBContext.AddParameters("TaxCode", item.TaxCode);
                                    _dBContext.AddParameters("DefinitionName", objTax.get_DetailLine(i).DefinitionName);
                                    _dBContext.AddParameters("Status", objTax.get_DetailLine(i).Status);
                                    _dBContext.AddParameters("Rate", objTax.get_DetailLine(i).Rate);
                                    _dBContext.AddParameters("Refundable", objTax.get_DetailLine(i).Refundable);
                                    _dBContext.AddParameters("Type", TaxTypeEnum.Sales);
                                    _dBContext.AddParameters("SubTax", lineTotInc);
                                    _dBContext.AddParameters("TaxAmount", lineTaxAmt);
                                    _dBContext.AddParameters("TotalOthTax", lineOtherTaxAmt);
                                    _dBContext.AddParameters("Currency", workshopHelper.ProcessDocEntity.IsForeign ? workshopHelper.CustomerCurrencyCode : workshopHelper.PL_HomeCurrencyCode);
                                    _dBContext.AddParameters("IsForeign", workshopHelper.ProcessDocEntity.IsForeign);
                                    // Unlike the header, the line-level foreign fields repeat the
                                    // home amounts for home-currency documents instead of sending
                                    // 0.
                                    _dBContext.AddParameters("SubTaxF", workshopHelper.ProcessDocEntity.IsForeign ? lineTotInc / exchange : lineTotInc);
                                    _dBContext.AddParameters("TaxAmountF", workshopHelper.ProcessDocEntity.IsForeign ? lineTaxAmt / exchange : lineTaxAmt);
                                    _dBContext.AddParameters("TotalOthTaxF", workshopHelper.ProcessDocEntity.IsForeign ? lineOtherTaxAmt / exchange : lineOtherTaxAmt);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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
        }
        /// <summary>
        /// Removes every row flagged IsDiscountTax from the list in place.
        /// </summary>
        public void RemoveDiscountLine(WorkshopHelperEntity workshopHelper)
        {
            try
            {
                for (int i = 0; i < workshopHelper.ProcessDocDTEntity.Count; i++)
                {
                    ProcessDocDTEntity entity = workshopHelper.ProcessDocDTEntity.ElementAt(i);
                    if (entity.IsDiscountTax)
                    {
                        workshopHelper.ProcessDocDTEntity.Remove(entity);
                        // Stepping the index back rechecks the row that moved into the freed slot;
                        // for rows A, D1, D2, B, removing D1 at index 1 moves D2 into index 1,
                        // where it is removed too, and the loop then reaches B.
                        i--;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
        /// <summary>
        /// Copies document header values into a new SalesHelperEntity with TransactionType 0;
        /// Convert.ToDecimal turns a null Exchange into 0, not the 1 used by MakeTaxEntry, and
        /// UserName is taken from CreatedBy.
        /// </summary>
        private SalesHelperEntity PrepareSalesHelperEntityObject(WorkshopHelperEntity workshopHelper)
        {
            try
            {
                SalesHelperEntity objSalesHelperEntity = new SalesHelperEntity
                {
                    DocumentNumber = workshopHelper.ProcessDocEntity.ProcessDocID,
                    CurrentUserRCNumber = workshopHelper.CurrentUserRCNumber,
                    ExchangeValue = Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange),
                    JournalDate = workshopHelper.ProcessDocEntity.JournalDate,
                    UserName = workshopHelper.ProcessDocEntity.CreatedBy,
                    CustName = workshopHelper.ProcessDocEntity.CustomerCode,
                    IsForeign = workshopHelper.ProcessDocEntity.IsForeign,
                    Reference = workshopHelper.ProcessDocEntity.ReferenceNumber,
                    SelectedDepartment = workshopHelper.SelectedDepartment,
                    CustomerCurrencyCode = workshopHelper.CustomerCurrencyCode,
                    IsERPAR = workshopHelper.IsERPAR,
                    IsActivateERPIntegration = workshopHelper.IsActivateERPIntegration,
                    TransactionType = 0
                };
                return objSalesHelperEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
    }
}
