/*
 * Posts a point-of-sale sale into the order, inventory and general ledger records.
 * OrderDocDTDataInsert turns each sales line into an order detail row and, for serial-tracked
 * lines, into serial or lot rows, then sends them in bulk to stored procedures. InventoryEntries
 * runs the main posting sequence: it fills and commits an inventory journal, then calls
 * SetupGLJournalEntry. That method builds one GL journal from the inventory entries, adds VAT
 * lines through AddGLEntryForVAT and tender lines through AddGLEntryForPayment, commits it, and
 * links the inventory transactions to the new journal number. The same SalesHelperEntity is passed
 * through every step, and the shared _dBContext and _connectionString select where the work is
 * written.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web.ModelBinding;
using System.Windows.Controls.Primitives;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Builds one OrderDocDTEntity per sales line, numbered from 1 in list order, and collects
        /// serial rows for serial-tracked lines. It also adds unseen part numbers to invItemList
        /// and writes each line number back onto its sales line. Only after every line has been
        /// processed are the two lists inserted, and only when the provider is SqlServer. A
        /// validation exception raised inside the loop therefore leaves nothing inserted by this
        /// method.
        /// </summary>
        private void OrderDocDTDataInsert(SalesHelperEntity salesHelper, List<SalesHelperEntity> invItemList)
        {
            string invItem;
            string invLocation;
            decimal stockQty = 0.00M;

            decimal itemPrice = 0.00M, itemPriceExc = 0.00M, itemLineDisc = 0.00M, itemPriceInc = 0.00M, lineTotExcF = 0.00M, lineTaxF = 0.00M, totalIncF = 0.00M;
            List<OrderDocDTEntity> orderDocDTEntities = new List<OrderDocDTEntity>();
            List<OrderDocDTSerialEntity> orderDocDTSerialEntities = new List<OrderDocDTSerialEntity>();

            // lineNo is 1-based, and ElementAt(lineNo - 1) reads the line at that position, so
            // LineNo on detail and serial rows follows the order of SalesEntities.
            for (int lineNo = 1; lineNo <= salesHelper.SalesEntities.Count; lineNo++)
            {
                var item = salesHelper.SalesEntities.ElementAt((lineNo - 1));
                invItem = item.Number;
                invLocation = item.Location;

                // A null invItemList means the caller collects nothing. Parts already in the list
                // are matched by PartNumber only, so a part sold on two lines keeps the location
                // of its first line.
                if (invItemList != null)
                {
                    if (!invItemList.Any(a => a.PartNumber == invItem))
                        invItemList.Add(new SalesHelperEntity() { PartNumber = invItem, Location = invLocation });
                }


                // Writes the number back onto the sales line itself, so later readers of
                // item.LineNumber see the same numbering as the stored detail rows.
                item.LineNumber = lineNo;
                OrderDocDTEntity orderDocDTEntity = new OrderDocDTEntity();
                orderDocDTEntity.OrdDocID = salesHelper.DocumentNumber;
                orderDocDTEntity.LineNo = lineNo;
                orderDocDTEntity.PartNumber = item.Number;
                orderDocDTEntity.Location = item.Location;
                orderDocDTEntity.PartDesc = item.Description;
                orderDocDTEntity.Qty = item.Qty;
                // Remaining quantities start equal to the ordered quantities, in both the sales
                // unit and the stock unit.
                orderDocDTEntity.QtyRemaining = item.Qty;
                orderDocDTEntity.StockQty = item.StockQty;
                orderDocDTEntity.StockQtyRemain = item.StockQty;
                orderDocDTEntity.Unit = item.Unit;
                orderDocDTEntity.Type = item.Type;

                // Amounts come from the attached tax object when one exists and tax is set up.
                // Otherwise they come from the line's own Price, Amount and Tax.
                if (item.TaxObject != null && salesHelper.TaxNotSetup == false)
                {
                    // Types 1 and 11 divide the subtotal by Qty, and other types divide it by
                    // StockQty. For example, a subtotal of 25.00 over a quantity of 3 gives 8.33.
                    // A zero quantity raises DivideByZeroException from decimal division.
                    if (item.Type == 1 || item.Type == 11)
                    {
                        stockQty = item.Qty;
                    }
                    else
                    {
                        stockQty = item.StockQty;
                    }

                    itemPrice = Math.Round((((clTaxLine)item.TaxObject).ReturnSubTotal() / stockQty), 2);

                    // For home-currency sales the home columns hold the tax-object values and the
                    // F columns are zero.
                    if (!salesHelper.IsForeign)
                    {
                        orderDocDTEntity.PriceEaExc = itemPrice;
                        orderDocDTEntity.LineTotExc = ((clTaxLine)item.TaxObject).ReturnSubTotal();
                        orderDocDTEntity.LineTaxAmt = ((clTaxLine)item.TaxObject).ReturnTotalTax();

                        orderDocDTEntity.PriceEaExcF = 0.00M;
                        orderDocDTEntity.LineTotExcF = 0.00M;
                        orderDocDTEntity.LineTaxAmtF = 0.00M;

                    }
                    else
                    {
                        // For foreign sales the F columns keep the unconverted tax-object values,
                        // and the home columns get those values multiplied by ExchangeValue and
                        // rounded to 2 places. For example, a subtotal of 100.00 at 1.25 gives
                        // LineTotExc 125.00 and LineTotExcF 100.00.
                        itemPriceExc = Math.Round(itemPrice * salesHelper.ExchangeValue, 2);
                        lineTotExcF = Math.Round((((clTaxLine)item.TaxObject).ReturnSubTotal() * salesHelper.ExchangeValue), 2);
                        lineTaxF = Math.Round((((clTaxLine)item.TaxObject).ReturnTotalTax() * salesHelper.ExchangeValue), 2);

                        orderDocDTEntity.PriceEaExc = itemPriceExc;
                        orderDocDTEntity.LineTotExc = lineTotExcF;
                        orderDocDTEntity.LineTaxAmt = lineTaxF;

                        orderDocDTEntity.PriceEaExcF = itemPrice;
                        orderDocDTEntity.LineTotExcF = ((clTaxLine)item.TaxObject).ReturnSubTotal();
                        orderDocDTEntity.LineTaxAmtF = ((clTaxLine)item.TaxObject).ReturnTotalTax();
                    }

                    // A tax code is stored only on the tax-object path. The other path stores an
                    // empty string.
                    orderDocDTEntity.TaxCode = item.TaxCode;
                }
                else
                {
                    // Same split as above, but the values come from the line's Price, Amount and
                    // Tax fields instead of the tax object.
                    if (!salesHelper.IsForeign)
                    {
                        orderDocDTEntity.PriceEaExc = item.Price;
                        orderDocDTEntity.LineTotExc = item.Amount;
                        orderDocDTEntity.LineTaxAmt = item.Tax;

                        orderDocDTEntity.PriceEaExcF = 0.00M;
                        orderDocDTEntity.LineTotExcF = 0.00M;
                        orderDocDTEntity.LineTaxAmtF = 0.00M;
                    }
                    else
                    {
                        // Each value is converted separately and rounded to 2 places. The rounded
                        // price times the quantity may therefore not equal the rounded line total.
                        itemPriceExc = Math.Round(item.Price * salesHelper.ExchangeValue, 2);
                        lineTotExcF = Math.Round(item.Amount * salesHelper.ExchangeValue, 2);
                        lineTaxF = Math.Round(item.Tax * salesHelper.ExchangeValue, 2);

                        orderDocDTEntity.PriceEaExc = itemPriceExc;
                        orderDocDTEntity.LineTotExc = lineTotExcF;
                        orderDocDTEntity.LineTaxAmt = lineTaxF;

                        orderDocDTEntity.PriceEaExcF = item.Price;
                        orderDocDTEntity.LineTotExcF = item.Amount;
                        orderDocDTEntity.LineTaxAmtF = item.Tax;

                    }

                    orderDocDTEntity.TaxCode = string.Empty;
                }

                // The discount amount is kept only when a discount percentage is set. A line with
                // a zero percentage stores 0 even if its Discount field holds a value.
                orderDocDTEntity.LineDiscPerc = item.DiscountPercentage;
                decimal discount = 0.0M;
                if (item.DiscountPercentage != 0)
                {
                    discount = item.Discount;
                }
                orderDocDTEntity.LineDiscAmt = discount;

                if (!salesHelper.IsForeign)
                {
                    orderDocDTEntity.LineDiscAmt = discount;
                    orderDocDTEntity.PriceEaInc = item.Price;
                    orderDocDTEntity.LineTotInc = item.Amount;
                }
                else
                {
                    // The discount and the tax-inclusive price and total are converted by
                    // ExchangeValue and rounded to 2 places. Their unconverted values go into
                    // LineDiscAmtF, EaIncTaxF and TotIncTaxF below.
                    itemLineDisc = Math.Round(discount * salesHelper.ExchangeValue, 2);
                    itemPriceInc = Math.Round(item.Price * salesHelper.ExchangeValue, 2);
                    totalIncF = Math.Round(item.Amount * salesHelper.ExchangeValue, 2);

                    orderDocDTEntity.LineDiscAmt = itemLineDisc;
                    orderDocDTEntity.PriceEaInc = itemPriceInc;
                    orderDocDTEntity.LineTotInc = totalIncF;
                }


                // Uses the same condition as the amount branch above, so a serialized tax object
                // is stored exactly when the amounts were taken from it.
                orderDocDTEntity.TaxObj = item.TaxObject != null && salesHelper.TaxNotSetup == false ? NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(((clTaxLine)item.TaxObject)) : null;
                // The currency code follows the foreign flag: the home code for home sales, the
                // customer's code otherwise.
                orderDocDTEntity.Currency = !salesHelper.IsForeign ? salesHelper.PL_HomeCurrencyCode : salesHelper.CustomerCurrencyCode;
                orderDocDTEntity.IsForeign = salesHelper.IsForeign ? true : false;
                // The inclusive F amounts are zero for home-currency lines and hold the
                // unconverted line values for foreign lines.
                orderDocDTEntity.LineDiscAmtF = !salesHelper.IsForeign ? 0.00M : discount;
                orderDocDTEntity.EaIncTaxF = !salesHelper.IsForeign ? 0.00M : item.Price;
                orderDocDTEntity.TotIncTaxF = !salesHelper.IsForeign ? 0.00M : item.Amount;
                // Null user-defined fields are stored as empty strings rather than null.
                orderDocDTEntity.InvField1 = item.Inv1 != null ? item.Inv1 : string.Empty;
                orderDocDTEntity.InvField2 = item.Inv2 != null ? item.Inv2 : string.Empty;
                orderDocDTEntity.InvField3 = item.Inv3 != null ? item.Inv3 : string.Empty;
                orderDocDTEntity.InvField4 = item.Inv4 != null ? item.Inv4 : string.Empty;
                orderDocDTEntity.InvField5 = item.Inv5 != null ? item.Inv5 : string.Empty;
                orderDocDTEntity.InvField6 = item.Inv6 != null ? item.Inv6 : string.Empty;
                orderDocDTEntity.LineField1 = item.Line1 != null ? item.Line1 : string.Empty;
                orderDocDTEntity.LineField2 = item.Line2 != null ? item.Line2 : string.Empty;
                orderDocDTEntity.LineField3 = item.Line3 != null ? item.Line3 : string.Empty;
                orderDocDTEntity.LineField4 = item.Line4 != null ? item.Line4 : string.Empty;
                orderDocDTEntity.LineField5 = item.Line5 != null ? item.Line5 : string.Empty;
                orderDocDTEntity.LineField6 = item.Line6 != null ? item.Line6 : string.Empty;
                orderDocDTEntity.LineField7 = item.Line7 != null ? item.Line7 : string.Empty;
                orderDocDTEntity.LineField8 = item.Line8 != null ? item.Line8 : string.Empty;
                orderDocDTEntity.LineField9 = item.Line9 != null ? item.Line9 : string.Empty;
                orderDocDTEntity.LineField10 = item.Line10 != null ? item.Line10 : string.Empty;
                orderDocDTEntity.LineField11 = item.Line11 != null ? item.Line11 : string.Empty;
                orderDocDTEntity.LineField12 = item.Line12 != null ? item.Line12 : string.Empty;
                orderDocDTEntity.DiscountTax = item.IsDiscountTAX;
                orderDocDTEntity.StockUnit = item.StockUnit != null ? item.StockUnit : string.Empty;
                orderDocDTEntity.SalesName = salesHelper.SelectedSalesPerson != null ? salesHelper.SelectedSalesPerson : string.Empty;
                orderDocDTEntity.PartExtendedDesc = string.IsNullOrEmpty(item.Extended) ? string.Empty : item.Extended;
                // A TransactionFieldGUID equal to Guid.Empty is replaced by a newly generated
                // Guid. Any other value is kept as given.
                orderDocDTEntity.TransactionFieldGUID = Convert.ToString(item.TransactionFieldGUID) == "00000000-0000-0000-0000-000000000000" ? Guid.NewGuid() : item.TransactionFieldGUID;
                orderDocDTEntity.ContainerItem = item.IsContainerItem;
                orderDocDTEntity.ContainerItemGUID = item.ContainerItemGUID;
                orderDocDTEntities.Add(orderDocDTEntity);

                #region OrderDocDTSerial
                // Serial rows are built only for serial-tracked lines whose UserData is set.
                // UserData is cast to List<SerialNumberEntity>, so any other type there throws
                // InvalidCastException.
                if (item.IsInventorySerial && item.UserData != null)
                {
                    decimal totalLotQty = 0;
                    // Asks GetLotSerialQtyRemaining once per line for the part and location,
                    // before the serial loop. FirstOrDefault yields 0 when the procedure returns
                    // no rows.
                    _dBContext.ProcedureName = "GetLotSerialQtyRemaining";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", item.Number);
                    _dBContext.AddParameters("Location", item.Location);
                    // MarginPercentage equal to 1 is sent as true and any other value as false.
                    _dBContext.AddParameters("IsLotNumber", item.MarginPercentage == 1 ? true : false);
                    _dBContext.AddParameters("LotSerialNumber", item.MarginPercentage == 1 ? true : false);
                    string query = _dBContext.GetExecuteSqlCommand();
                    totalLotQty = _dBContext.ExecWithStoreProcedure<decimal>(query, _dBContext.Parameters.ToArray()).FirstOrDefault();
                    foreach (var itemserial in (List<SerialNumberEntity>)item.UserData)
                    {
                        // Only for MarginPercentage 1 or 0, a negative remaining quantity aborts
                        // posting with InvalidUserOperationException. The value 1 picks the lot
                        // message and 0 picks the serial/lot message. The check uses the line
                        // total, so it fails on the first serial and names that serial.
                        if (item.MarginPercentage == 1 || item.MarginPercentage == 0)
                        {
                            if (totalLotQty < 0)
                            {
                                if (item.MarginPercentage == 1)
                                {
                                    throw new InvalidUserOperationException(string.Format(SystemVariables.LotNumberNotAvailable, itemserial.SerialNumber));
                                }
                                else
                                {
                                    throw new InvalidUserOperationException(string.Format(SystemVariables.SerialLotNumberNotAvailable, itemserial.SerialNumber));
                                }
                            }
                        }

                        // Adds one row per SerialNumberEntity, sharing the parent line's LineNo.
                        // ExpiryDate is null unless IsExpiryDateExists is set.
                        OrderDocDTSerialEntity serialEntity = new OrderDocDTSerialEntity();
                        serialEntity.OrdDocID = salesHelper.DocumentNumber;
                        serialEntity.LineNo = lineNo;
                        serialEntity.SerialNumber = itemserial.SerialNumber;
                        serialEntity.Qty = itemserial.Quantity;
                        serialEntity.Unit = itemserial.Unit;
                        serialEntity.IsExpiryDate = itemserial.IsExpiryDateExists;
                        serialEntity.ExpiryDate = !itemserial.IsExpiryDateExists ? (DateTime?)null : itemserial.ExpiryDate;
                        serialEntity.SerialLotType = itemserial.SerialLotType;
                        orderDocDTSerialEntities.Add(serialEntity);
                    }
                }
                #endregion OrderDocDTSerial
            }
            // Passes the detail rows as a structured table-valued parameter of type
            // OrderDocDTTableType. For any other provider type nothing is written here.
            if (_dBContext.ProviderType == DataProvider.SqlServer)
            {
                SqlParameter orderDocDTTable = new SqlParameter();
                orderDocDTTable.ParameterName = "@OrderDocDTData";
                orderDocDTTable.SqlDbType = System.Data.SqlDbType.Structured;
                orderDocDTTable.Value = CreateSqlDataRecords(orderDocDTEntities);
                orderDocDTTable.TypeName = "OrderDocDTTableType";
                _dBContext.ExecuteWithStoreProcedure("OrderDocDTInsert @OrderDocDTData", orderDocDTTable);
                _dBContext.Save();
            }

            if (_dBContext.ProviderType == DataProvider.SqlServer)
            {

                SqlParameter orderDocDTSerialTable = new SqlParameter();
                orderDocDTSerialTable.ParameterName = "@OrderDocDTSerialData";
                orderDocDTSerialTable.SqlDbType = System.Data.SqlDbType.Structured;
                // With no serial rows the structured value is null, and the serial insert
                // procedure still runs and saves.
                orderDocDTSerialTable.Value = orderDocDTSerialEntities.Count > 0 ? CreateSqlDataRecords(orderDocDTSerialEntities) : null;
                orderDocDTSerialTable.TypeName = "OrderDocDTSerialTableType";
                _dBContext.ExecuteWithStoreProcedure("OrderDocDTSerialInsert @OrderDocDTSerialData", orderDocDTSerialTable);
                _dBContext.Save();

            }
        }

        /// <summary>
        /// Runs the full posting order for one sale. It builds the inventory journal from lines
        /// that have a part number, commits it, and posts the GL journal. With the journal number
        /// it then writes the invoice header, payments, invoice details, revision record, tax
        /// entries, customer transactions, terms, drawer updates and cost-centre entries. Several
        /// later calls depend on values produced by earlier ones.
        /// </summary>
        private void InventoryEntries(SalesHelperEntity salesHelper, bool isSync, bool isTerminal)
        {
            try
            {

                decimal amount;
                decimal amountF;

                int itemLine = 0;
                decimal discount = 0;

                InvEntry invEntry;
                // Uses the service's explicit connection string when one is set, otherwise the
                // InvEntry constructor without it.
                if (!string.IsNullOrEmpty(_connectionString))
                    invEntry = new InvEntry(InvEntryTypeEnum.Sales, salesHelper.JournalDate, _connectionString, false);
                else
                    invEntry = new InvEntry(InvEntryTypeEnum.Sales, salesHelper.JournalDate, false);


                string invPartNumber = string.Empty;
                // Joins the part numbers into one comma-separated string for GeInvData. For
                // example, lines A, B, A give "A,B,A", because duplicates are kept. The trailing
                // comma is removed, and a sale with no parts passes an empty string.
                foreach (SalesEntity s in salesHelper.SalesEntities)
                {
                    if (!string.IsNullOrEmpty(s.Number) && s.Number.Length > 0)
                    {
                        invPartNumber = invPartNumber + s.Number + ",";

                    }
                }

                if (invPartNumber.Length > 0)
                    invPartNumber = invPartNumber.Substring(0, invPartNumber.Length - 1);

                var invData = GeInvData(invPartNumber).ToList();

                // Lines without a part number are skipped, so itemLine counts only part lines. It
                // can therefore differ from the LineNo stored by OrderDocDTDataInsert when blank
                // lines exist.
                var salesLines = salesHelper.SalesEntities.Where(s => !string.IsNullOrEmpty(s.Number));

                foreach (var item in salesLines)
                {
                    itemLine++;

                    // On sync for discount-tax lines, every tax detail line's entered amount is
                    // set to the line's Tax. AddGLEntryForVAT uses item.Tax for the same case.
                    if (isSync && item.IsDiscountTAX)
                    {
                        clTaxLine taxObject = (clTaxLine)item.TaxObject;
                        if (taxObject != null)
                        {
                            for (int i = 0; i < taxObject.Count; i++)
                            {
                                clTaxDetailLine taxDetailLine = taxObject.get_DetailLine((int)i);
                                taxDetailLine.EnterTaxAmount = item.Tax;
                            }
                        }
                    }

                    // Takes the amount from the tax-object subtotal under the same condition as
                    // the detail rows. For foreign sales it is converted by ExchangeValue and
                    // rounded to 2 places.
                    amount = item.TaxObject != null && salesHelper.TaxNotSetup == false ? ((clTaxLine)item.TaxObject).ReturnSubTotal() : item.Amount;
                    amountF = !salesHelper.IsForeign ? amount : Math.Round((amount * salesHelper.ExchangeValue), 2);

                    decimal priceEA;
                    // Type 11 lines use their own Cost. Other lines take the StandardCost of the
                    // first matching inventory record, or 0 when the part is not found. LastPPUnit
                    // below also defaults to 0.
                    if (item.Type != 11)
                    {
                        priceEA = invData.Where(x => x.PartNumber == item.Number).Select(y => y.StandardCost).FirstOrDefault();
                    }
                    else
                    {
                        priceEA = item.Cost;
                    }
                    decimal cost = invData.Where(x => x.PartNumber == item.Number).Select(a => a.LastPPUnit).FirstOrDefault();

                    // Passes the BOM rows whose MainLineNo equals the line's RowId, so only the
                    // components of this line go with it.
                    invEntry.Add(item.Number, item.Location, item.StockQty, itemLine, false, 0M, 0M, amountF, false, priceEA, cost, false, 0.00M, false, false, false, false, false, salesHelper.ListBOM.Where(x => x.MainLineNo == item.RowId).ToList(), false);

                    // The bin quantity is negated and scaled by SellFromStock. For example, Qty 4
                    // with SellFromStock 1 gives -4, and SellFromStock 0 gives 0. Bin extension
                    // rows are matched by MainRowId.
                    invEntry.AddBinEntries
                    (
                    item.Number, item.Location, item.Qty * -1 * item.SellFromStock, itemLine, Convert.ToInt64(item.BinId), false,
                    salesHelper.ListInvBinExtRowid.Where(x => x.MainRowId == item.RowId).ToList()
                    );
                }

                // Commits the inventory journal before the GL journal is built, because
                // SetupGLJournalEntry reads the entries of this InvEntry and then commits its
                // transactions under the new journal number.
                invEntry.CommitJournal(); //Only for Inventory

                // The returned journal number is passed to the header, tax, terms and cost-centre
                // steps below.
                long glJournalNumber = SetupGLJournalEntry(salesHelper, invEntry, isSync);

                InsertInvoiceHeaderRecord(salesHelper, invEntry, glJournalNumber, false, isTerminal);

                // The cash amount from this call and the change amount from WriteSplitPayment are
                // both needed later by UpdatePOSDrsHeader.
                InsertSplitPayments(salesHelper, out decimal paymentAmountCash);

                InvoiceDetailRecord(salesHelper, invEntry);

                AddOriginalDocumentToRevisionTable(salesHelper, 1);  // 1 = Original Document

                ValidationCheckForLotNumbers(salesHelper);

                #region TaxTableEntry
                MakeTaxEntry(salesHelper, glJournalNumber);
                #endregion

                #region UpdateCustomer
                bool isCredit = false;
                // Whether the sale went to credit decides how FindTermsForInvoice and
                // UpdateProcessInvoice treat the invoice.
                isCredit = UpdateCustomerTrans(salesHelper);

                FindTermsForInvoice(salesHelper, isCredit, glJournalNumber, isSync, isTerminal);

                WriteSplitPayment(salesHelper, out decimal paymentAmountChange);

                UpdatePOSDrsHeader(salesHelper, paymentAmountCash, paymentAmountChange);

                InsertDrawerDetails(salesHelper);

                UpdateProcessInvoice(salesHelper, isCredit, isSync);

                #endregion UpdateCustomer

                ProcessCenterEnt(salesHelper, glJournalNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one GL journal, dated on the session date, in the customer's currency at
        /// ExchangeValue. It is filled from the inventory entries, then VAT, then tenders, and
        /// committed through salesHelper.GLHelper. Its journal number is returned after the
        /// inventory transactions have been committed under it.
        /// </summary>
        private long SetupGLJournalEntry(SalesHelperEntity salesHelper, InvEntry invEntry, bool isSync = false)
        {
            try
            {
                var customerName = _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == salesHelper.CustName).FirstOrDefault().strCustDesc;
                // Every posting in this journal, including VAT and tender lines, uses the POS
                // clearing account department.
                int Department = salesHelper.PL_POSClearAcctDepartment;

                GLEntry GLEntryJournal;
                if (!string.IsNullOrEmpty(_connectionString))
                    GLEntryJournal = new GLEntry(NorreLio.Obberen.Common.Settings.mSysVariables.dteSessionDate, salesHelper.CustomerCurrencyCode, salesHelper.ExchangeValue, false, salesHelper.UserName, _connectionString);
                else
                    GLEntryJournal = new GLEntry(NorreLio.Obberen.Common.Settings.mSysVariables.dteSessionDate, salesHelper.CustomerCurrencyCode, salesHelper.ExchangeValue, false, salesHelper.UserName);

                GLEntryJournal.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
                GLEntryJournal.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Sales;
                GLEntryJournal.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
                GLEntryJournal.CustVendGenInvID = salesHelper.CustName;
                GLEntryJournal.EntryType = GLEntry.JournalEntryType.aecjet_SalesInvoices;
                GLEntryJournal.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                GLEntryJournal.Comment = salesHelper.CustName + " - " + customerName;
                GLEntryJournal.Comment = " - " + customerName;
                GLEntryJournal.Source = salesHelper.DocumentNumber;


                // Each inventory entry yields revenue, expense and variance postings, each with
                // its own credit flag. The asset posting is added only when stock is integrated.
                for (int i = 0; i <= invEntry.EntriesCount - 1; i++)
                {
                    InvEntryLineEntity invEntryLine = invEntry.Entries(i);

                    GLEntryJournal.AddEntry(invEntryLine.RevenueAccount, invEntryLine.AmountRevenue, invEntryLine.AmountRevenueIsCredit, salesHelper.DocumentNumber, Department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                    GLEntryJournal.AddEntry(invEntryLine.ExpenseAccount, invEntryLine.AmountExp, invEntryLine.AmountExpIsCredit, salesHelper.DocumentNumber, Department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                    GLEntryJournal.AddEntry(invEntryLine.VarianceAccount, invEntryLine.AmountVariance, invEntryLine.AmountVarianceIsCredit, salesHelper.DocumentNumber, Department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                    if (!salesHelper.PL_NonIntegratedStock)
                    {
                        GLEntryJournal.AddEntry(invEntryLine.AssetAccount, invEntryLine.AmountAsset, invEntryLine.AmountAssetIsCredit, salesHelper.DocumentNumber, Department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                    }
                }

                // VAT and tender lines join the same journal before the single commit below.
                AddGLEntryForVAT(salesHelper, GLEntryJournal, Department, isSync);

                AddGLEntryForPayment(salesHelper, GLEntryJournal, Department);

                long transJournalNumber = 0;
                // The journal number is read only after uCommit. It is then used by
                // uCommitInvTrans to link the inventory transactions to this journal.
                GLEntryJournal.uCommit(salesHelper.GLHelper, true, false, 0, false, 0.00M);

                transJournalNumber = GLEntryJournal.RETURNTransJournalNumber;

                invEntry.uCommitInvTrans(transJournalNumber, InvTrackingModuleTypesEnum.Sales, salesHelper.DocumentNumber, salesHelper.CustName, salesHelper.UserName, false, true, isSync);

                return transJournalNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds one posting per tax detail line of each taxed sales line, to that detail line's
        /// LinkedAccount. A positive tax is posted as a credit of its absolute value, and zero or
        /// negative tax as a debit. For example, a home-currency tax of -5.00 posts a debit of
        /// 5.00, and a tax of 0 posts a zero debit.
        /// </summary>
        private void AddGLEntryForVAT(SalesHelperEntity salesHelper, GLEntry glEntryJournal, int department, bool isSync = false)
        {
            Decimal dblTax;

            foreach (SalesEntity item in salesHelper.SalesEntities)
            {
                if ((item.TaxObject != null && salesHelper.TaxNotSetup == false))
                {
                    clTaxLine taxObject = (clTaxLine)item.TaxObject;

                    for (int i = 0; i < taxObject.Count; i++)
                    {
                        // On sync for discount-tax lines, every detail line of the sales line
                        // posts the same item.Tax. Otherwise each detail line posts its own
                        // computed tax amount.
                        dblTax = isSync && item.IsDiscountTAX ? item.Tax : taxObject.get_DetailLine((int)i).ReturnTaxAmount();

                        if (dblTax > 0)
                        {
                            if (!salesHelper.IsForeign)
                            {
                                glEntryJournal.AddEntry(taxObject.get_DetailLine((int)i).LinkedAccount, Math.Abs(dblTax), true, salesHelper.DocumentNumber,
                                   department, 0.00M, "", false, "", 0.00M, false, false, false, "");

                            }
                            else
                            {
                                // Foreign amounts are converted by ExchangeValue, rounded to 2
                                // places and posted as absolute values.
                                glEntryJournal.AddEntry(taxObject.get_DetailLine((int)i).LinkedAccount, Math.Abs(Math.Round(dblTax * salesHelper.ExchangeValue, 2)), true, salesHelper.DocumentNumber,
                                    department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                            }
                        }
                        else
                        {
                            if (!salesHelper.IsForeign)
                            {
                                glEntryJournal.AddEntry(taxObject.get_DetailLine((int)i).LinkedAccount, (dblTax) * -1, false, salesHelper.DocumentNumber,
                                    department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                            }
                            else
                            {
                                glEntryJournal.AddEntry(taxObject.get_DetailLine((int)i).LinkedAccount, Math.Abs(Math.Round(dblTax * salesHelper.ExchangeValue, 2)), false, salesHelper.DocumentNumber,
                                    department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts the tenders of the split payment. A positive PayScrnAmount posts them as debits, a
        /// negative one posts the mirror entries as credits, and zero posts nothing. When change is
        /// due, the change is netted against the cash tender with the largest amount. If no
        /// matching cash tender with an account is found, an InvalidUserOperationException is
        /// thrown after the loop.
        /// </summary>
        private void AddGLEntryForPayment(SalesHelperEntity salesHelper, GLEntry glEntryJournal, int department)
        {
            //GET CASH TENDER

            if (salesHelper.PayScrnAmount > 0.00M)
            {
                // result turns false only when change is due, and it becomes true again only when
                // the largest cash tender is reached in the loop.
                bool result = true;

                if (salesHelper.SplitPaymentChangeAmount > 0)
                {
                    result = false;
                }

                var changeAmt = salesHelper.SplitPaymentChangeAmount;

                // For sales, only home-currency cash tenders can carry the change; the largest is
                // picked by MethodAmount.
                var largestCash = salesHelper.SplitPaymentTenderTypeEntities.Where(s => s.IsCash && !s.IsForeignTenderType).OrderByDescending(s => s.MethodAmount).FirstOrDefault();

                foreach (var item in salesHelper.SplitPaymentTenderTypeEntities)
                {
                    if (item.IsCash && !item.IsForeignTenderType && !string.IsNullOrWhiteSpace(item.MethodAccount) && changeAmt > 0)
                    {
                        if (item.Name == largestCash.Name)
                        {
                            result = true;
                            // The cash tender posts cash received less change. For example, cash
                            // of 50.00 with change of 7.50 posts a debit of 42.50. If change
                            // exceeds cash, say 5.00 against 8.00, the -3.00 becomes a credit of
                            // 3.00.
                            decimal posAmount = salesHelper.SplitPaymentCashAmount - changeAmt;
                            if (posAmount > 0)
                            {
                                glEntryJournal.AddEntry(item.MethodAccount, item.IsForeignTenderType ? Math.Abs(posAmount * salesHelper.ExchangeValue) : Math.Abs(posAmount), false, salesHelper.DocumentNumber,
                                department, item.IsForeignTenderType ? item.MethodAmountF : 0.00M, "", item.IsForeignTenderType, "", 0.00M, false, false, false, "");
                            }
                            else
                            {
                                glEntryJournal.AddEntry(item.MethodAccount, item.IsForeignTenderType ? Math.Abs(posAmount * salesHelper.ExchangeValue) : Math.Abs(posAmount), true, salesHelper.DocumentNumber,
                               department, item.IsForeignTenderType ? item.MethodAmountF : 0.00M, "", item.IsForeignTenderType, "", 0.00M, false, false, false, "");
                            }

                        }
                    }
                    else
                    {
                        // Other tenders with a nonzero amount post to their own account, or to the
                        // linked AR account when they have none. For foreign sales the amount is
                        // multiplied by ExchangeValue without rounding.
                        if (item.MethodAmount != 0.00M && !string.IsNullOrWhiteSpace(item.MethodAccount))
                        {
                            glEntryJournal.AddEntry(item.MethodAccount, salesHelper.IsForeign ? (item.MethodAmount * salesHelper.ExchangeValue) : item.MethodAmount, false, salesHelper.DocumentNumber,
                              department, item.IsForeignTenderType ? item.MethodAmountF : 0.00M, "", item.IsForeignTenderType, "", 0.00M, false, false, false, "");
                        }
                        else if (item.MethodAmount != 0.00M && string.IsNullOrWhiteSpace(item.MethodAccount))
                        {
                            glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.AR, salesHelper.IsForeign ? (item.MethodAmount * salesHelper.ExchangeValue) : item.MethodAmount, false, salesHelper.DocumentNumber,
                               department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                        }
                    }
                }

                // Reached only when change was due but the largest cash tender had no account, so
                // no change posting was made.
                if (!result)
                {
                    throw new InvalidUserOperationException("The Tender Type (Cash) hasn't been included within the current POS drawer. This Tender Type is required for the Change Amount.");
                }
            }
            else if (salesHelper.PayScrnAmount < 0)
            {
                bool result = true;

                if (salesHelper.SplitPaymentChangeAmount > 0)
                {
                    result = false;
                }

                var changeAmt = salesHelper.SplitPaymentChangeAmount;

                // For refunds, the largest cash tender is chosen among all cash tenders, including
                // foreign tender types.
                var largestCash = salesHelper.SplitPaymentTenderTypeEntities.Where(s => s.IsCash).OrderByDescending(s => s.MethodAmount).FirstOrDefault();

                foreach (var item in salesHelper.SplitPaymentTenderTypeEntities)
                {
                    if (item.IsCash && !string.IsNullOrWhiteSpace(item.MethodAccount) && changeAmt > 0)
                    {
                        if (item.Name == largestCash.Name)
                        {
                            result = true;
                            decimal posAmount = salesHelper.SplitPaymentCashAmount - changeAmt;
                            // The credit flags are the reverse of the sale branch. A positive net
                            // cash amount is credited, and a negative one is debited as its
                            // absolute value.
                            if (posAmount > 0)
                            {
                                glEntryJournal.AddEntry(item.MethodAccount, item.IsForeignTenderType ? Math.Abs(posAmount * salesHelper.ExchangeValue) : Math.Abs(posAmount), true, salesHelper.DocumentNumber,
                                department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                            }
                            else
                            {
                                glEntryJournal.AddEntry(item.MethodAccount, item.IsForeignTenderType ? Math.Abs(posAmount * salesHelper.ExchangeValue) : Math.Abs(posAmount), false, salesHelper.DocumentNumber,
                               department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                            }

                        }
                    }
                    else
                    {
                        if (item.MethodAmount != 0.00M && !string.IsNullOrWhiteSpace(item.MethodAccount))
                        {
                            // Non-cash refund tenders are credited to their own account, or to the
                            // linked AR account when they have none.
                            glEntryJournal.AddEntry(item.MethodAccount, salesHelper.IsForeign ? (item.MethodAmount * salesHelper.ExchangeValue) : item.MethodAmount, true, salesHelper.DocumentNumber,
                              department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                        }
                        else if (item.MethodAmount != 0.00M && string.IsNullOrWhiteSpace(item.MethodAccount))
                        {
                            glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.AR, salesHelper.IsForeign ? (item.MethodAmount * salesHelper.ExchangeValue) : item.MethodAmount, true, salesHelper.DocumentNumber,
                              department, 0.00M, "", false, "", 0.00M, false, false, false, "");
                        }
                    }
                }

                if (!result)
                {
                    throw new InvalidUserOperationException("The Tender Type (Cash) hasn't been included within the current POS drawer. This Tender Type is required for the Change Amount.");
                }
            }
        }
    }
}
