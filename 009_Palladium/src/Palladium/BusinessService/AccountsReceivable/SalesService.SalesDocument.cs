/*
 * Saves a sales order, web order, quote or invoice and runs the follow-up writes in a fixed order,
 * mostly through stored procedures on the shared _dBContext. A new document goes straight to
 * InsertUpdateSales. An adjusted document first has its old customer transactions (for invoices)
 * and detail rows cleared, after its part and location pairs are noted. After that,
 * SetOrderDocumentData writes the lines, and the revision record, dimensions, payment-plan
 * deposit, authorization tracking, stock allocation and customer figures follow. New documents
 * also advance the number counters and move rows from the temporary GUID to the final number.
 * Country tax-code checks run last, after all these writes have executed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System.Data.Common;
using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.HelperService;
using System.Data;
using Palladium.Common.Shared;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Web;
using Palladium.Common.Services;
using Newtonsoft.Json;
using Palladium.Model;
using Newtonsoft.Json.Linq;
using System.Net;


using static NorreLio.Obberen.Common.Settings.mEnums;



namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        public SalesHelperEntity SalesDocument(SalesHelperEntity salesHelperEntity)
        {
            try
            {
                // Multicurrency needs both the feature flag and a customer currency that differs
                // from the home currency. With the flag on, customer "USD" and home "ZAR" gives
                // true, while equal codes give false.
                var isMulticurrency = salesHelperEntity.PL_MulticurrencyEnabled && string.Compare(salesHelperEntity.CustomerCurrencyCode, salesHelperEntity.PL_HomeCurrencyCode) != 0;
                // Stays empty unless an existing document is being adjusted. It later tells the
                // allocation sync which parts and locations to recompute.
                List<SalesHelperEntity> ListPartAvailibilty = new List<SalesHelperEntity>();
                // Copies the global department setting onto the entity so the methods it is passed
                // to can read it from there.
                salesHelperEntity.PL_DepartmentsEnabled = Palladium.Common.Shared.SystemVariables.PL_DepartmentsEnabled;
                if (salesHelperEntity.IsAdjusting == false)
                {
                    InsertUpdateSales(salesHelperEntity, isMulticurrency);
                }
                else if (salesHelperEntity.IsAdjusting == true)
                {
                    // Only these four document types take the adjustment path. An adjusted
                    // document of any other type is neither inserted nor cleared here.
                    if (salesHelperEntity.TransactionType == (int)Save.SalesOrder || salesHelperEntity.TransactionType == (int)Save.WebOrder || salesHelperEntity.TransactionType == (int)Save.Quote || salesHelperEntity.TransactionType == (int)Save.Invoice)
                    {
                        // An adjusted invoice has its customer transaction rows removed by
                        // document number before InsertUpdateSales writes the current version.
                        if (salesHelperEntity.IsAdjusting == true && salesHelperEntity.TransactionType == (int)Save.Invoice)
                        {
                            _dBContext.ProcedureName = "CustomerTransDelete";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("DocNumber", salesHelperEntity.DocumentNumber);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }

                        InsertUpdateSales(salesHelperEntity, isMulticurrency);
                        // Reads the distinct part and location pairs from the old detail rows.
                        // This must happen before OrderDocDTDataDelete below, or the pairs would
                        // be lost and the allocation sync would not touch parts that were removed
                        // from the document.
                        ListPartAvailibilty = _dBContext.Repository<tblOrderDocDT>().Table().Where(s => s.strOrdDocID == salesHelperEntity.DocumentNumber).Select(item => new SalesHelperEntity
                        { 
                            PartNumber = item.strPartNumber,
                            Location = item .strLocation}).Distinct().ToList();
                                 
                                   
                          // Clears every detail row of the document so SetOrderDocumentData can
                          // write the current lines without leaving stale ones behind.
                          _dBContext.ProcedureName = "OrderDocDTDataDelete";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", salesHelperEntity.DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                }
                // Runs for both new and adjusted documents. It receives the captured part and
                // location list, which is empty for a new document.
                SetOrderDocumentData(salesHelperEntity, ListPartAvailibilty, isMulticurrency);
                if (salesHelperEntity.TransactionType == (int)Save.SalesOrder || salesHelperEntity.TransactionType == (int)Save.WebOrder || salesHelperEntity.TransactionType == (int)Save.Quote || salesHelperEntity.TransactionType == (int)Save.Invoice)
                {
                    // Maps the transaction type to its module code, which is then passed to
                    // InvoiceDocREVInsert together with the document number.
                    if (salesHelperEntity.TransactionType == (int)Save.SalesOrder)
                    {
                        salesHelperEntity.Module = (int)NorreLio.Obberen.Common.Settings.mEnums.Module.SalesOrders;
                    }
                    else if (salesHelperEntity.TransactionType == (int)Save.WebOrder)
                    {
                        salesHelperEntity.Module = (int)NorreLio.Obberen.Common.Settings.mEnums.Module.WebBased;
                    }
                    else if (salesHelperEntity.TransactionType == (int)Save.Quote)
                    {
                        salesHelperEntity.Module = (int)NorreLio.Obberen.Common.Settings.mEnums.Module.Quotes;
                    }
                    else if (salesHelperEntity.TransactionType == (int)Save.Invoice)
                    {
                        salesHelperEntity.Module = (int)NorreLio.Obberen.Common.Settings.mEnums.Module.Invoice;
                    }

                    _dBContext.ProcedureName = "InvoiceDocREVInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Module", salesHelperEntity.Module);
                    _dBContext.AddParameters("DocNumber", salesHelperEntity.DocumentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                // Remove the old dimensions and create new ones
                _dBContext.Repository<tblInvoiceDocDimension>()
                    .Delete(i => i.strInvDocID == salesHelperEntity.DocumentNumber);

                // docLineNo is the 1-based position of the sales line whose DimensionGUID equals
                // the profile's DocGUID. It is reset to 0 for each profile, so a profile that
                // matches no line adds no rows.
                var docLineNo = 0;
                var dimEntity = new InvoiceDocDimensionsEntity();
                var dimEntityList = new List<InvoiceDocDimensionsEntity>();

                if (salesHelperEntity.DimensionsList != null)
                {
                    foreach (var profile in salesHelperEntity.DimensionsList)
                    {
                        docLineNo = 0;
                        foreach (var item in profile.ProfileItems)
                        {
                            // The first matching line wins. For example, a match at index 2 gives
                            // DocLineNo 3. The search repeats for each profile item and returns
                            // the same position every time.
                            for (var i = 0; i < salesHelperEntity.SalesEntities.Count; i++)
                            {
                                if (profile.DocGUID == salesHelperEntity.SalesEntities.ElementAt(i)
                                        .DimensionGUID)
                                {
                                    docLineNo = i + 1;
                                    break;
                                }
                            }
                            if (docLineNo > 0)
                            {
                                // Each profile item becomes one dimension row, keyed by document,
                                // line position, dimension line and column.
                                dimEntity = new InvoiceDocDimensionsEntity();
                                dimEntity.InvDocID = salesHelperEntity.DocumentNumber;
                                dimEntity.DocLineNo = docLineNo;
                                dimEntity.DimLineNo = item.LineNo;
                                dimEntity.DimColNo = item.ColNo;
                                dimEntity.Value = item.Value;
                                dimEntity.DimColHeading = item.ColHeading;
                                dimEntity.IsVisible = item.Visible;
                                dimEntity.IsAllowEditing = item.AllowEditing;
                                dimEntityList.Add(dimEntity);
                            }
                        }
                    }
                }

                // Runs even when no rows were built. The old dimensions have already been deleted,
                // so an empty list leaves the document with none.
                InvoiceDocDimensionsDataInsert(dimEntityList, false, string.Empty);

                // Only sales orders and web orders under an installment term write a payment-plan
                // deposit. Quotes and invoices skip this step.
                if (salesHelperEntity.IsISTerm)
                {
                    if (salesHelperEntity.TransactionType == (int)Save.SalesOrder || salesHelperEntity.TransactionType == (int)Save.WebOrder)
                    {
                        // When the deposit write for an installment-term order reports failure,
                        // the save is aborted.
                        if (!WriteTblPaymentPlanDeposit(salesHelperEntity, true, isMulticurrency))
                        {
                            throw new Palladium.Common.Helpers.ArgumentException();
                        }
                    }
                }

                // Discount-tax lines are dropped from the in-memory list only after the dimension
                // positions were computed, so those positions still count them. The country checks
                // below see the list without them.
                RemoveDiscountLine(salesHelperEntity);


                #region  ------------ Authorization Beginning -----------
                // Authorization tracking is saved only when a list is supplied. For adjusted sales
                // and web orders, the linked customer transaction is also re-posted with the new
                // total.
                if (salesHelperEntity.AuthorizeTrackingList != null)
                {
                    AuthorizeTracking authorizeTracking = new AuthorizeTracking();
                    authorizeTracking.Save(salesHelperEntity.DocumentNumber, salesHelperEntity.AuthorizeTrackingList);
                    if (salesHelperEntity.IsAdjusting)
                    {
                        if (salesHelperEntity.TransactionType == (int)Save.SalesOrder || salesHelperEntity.TransactionType == (int)Save.WebOrder)
                        {
                            // Takes the first customer transaction linked to the order. If there
                            // is none, all four re-posting procedures are skipped.
                            var tblCustTrCollection = _dBContext.Repository<tblCustTran>().Table()
                                .Where(c => c.strOrdDocID == salesHelperEntity.DocumentNumber).FirstOrDefault();
                            if (tblCustTrCollection != null)
                            {
                                // Home-currency amount is Total times ExchangeValue, rounded to 2
                                // decimals. For example, 100.00 times 1.2345 gives 123.45.
                                // Math.Round uses banker's rounding by default, so 0.125 becomes
                                // 0.12.
                                var lnginvamount = Math.Round(salesHelperEntity.Total * salesHelperEntity.ExchangeValue, 2);
                                _dBContext.ProcedureName = "CustTransUpdateAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", tblCustTrCollection.lngCustTrID);
                                _dBContext.AddParameters("UserName", salesHelperEntity.UserName);
                                // This branch tests IsForeign, not the computed isMulticurrency
                                // flag. A foreign document sends the home amount plus the foreign
                                // total. Otherwise it sends Total, a zero foreign amount and an
                                // exchange rate of 1.
                                _dBContext.AddParameters("InvAmount", salesHelperEntity.IsForeign ? lnginvamount : salesHelperEntity.Total);
                                _dBContext.AddParameters("InvAmountF", salesHelperEntity.IsForeign ? salesHelperEntity.Total : Decimal.Zero);
                                _dBContext.AddParameters("JournalDate", salesHelperEntity.JournalDate);
                                _dBContext.AddParameters("Exchange", salesHelperEntity.IsForeign ? salesHelperEntity.ExchangeValue : Decimal.One);
                                _dBContext.AddParameters("CustName", salesHelperEntity.CustName);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // The detail row receives the same figures, with the amount owing
                                // at the time set equal to the amount.
                                _dBContext.ProcedureName = "CustTransDTUpdateAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", tblCustTrCollection.lngCustTrID);
                                _dBContext.AddParameters("TransType", PL_CustTransDTType.Invoice);
                                _dBContext.AddParameters("JournalDate", salesHelperEntity.JournalDate);
                                _dBContext.AddParameters("Amount", salesHelperEntity.IsForeign ? lnginvamount : salesHelperEntity.Total);
                                _dBContext.AddParameters("AmtOwingAtTime", salesHelperEntity.IsForeign ? lnginvamount : salesHelperEntity.Total);
                                _dBContext.AddParameters("AmountF", salesHelperEntity.IsForeign ? salesHelperEntity.Total : Decimal.Zero);
                                _dBContext.AddParameters("AmtOwingAtTimeF", salesHelperEntity.IsForeign ? salesHelperEntity.Total : Decimal.Zero);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // Refreshes the customer's totals, with the current financial year
                                // start as the cut-off.
                                _dBContext.ProcedureName = "UpdateCustomersAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustName", salesHelperEntity.CustName);
                                _dBContext.AddParameters("CurrentYrStarts", mSysVariables.dteCurrentYearBegan);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // Refreshes the settled state of the re-posted transaction.
                                _dBContext.ProcedureName = "UpdateCustTransSettledAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", tblCustTrCollection.lngCustTrID);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            }

                        }
                    }
                    #endregion ------------------ Authorization Trackiing Ending -----------------
                }
                // Quotes do not affect stock allocation, so only sales orders, web orders and
                // invoices sync it and update customer numbers.
                if (salesHelperEntity.TransactionType == (int)Save.SalesOrder || salesHelperEntity.TransactionType == (int)Save.WebOrder || salesHelperEntity.TransactionType == (int)Save.Invoice)
                {
                    // When a customer changes without an adjustment, ListPartAvailibilty is still
                    // empty. In that case the table passed below has no rows.
                    if (salesHelperEntity.IsAdjusting || salesHelperEntity.IsCustomerChanged)
                    {
                        InvAllocated invAllocated = new InvAllocated();
                        // Two unnamed columns are filled by position: part number first, then
                        // location.
                        DataTable dt = new DataTable();
                        dt.Columns.Add();
                        dt.Columns.Add();
                        foreach (var item in ListPartAvailibilty)
                        {
                            DataRow row1 = dt.NewRow();
                            row1[0] = item.PartNumber;
                            row1[1] = item.Location;
                            dt.Rows.Add(row1);
                        }
                        invAllocated.SyncAllocated(true, Palladium.Common.Enums.AllocationSourceEnum.OpenOrder, "", dt, "", false);
                    }
                    else
                    {
                        // A plain new save syncs allocation by document number instead of by a
                        // part list.
                        InvAllocated invAllocated = new InvAllocated();
                        invAllocated.SyncAllocated(false, Palladium.Common.Enums.AllocationSourceEnum.OpenOrder, salesHelperEntity.DocumentNumber, null, string.Empty, false);
                    }
                    // Receives both the current and the old customer name, plus the change flag,
                    // so the procedure can update the figures on both sides of a change.
                    _dBContext.ProcedureName = "UpdateCustomersNumbers";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CustomerNumber", salesHelperEntity.CustName);
                    _dBContext.AddParameters("OldCustomerNumber", salesHelperEntity.OldCustomerName);
                    _dBContext.AddParameters("IsCustomerChanged", salesHelperEntity.IsCustomerChanged);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                // Number counters and the temporary-key rename apply only to new documents.
                if (salesHelperEntity.IsAdjusting == false)
                {
                    try
                    {
                        var Quote = false;
                        var CrNo = false;
                        var Layby = false;
                        if (salesHelperEntity.TransactionType == (int)Save.Quote)
                        {
                            Quote = true;
                        }


                        // Web orders are saved as laybys. Any sales order, web order or invoice
                        // whose number starts with "CR" advances the CR counter.
                        if (salesHelperEntity.TransactionType == (int)Save.SalesOrder || salesHelperEntity.TransactionType == (int)Save.WebOrder || salesHelperEntity.TransactionType == (int)Save.Invoice)
                        {
                            if (salesHelperEntity.TransactionType == (int)Save.WebOrder)
                            {
                                Layby = true;
                            }
                            if (salesHelperEntity.DocumentNumber.StartsWith("CR"))
                            {
                                CrNo = true;
                            }
                        }
                        // When the database version is 1321 or higher, IsSalesOrder and
                        // NextPONumber are added. Older versions get the shorter parameter list.
                        var version = MobileDatabaseVersion;

                        _dBContext.ProcedureName = "UpdateIDs";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("NextQuoteNumber", salesHelperEntity.NextQuoteNumber);
                        _dBContext.AddParameters("NextCRNumber", salesHelperEntity.NextCRNumber);
                        _dBContext.AddParameters("NextSONumber", salesHelperEntity.NextSONumber);
                        _dBContext.AddParameters("IsQuote", Quote);
                        _dBContext.AddParameters("IsNextCRNumber", CrNo);
                        _dBContext.AddParameters("IsQuoteToSo", salesHelperEntity.IsQuoteToSo);
                        _dBContext.AddParameters("IsSalesFreehandQuotes", salesHelperEntity.IsSalesFreehandQuotes);
                        if (version >= 1321)
                            _dBContext.AddParameters("IsSalesOrder", salesHelperEntity.TransactionType == (int)Save.SalesOrder ? salesHelperEntity.IsSalesOrder : false);
                        _dBContext.AddParameters("Date", DateTime.Now);
                        _dBContext.AddParameters("User", salesHelperEntity.UserName);
                        _dBContext.AddParameters("ExistingQuoteNumber", salesHelperEntity.ExistingQuoteNumber);
                        // A null or empty freehand-quote number is sent as DBNull.
                        _dBContext.AddParameters("SalesFQDocNumber", !string.IsNullOrEmpty(salesHelperEntity.SalesFQDocNumber) ? (object)salesHelperEntity.SalesFQDocNumber : System.DBNull.Value);
                        _dBContext.AddParameters("IsLayby", Layby);
                        _dBContext.AddParameters("NextLBNumber", salesHelperEntity.NextLBNumber);
                        if (version >= 1321)
                            _dBContext.AddParameters("NextPONumber", System.DBNull.Value);
                        // Only the first returned string is checked. Any value other than
                        // "Success", including null when no row comes back, aborts the save.
                        var resDoumenNumber = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                        if (resDoumenNumber != "Success")
                        {
                            throw new Palladium.Common.Helpers.ArgumentException();
                        }
                        // Clears the freehand-quote flag after the counters are updated, so the
                        // returned entity carries false.
                        if (salesHelperEntity.IsSalesFreehandQuotes)
                        {
                            salesHelperEntity.IsSalesFreehandQuotes = false;
                        }


                        if (salesHelperEntity.TransactionType == (int)Save.SalesOrder || salesHelperEntity.TransactionType == (int)Save.WebOrder)
                        {
                            if (salesHelperEntity.IsAdjusting == false)
                            {
                                // An EDI reference is recorded only for new sales and web orders
                                // that have a non-empty EDI value. PO number and GLN fields are
                                // sent empty.
                                if (!string.IsNullOrEmpty(salesHelperEntity.EDI))
                                {
                                    try
                                    {
                                        _dBContext.ProcedureName = "SalesOrderEDIOrdersInsert";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("EDI", salesHelperEntity.EDI);
                                        _dBContext.AddParameters("PONumber", string.Empty);
                                        _dBContext.AddParameters("DocNumber", salesHelperEntity.DocumentNumber);
                                        _dBContext.AddParameters("StoreGLN", string.Empty);
                                        _dBContext.AddParameters("CustomerGLN", string.Empty);
                                        _dBContext.AddParameters("IsUTrans", false);

                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }
                                }
                            }
                        }

                        // Re-keys rows saved under the temporary GUID to the final document
                        // number.
                        _dBContext.ProcedureName = "SaveDocuments";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumberOld", salesHelperEntity.TempGuid);
                        _dBContext.AddParameters("DocumentNumberNew", salesHelperEntity.DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        // After the rename, TempGuid equals the real number. A later save of the
                        // returned entity therefore passes the real number as the old key.
                        salesHelperEntity.TempGuid = salesHelperEntity.DocumentNumber;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                #region Uganda Country Configuraton
                // Credit documents, whose numbers start with "CR", are handed to
                // ProcessUgandaCountryTransaction. Sales orders and quotes are validated below
                // instead.
                if (salesHelperEntity.IsUgandaCountryTransaction && salesHelperEntity.DocumentNumber.StartsWith("CR"))
                {
                    ProcessUgandaCountryTransaction(salesHelperEntity);
                }
                if (salesHelperEntity.IsUgandaCountryTransaction)
                {
                    if (salesHelperEntity.DocumentNumber.StartsWith("SO") || salesHelperEntity.DocumentNumber.StartsWith("QU"))
                    {
                        // Every line must carry tax code 01, 02 or 03, and every part must return
                        // a code from GetURACodeBasedOnPartNumber. A null or empty result counts
                        // as missing.
                        bool isNotConfigured = false;
                        Dictionary<string, string> itemList = new Dictionary<string, string>();
                        foreach (var item in salesHelperEntity.SalesEntities)
                        {
                            if (item.TaxCode != "01" && item.TaxCode != "02" && item.TaxCode != "03")
                            {
                                isNotConfigured = true;
                            }

                            _dBContext.ProcedureName = "GetURACodeBasedOnPartNumber";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", item.Number);
                            var uraCodeItem = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                            _dBContext.Save();
                            if (string.IsNullOrEmpty(uraCodeItem))
                            {
                                // Keyed by part number. Dictionary.Add throws if two lines with
                                // the same part number both lack a code.
                                itemList.Add(item.Number, item.Description);
                            }
                        }

                        // A bad tax code is reported before any missing part codes.
                        if (isNotConfigured)
                        {
                            throw new Exception("Item Tax Codes should be (01, 02, 03), before you can Proceed EFRIS Transaction.");
                        }

                        if (itemList.Count > 0)
                        {
                            // Lists each missing part number followed by a newline. For parts P1
                            // and P2, the message ends "Item Code: P1", then "P2" on its own line.
                            string strMsg = "Below items are not configure on the EFRIS Portal, Item Code: ";

                            foreach (var item in itemList)
                            {
                                strMsg = strMsg + item.Key + Environment.NewLine;
                            }
                            throw new Exception(strMsg);
                        }

                    }
                }
                #endregion
                #region Zambia E-Invoice
                if (salesHelperEntity.IsZambiaCountryTransaction)
                {
                    if (salesHelperEntity.DocumentNumber.StartsWith("SO") || salesHelperEntity.DocumentNumber.StartsWith("QU"))
                    {
                        // Loads the tax-code mapping list, which translates the document's own tax
                        // codes into the codes that the check below accepts.
                        MauritiusEFDRegisterConfigService service = new MauritiusEFDRegisterConfigService();
                        ObservableCollection<Palladium.Entities.MauritiusCountryTransactionHelperEntity.EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity> Model = new ObservableCollection<Palladium.Entities.MauritiusCountryTransactionHelperEntity.EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity>(service.GetAllESDTaxcodeMappingList());
                        bool isNotConfigured = false;
                        foreach (var item in salesHelperEntity.SalesEntities)
                        {
                            string txCode = string.Empty;
                            if (Model != null)
                            {
                                // Looks up the trimmed line tax code. A mapped code is checked in
                                // its mapped form. An unmapped code, or any code when the list is
                                // null, is checked as is and untrimmed.
                                if (Model.Where(x => x.MappedTaxCode == item.TaxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault() != null)
                                {
                                    txCode = Model.Where(x => x.MappedTaxCode == item.TaxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault();
                                }
                                else
                                {
                                    txCode = item.TaxCode;
                                }
                            }
                            else
                            {
                                txCode = item.TaxCode;
                            }

                            // The accepted codes are A, B, C1, C2, C3, D, E and RVAT. For example,
                            // a code mapped to "A" passes, while an unmapped "X" fails.
                            if (txCode != "A" && txCode != "B" && txCode != "C1" && txCode != "C2" && txCode != "C3" && txCode != "D" && txCode != "E" && txCode != "RVAT")
                            {
                                isNotConfigured = true;
                            }
                        }
                        if (isNotConfigured)
                        {
                            throw new Exception("Item Tax Codes should be(A, B, C1, C2, D, E, RVAT) before you can Proceed Transaction.");
                        }
                    }
                }
                #endregion
                // Returns the same instance the caller passed in. Its Module, department flag,
                // TempGuid and freehand flag may have changed, and its discount-tax lines have
                // been removed.
                return salesHelperEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Removes lines flagged IsDiscountTAX from the list in place. After a removal, i is
        /// stepped back so that the element shifting into slot i is checked next. For example, with
        /// flags [F,T,T,F], removing at i=1 leaves [F,T,F]. The next T now sits at index 1 and is
        /// also removed, leaving [F,F].
        /// </summary>
        public void RemoveDiscountLine(SalesHelperEntity salesHelperEntity)
        {
            try
            {
                for (var i = 0; i < salesHelperEntity.SalesEntities.Count; i++)
                {
                    SalesEntity itemToRemove = salesHelperEntity.SalesEntities.ElementAt(i);
                    if (itemToRemove.IsDiscountTAX)
                    {
                        salesHelperEntity.SalesEntities.Remove(itemToRemove);
                        i--;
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
