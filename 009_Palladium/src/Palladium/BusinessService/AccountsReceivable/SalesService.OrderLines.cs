/*
 * Turns the lines of a sales document into order-document detail rows and writes them through
 * stored procedures, together with per-line project rows, serial/lot rows and bill-of-materials
 * rows. SetOrderDocumentData walks SalesEntities in order, numbers each line that has a part
 * number by its 1-based position, and prices it in home and, for foreign customers, customer
 * currency from either the line's tax object or its plain amounts. BOM rows are saved inside that
 * loop as each line is reached, while detail, project and serial rows are collected and written
 * only after the loop ends. Each insert method sends its whole list as one table-valued parameter
 * on SQL Server and otherwise calls the procedure once per row, saving after each call. All of
 * them reuse the shared _dBContext command state, so ProcedureName, CreateParameters and
 * AddParameters must run in that order before each execution.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Entities;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Tax;
using Palladium.Common.Shared;
using Palladium.Common.Helpers;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {

        /// <summary>
        /// Builds one OrderDocDTEntity per sales line that has a part number and inserts them under
        /// salesHelperEntity.DocumentNumber, then inserts the matching project and serial rows.
        /// When adjusting, it also adds newly seen part numbers to the caller's invItemList.
        /// isForeign selects whether prices are converted with ExchangeValue and whether the
        /// foreign-currency F columns are filled. A serial or lot shortfall throws
        /// InvalidUserOperationException before any detail, project or serial row from this call is
        /// written, though SaveSalesBOM may already have run for earlier lines.
        /// </summary>
        public void SetOrderDocumentData(SalesHelperEntity salesHelperEntity, List<SalesHelperEntity> invItemList, bool isForeign)
        {

            try
            {
                // Declared outside the loop, so it is overwritten on every line that takes the
                // tax-object branch and is not read anywhere else.
                decimal quantityInInventoryUnitOfMeasure = 0;
                string invItem;
                string location;
                // These three lists are filled across all lines and written in a single pass each
                // at the end, so a failure on a later line stops every insert from this call.
                List<OrderDocDTEntity> orderDocDTEntityList = new List<OrderDocDTEntity>();
                List<InvOrderDocDTPrjEntity> orderDocDTPrjList = new List<InvOrderDocDTPrjEntity>();
                List<OrderDocDTSerialEntity> orderDocDTSerialEntitys = new List<OrderDocDTSerialEntity>();
                // i runs from 1 and is never reset, so skipped lines still consume a number:
                // entities [A, blank, B] give line numbers 1 and 3, and project, serial and BOM
                // rows reuse the same i.
                for (int i = 1; i <= salesHelperEntity.SalesEntities.Count; i++)
                {
                    SalesEntity salesEntity = salesHelperEntity.SalesEntities.ElementAt(i - 1);

                    // A line with a null or empty part number produces no detail row, no project
                    // row, no BOM save and no serial check.
                    if (!string.IsNullOrEmpty(salesEntity.Number))
                    {
                        if (salesHelperEntity.IsAdjusting)
                        {
                            // Only adjusting documents of transaction type 1, 9 or 2 feed
                            // invItemList, and only when the caller passes a list.
                            if (salesHelperEntity.TransactionType == 1 || salesHelperEntity.TransactionType == 9 || salesHelperEntity.TransactionType == 2)
                            {
                                invItem = salesEntity.Number;
                                location = salesEntity.Location;
                                if (invItemList != null)
                                {
                                    // Deduplicates by part number alone, so the first location
                                    // seen for a part wins: lines (P1, L1) and (P1, L2) add only
                                    // (P1, L1).
                                    if (!invItemList.Any(a => a.PartNumber == invItem))
                                    {
                                        invItemList.Add(new SalesHelperEntity { PartNumber = invItem, Location = location });
                                    }
                                }
                            }
                        }

                        // Written back onto the caller's SalesEntity so later steps see the same
                        // line number stored on the detail row.
                        salesEntity.LineNumber = i;
                        OrderDocDTEntity orderDocDTEntity = new OrderDocDTEntity();


                        orderDocDTEntity.OrdDocID = salesHelperEntity.DocumentNumber;
                        orderDocDTEntity.LineNo = i;
                        orderDocDTEntity.PartNumber = salesEntity.Number;
                        orderDocDTEntity.Location = salesEntity.Location;
                        orderDocDTEntity.PartDesc = salesEntity.Description;
                        orderDocDTEntity.Qty = salesEntity.Qty;
                        // Type 2 always starts with the full ordered and stock quantities
                        // remaining; other types use the open quantity once something has been
                        // sold.
                        if (salesHelperEntity.TransactionType == 2)
                        {
                            orderDocDTEntity.QtyRemaining = salesEntity.Qty;
                            orderDocDTEntity.StockQtyRemain = salesEntity.StockQty;
                        }
                        else
                        {
                            // SellQty of zero means nothing sold yet, so the whole quantity
                            // remains; otherwise OpenQty is carried over as is.
                            orderDocDTEntity.QtyRemaining = salesEntity.SellQty == 0M ? salesEntity.Qty : salesEntity.OpenQty;
                            // When something is sold, the stock remainder is scaled by the open
                            // share of the order: OpenQty 4, StockQty 24, Qty 8 gives 4 × 24 / 8 =
                            // 12.00.
                            orderDocDTEntity.StockQtyRemain = salesEntity.SellQty == 0M ? salesEntity.StockQty : Math.Round(salesEntity.OpenQty * salesEntity.StockQty / salesEntity.Qty, 2);
                        }
                        orderDocDTEntity.StockQty = salesEntity.StockQty;
                        orderDocDTEntity.Unit = salesEntity.Unit;
                        orderDocDTEntity.Type = salesEntity.Type;
                        // Rebuilds a missing tax object from the line's tax code, amount and tax
                        // and the customer name; the result can still be null, which the next
                        // check handles.
                        if (salesEntity.TaxObject == null)
                        {
                            salesEntity.TaxObject = _objCommonService.PopulateTaxObjectIfNull(salesEntity.TaxObject, salesEntity.Number, salesEntity.TaxCode,
                                                                                              salesEntity.Amount, salesEntity.Tax, salesHelperEntity.CustName);
                        }
                        // The tax-object branch is used only when a tax object exists, tax is set
                        // up and the line is not a discount-tax line; otherwise prices come
                        // straight from Amount and Tax.
                        if (salesEntity.TaxObject != null && !salesHelperEntity.TaxNotSetup && !salesEntity.IsDiscountTAX)
                        {
                            // Types 1 and 11 divide by the sold quantity, every other type by the
                            // stock quantity, so the unit price is per whichever unit the line
                            // counts in.
                            if (salesEntity.Type == 1 || salesEntity.Type == 11 )
                            {
                                quantityInInventoryUnitOfMeasure = salesEntity.Qty;
                            }
                            else
                            {
                                quantityInInventoryUnitOfMeasure = salesEntity.StockQty;
                            }
                            // The unit price is the tax line's subtotal over that quantity,
                            // rounded to cents: subtotal 10.00 over 3 gives 3.33.
                            decimal priceExTax = Math.Round(((clTaxLine)salesEntity.TaxObject).ReturnSubTotal() / quantityInInventoryUnitOfMeasure, 2);                            
                            // Home-currency lines fill only the base columns and zero the F
                            // columns, so readers can rely on F values being zero for non-foreign
                            // rows.
                            if (!isForeign)
                            {
                                orderDocDTEntity.PriceEaExc = priceExTax;
                                orderDocDTEntity.LineTotExc = ((clTaxLine)salesEntity.TaxObject).ReturnSubTotal();
                                orderDocDTEntity.LineTaxAmt = ((clTaxLine)salesEntity.TaxObject).ReturnTotalTax();
                                orderDocDTEntity.PriceEaExcF = 0;
                                orderDocDTEntity.LineTotExcF = 0;
                                orderDocDTEntity.LineTaxAmtF = 0;
                            }
                            else
                            {
                                // The home unit price is converted from the already rounded
                                // foreign price, not from the subtotal: 3.33 × 2 = 6.66, while the
                                // home line total is 10.00 × 2 = 20.00, so 3 × 6.66 does not match
                                // the line total.
                                decimal priceExTaxHome = Math.Round(priceExTax * salesHelperEntity.ExchangeValue, 2);
                                decimal lineTotalExTaxHome = Math.Round(((clTaxLine)salesEntity.TaxObject).ReturnSubTotal() * salesHelperEntity.ExchangeValue, 2);                                
                                // Foreign subtotal and tax are each converted and rounded
                                // separately, so home ex-tax total plus home tax may differ by a
                                // cent from a converted inc-tax total.
                                decimal lineTotalTaxHome = Math.Round(((clTaxLine)salesEntity.TaxObject).ReturnTotalTax() * salesHelperEntity.ExchangeValue, 2);                                
                                orderDocDTEntity.PriceEaExc = priceExTaxHome;
                                orderDocDTEntity.LineTotExc = lineTotalExTaxHome;
                                orderDocDTEntity.LineTaxAmt = lineTotalTaxHome;
                                orderDocDTEntity.PriceEaExcF = priceExTax;
                                orderDocDTEntity.LineTotExcF = ((clTaxLine)salesEntity.TaxObject).ReturnSubTotal();
                                orderDocDTEntity.LineTaxAmtF = ((clTaxLine)salesEntity.TaxObject).ReturnTotalTax();
                            }
                            // The tax code is stored from the sales line in both branches; only
                            // the amounts differ by source.
                            orderDocDTEntity.TaxCode = salesEntity.TaxCode;
                        }
                        else
                        {
                            if (!isForeign)
                            {                                
                                // Dividing by the absolute quantity keeps the unit price positive
                                // on negative (return) lines: Amount 50.00 with Qty −4 gives
                                // 12.50.
                                orderDocDTEntity.PriceEaExc = Math.Round(salesEntity.Amount / (salesEntity.Qty < 0 ? salesEntity.Qty * -1 : salesEntity.Qty), 2);
                                orderDocDTEntity.LineTotExc = Math.Round(salesEntity.Amount, 2);
                                orderDocDTEntity.LineTaxAmt = Math.Round(salesEntity.Tax, 2);
                                orderDocDTEntity.PriceEaExcF = 0;
                                orderDocDTEntity.LineTotExcF = 0;
                                orderDocDTEntity.LineTaxAmtF = 0;
                            }
                            else
                            {
                                // Here priceExTax and lineTotalExTax are the same converted line
                                // amount; the unit price is obtained by dividing that converted
                                // total by the absolute quantity below.
                                decimal priceExTax = Math.Round(salesEntity.Amount * salesHelperEntity.ExchangeValue, 2);
                                decimal lineTotalExTax = Math.Round(salesEntity.Amount * salesHelperEntity.ExchangeValue, 2);
                                decimal lineTotalTax = Math.Round(salesEntity.Tax * salesHelperEntity.ExchangeValue, 2);
                                orderDocDTEntity.PriceEaExc = Math.Round(priceExTax / (salesEntity.Qty < 0 ? salesEntity.Qty * -1 : salesEntity.Qty), 2);
                                orderDocDTEntity.LineTotExc = lineTotalExTax;
                                orderDocDTEntity.LineTaxAmt = lineTotalTax;
                                // Without a tax object the foreign unit price column takes the
                                // line's Price and the foreign totals take Amount and Tax
                                // unconverted.
                                orderDocDTEntity.PriceEaExcF = salesEntity.Price;
                                orderDocDTEntity.LineTotExcF = salesEntity.Amount;
                                orderDocDTEntity.LineTaxAmtF = salesEntity.Tax;
                            }
                            orderDocDTEntity.TaxCode = salesEntity.TaxCode;
                        }


                        // The discount percentage is currency-free, so it is copied unchanged in
                        // both home and foreign cases.
                        orderDocDTEntity.LineDiscPerc = salesEntity.DiscountPercentage;
                        if (!isForeign)
                        {
                            orderDocDTEntity.LineDiscAmt = Math.Round(salesEntity.Discount, 2);
                            orderDocDTEntity.PriceEaInc = Math.Round(salesEntity.Price, 2);
                            orderDocDTEntity.LineTotInc = Math.Round(salesEntity.Amount, 2);
                        }
                        else
                        {                         
                            // The converted discount amount is stored in LineDiscAmt; the
                            // unconverted foreign discount goes to LineDiscAmtF further down.
                            decimal lineDiscPercHome = Math.Round(salesEntity.Discount * salesHelperEntity.ExchangeValue, 2);                            
                            decimal priceEaIncHome = Math.Round(salesEntity.Price * salesHelperEntity.ExchangeValue, 2);                            
                            decimal lineTotIncHome = Math.Round(salesEntity.Amount * salesHelperEntity.ExchangeValue, 2);
                            
                            orderDocDTEntity.LineDiscAmt = lineDiscPercHome;
                            orderDocDTEntity.PriceEaInc = priceEaIncHome;
                            orderDocDTEntity.LineTotInc = lineTotIncHome;
                        }

                        // Serialization depends only on a tax object existing and tax being set
                        // up, so unlike the pricing branch, a discount-tax line still stores its
                        // tax object.
                        orderDocDTEntity.TaxObj = salesEntity.TaxObject != null && !salesHelperEntity.TaxNotSetup? modTxFunctions.TaxObjectSerialize((clTaxLine)salesEntity.TaxObject) : null;
                        // Home documents carry the home currency code and foreign ones the
                        // customer's, matching which columns hold original amounts.
                        orderDocDTEntity.Currency = !isForeign ? salesHelperEntity.PL_HomeCurrencyCode : salesHelperEntity.CustomerCurrencyCode;
                        orderDocDTEntity.IsForeign = isForeign ? true : false;
                        // These three foreign inc-tax columns hold the line's original unconverted
                        // values, and zero for home-currency documents.
                        orderDocDTEntity.LineDiscAmtF = !isForeign ? 0 : salesEntity.Discount;
                        orderDocDTEntity.EaIncTaxF = !isForeign ? 0 : salesEntity.Price;
                        orderDocDTEntity.TotIncTaxF = !isForeign ? 0 : salesEntity.Amount;
                        orderDocDTEntity.InvField1 = salesEntity.Inv1;
                        orderDocDTEntity.InvField2 = salesEntity.Inv2;
                        orderDocDTEntity.InvField3 = salesEntity.Inv3;
                        orderDocDTEntity.InvField4 = salesEntity.Inv4;
                        orderDocDTEntity.InvField5 = salesEntity.Inv5;
                        orderDocDTEntity.InvField6 = salesEntity.Inv6;

                        orderDocDTEntity.LineField1 = salesEntity.Line1;
                        orderDocDTEntity.LineField2 = salesEntity.Line2;
                        orderDocDTEntity.LineField3 = salesEntity.Line3;
                        orderDocDTEntity.LineField4 = salesEntity.Line4;
                        orderDocDTEntity.LineField5 = salesEntity.Line5;
                        orderDocDTEntity.LineField6 = salesEntity.Line6;
                        orderDocDTEntity.LineField7 = salesEntity.Line7;
                        orderDocDTEntity.LineField8 = salesEntity.Line8;
                        orderDocDTEntity.LineField9 = salesEntity.Line9;
                        orderDocDTEntity.LineField10 = salesEntity.Line10;
                        orderDocDTEntity.LineField11 = salesEntity.Line11;
                        orderDocDTEntity.LineField12 = salesEntity.Line12;

                        orderDocDTEntity.DiscountTax = salesEntity.IsDiscountTAX;

                        orderDocDTEntity.StockUnit = salesEntity.StockUnit;
                        // IsSPLineLevel decides whether each line keeps its own salesperson or
                        // every line takes the document-level selection.
                        if (salesHelperEntity.IsSPLineLevel)
                        {
                            orderDocDTEntity.SalesName = salesEntity.SalesPerson;
                        }
                        else
                        {
                            orderDocDTEntity.SalesName = salesHelperEntity.SelectedSalesPerson;
                        }
                        // Null or empty extended text is stored as an empty string so the column
                        // never receives null from this path.
                        orderDocDTEntity.PartExtendedDesc = string.IsNullOrEmpty(salesEntity.Extended) ? string.Empty : salesEntity.Extended;
                        // Only type 11 lines record a buyout cost; all other types store zero.
                        orderDocDTEntity.BuyoutCost = salesEntity.Type == 11 ? salesEntity.Cost : 0;
                        orderDocDTEntity.ItemWeight = salesEntity.ItemWeight;
                        orderDocDTEntity.VolumetricWeight = salesEntity.VolumetricWeight;
                        orderDocDTEntity.ContainerItem = salesEntity.IsContainerItem;
                        orderDocDTEntity.DelCost = salesEntity.IsCostDel;
                        orderDocDTEntity.BillingMethod = salesEntity.BillingMethod;

                        // Transaction types 1, 9, 2 and 3 keep the line's existing
                        // transaction-field GUID, and a line whose GUID text is the all-zero form
                        // gets a new one; any other type stores Guid.Empty.
                        if (salesHelperEntity.TransactionType == 1 || salesHelperEntity.TransactionType == 9 || salesHelperEntity.TransactionType == 2 || salesHelperEntity.TransactionType == 3)
                        {
                            orderDocDTEntity.TransactionFieldGUID = Convert.ToString(salesEntity.TransactionFieldGUID) == "00000000-0000-0000-0000-000000000000"
                                                                    ? Guid.NewGuid() : salesEntity.TransactionFieldGUID;
                        }
                        else
                        {
                            orderDocDTEntity.TransactionFieldGUID = Guid.Empty;
                        }
 
                        // A missing container GUID is stored as Guid.Empty rather than null.
                        orderDocDTEntity.ContainerItemGUID = !salesEntity.ContainerItemGUID.HasValue ? Guid.Empty : salesEntity.ContainerItemGUID;
                        orderDocDTEntity.OrigDocID = salesEntity.OrigDocID;

                        orderDocDTEntityList.Add(orderDocDTEntity);

                        // A line with a project name gets a project row keyed by document number
                        // and the same line number i.
                        if (!string.IsNullOrEmpty(salesEntity.ProjectName))
                        {
                            InvOrderDocDTPrjEntity invOrderDocDTPrjEntity = new InvOrderDocDTPrjEntity();
                            invOrderDocDTPrjEntity.InvOrdDocID = salesHelperEntity.DocumentNumber;
                            invOrderDocDTPrjEntity.LineNo = i;
                            invOrderDocDTPrjEntity.ProjNumber = salesEntity.ProjectName;
                            orderDocDTPrjList.Add(invOrderDocDTPrjEntity);
                        }
                        else
                        {
                            // Any line without a project marks the whole document as not fully
                            // allocated; this call only sets the flag and never clears it.
                            if (!salesHelperEntity.IsProjNotAllocAll)
                            {
                                salesHelperEntity.IsProjNotAllocAll = true;
                            }
                        }

                        // Save BOM
                        int currentLineNo = salesHelperEntity.SalesEntities[i - 1].RowId;
                        List<InvBOMEntity> itemBOMList = new List<InvBOMEntity>();
                        // BOM entries are matched to the line by the sales entity's RowId, then
                        // renumbered to position i and stamped with the document number before
                        // SaveSalesBOM is called for that line alone. A line whose RowId matches
                        // no entry saves nothing.
                        if (salesHelperEntity.ListBOM != null)
                        {
                            itemBOMList = salesHelperEntity.ListBOM.Where(x => x.MainLineNo == currentLineNo).ToList();
                            if (itemBOMList != null && itemBOMList.Count > 0)
                            {
                                foreach (InvBOMEntity item in itemBOMList)
                                {
                                    item.MainLineNo = i;
                                    item.DocId = salesHelperEntity.DocumentNumber;
                                }
                                SaveSalesBOM(itemBOMList, salesHelperEntity.TransactionType, salesHelperEntity.DocumentNumber, salesHelperEntity.IsAdjusting);
                            }
                        }
                        // Serial Number
                        if (salesEntity.IsInventorySerial && salesEntity.UserData != null)
                        {
                            List<SerialNumberEntity> userData = salesEntity.UserData;

                            // Available quantities are fetched once per line for the part and
                            // location, and a MarginPercentage of 1 is passed as the lot-number
                            // flag.
                            _dBContext.ProcedureName = "GetQtyRemaining";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", salesEntity.Number);
                            _dBContext.AddParameters("Location", salesEntity.Location);
                            _dBContext.AddParameters("IsLotNumber", (salesEntity.MarginPercentage == 1) ? true : false);
                            IEnumerable<SerialNumberEntity> serialNumberList = _dBContext.ExecWithStoreProcedure<SerialNumberEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                            // Each entered serial is checked against the total available for that
                            // serial number: rows of 2 and 1 give 3, so a request for 4 leaves −1
                            // and throws. MarginPercentage values other than 0 or 1 skip the check
                            // and record the serial as entered.
                            foreach (SerialNumberEntity itemSerial in userData)
                            {
                                if (salesEntity.MarginPercentage == 1 || salesEntity.MarginPercentage == 0)
                                {
                                    if (serialNumberList.Where(e => e.SerialNumber == itemSerial.SerialNumber).Select(a => a.Quantity).Sum() - itemSerial.Quantity < 0)
                                    {
                                        // MarginPercentage 1 selects the lot-number message and 0
                                        // the serial/lot message; both carry the offending serial
                                        // number.
                                        if (salesEntity.MarginPercentage == 1)
                                        {
                                            throw new InvalidUserOperationException(string.Format(SystemVariables.LotNumberNotAvailable, itemSerial.SerialNumber));
                                        }
                                        else
                                        {
                                            throw new InvalidUserOperationException(string.Format(SystemVariables.SerialLotNumberNotAvailable, itemSerial.SerialNumber));
                                        }
                                    }
                                }

                                OrderDocDTSerialEntity orderDocDTSerialEntity = new OrderDocDTSerialEntity();

                                orderDocDTSerialEntity.OrdDocID = salesHelperEntity.DocumentNumber;
                                orderDocDTSerialEntity.LineNo = i;
                                orderDocDTSerialEntity.SerialNumber = itemSerial.SerialNumber;
                                orderDocDTSerialEntity.Qty = itemSerial.Quantity;
                                orderDocDTSerialEntity.Unit = itemSerial.Unit;
                                orderDocDTSerialEntity.IsExpiryDate = itemSerial.IsExpiryDateExists;
                                // The expiry date is stored only when the serial says one exists;
                                // otherwise null is stored even if ExpiryDate holds a value.
                                orderDocDTSerialEntity.ExpiryDate = !itemSerial.IsExpiryDateExists ? (DateTime?)null : itemSerial.ExpiryDate;
                                orderDocDTSerialEntity.SerialLotType = itemSerial.SerialLotType;

                                orderDocDTSerialEntitys.Add(orderDocDTSerialEntity);

                            }
                        }
                    }
                }

                // Detail rows are written before project and serial rows that share their document
                // number and line number.
                OrderDocDTDataInsert(orderDocDTEntityList);
                OrderDocDTPrjDataInsert(orderDocDTPrjList);
                OrderDocDTSerialDataInsert(orderDocDTSerialEntitys);
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Writes order detail rows. On SQL Server the whole list goes as one table-valued
        /// parameter built with MobileDatabaseVersion; otherwise each row is sent with named
        /// parameters and saved on its own. The per-row parameter set does not include
        /// ContainerItemGUID or OrigDocID, which SetOrderDocumentData also fills.
        /// </summary>
        public void OrderDocDTDataInsert(List<OrderDocDTEntity> orderDocDTEntityList)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter param = new SqlParameter();
                    param.ParameterName = "@OrderDocDTData";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                    // Unlike the project and serial inserts, the record builder is called here
                    // without an empty-list check, so the parameter is never set to null.
                    param.Value = CreateSqlDataRecords(orderDocDTEntityList, MobileDatabaseVersion);
                    param.TypeName = "OrderDocDTTableType";

                    _dBContext.ExecuteWithStoreProcedure("OrderDocDTInsert @OrderDocDTData",
                       param);

                    _dBContext.Save();
                }
                else
                {
                    // Each row resets the shared procedure name and parameter collection before
                    // adding its own values, because the same _dBContext is reused for every call.
                    foreach (OrderDocDTEntity orderDocDTEntity in orderDocDTEntityList)
                    {
                        _dBContext.ProcedureName = "OrderDocDTInsert";
                        _dBContext.CreateParameters();

                        _dBContext.AddParameters("OrdDocID", orderDocDTEntity.OrdDocID);
                        _dBContext.AddParameters("LineNo", orderDocDTEntity.LineNo);
                        _dBContext.AddParameters("PartNumber", orderDocDTEntity.PartNumber);
                        _dBContext.AddParameters("Location", orderDocDTEntity.Location);
                        _dBContext.AddParameters("PartDesc", orderDocDTEntity.PartDesc);
                        _dBContext.AddParameters("Qty", orderDocDTEntity.Qty);
                        _dBContext.AddParameters("QtyRemainin", orderDocDTEntity.QtyRemaining);
                        _dBContext.AddParameters("Unit", orderDocDTEntity.Unit);
                        _dBContext.AddParameters("Type", orderDocDTEntity.Type);
                        _dBContext.AddParameters("PriceEaExc", orderDocDTEntity.PriceEaExc);
                        _dBContext.AddParameters("LineTotExc", orderDocDTEntity.LineTotExc);
                        _dBContext.AddParameters("LineTaxAmt", orderDocDTEntity.LineTaxAmt);
                        _dBContext.AddParameters("PriceEaInc", orderDocDTEntity.PriceEaInc);
                        _dBContext.AddParameters("LineTotInc", orderDocDTEntity.LineTotInc);
                        _dBContext.AddParameters("TaxCode", orderDocDTEntity.TaxCode);
                        _dBContext.AddParameters("TaxObj", orderDocDTEntity.TaxObj);
                        _dBContext.AddParameters("Currency", orderDocDTEntity.Currency);
                        _dBContext.AddParameters("IsForeign", orderDocDTEntity.IsForeign);
                        _dBContext.AddParameters("PriceEaExcF", orderDocDTEntity.PriceEaExcF);
                        _dBContext.AddParameters("LineTotExcF", orderDocDTEntity.LineTotExcF);
                        _dBContext.AddParameters("LineTaxAmtF", orderDocDTEntity.LineTaxAmtF);
                        _dBContext.AddParameters("EaIncTaxF", orderDocDTEntity.EaIncTaxF);
                        _dBContext.AddParameters("TotIncTaxF", orderDocDTEntity.TotIncTaxF);
                        _dBContext.AddParameters("InvField1", orderDocDTEntity.InvField1);
                        _dBContext.AddParameters("InvField2", orderDocDTEntity.InvField2);
                        _dBContext.AddParameters("InvField3", orderDocDTEntity.InvField3);
                        _dBContext.AddParameters("InvField4", orderDocDTEntity.InvField4);
                        _dBContext.AddParameters("InvField5", orderDocDTEntity.InvField5);
                        _dBContext.AddParameters("InvField6", orderDocDTEntity.InvField6);
                        _dBContext.AddParameters("LineField1", orderDocDTEntity.LineField1);
                        _dBContext.AddParameters("LineField2", orderDocDTEntity.LineField2);
                        _dBContext.AddParameters("LineField3", orderDocDTEntity.LineField3);
                        _dBContext.AddParameters("LineField4", orderDocDTEntity.LineField4);
                        _dBContext.AddParameters("LineField5", orderDocDTEntity.LineField5);
                        _dBContext.AddParameters("LineField6", orderDocDTEntity.LineField6);
                        _dBContext.AddParameters("LineField7", orderDocDTEntity.LineField7);
                        _dBContext.AddParameters("LineField8", orderDocDTEntity.LineField8);
                        _dBContext.AddParameters("LineField9", orderDocDTEntity.LineField9);
                        _dBContext.AddParameters("LineField10", orderDocDTEntity.LineField10);
                        _dBContext.AddParameters("LineField11", orderDocDTEntity.LineField11);
                        _dBContext.AddParameters("LineField12", orderDocDTEntity.LineField12);
                        _dBContext.AddParameters("LineDiscPerc", orderDocDTEntity.LineDiscPerc);
                        _dBContext.AddParameters("LineDiscAmt", orderDocDTEntity.LineDiscAmt);
                        _dBContext.AddParameters("LineDiscAmtF", orderDocDTEntity.LineDiscAmtF);
                        _dBContext.AddParameters("DiscountTax", orderDocDTEntity.DiscountTax);
                        _dBContext.AddParameters("StockQty", orderDocDTEntity.StockQty);
                        _dBContext.AddParameters("StockUnit", orderDocDTEntity.StockUnit);
                        _dBContext.AddParameters("StockQtyRemain", orderDocDTEntity.StockQtyRemain);
                        _dBContext.AddParameters("SalesName", orderDocDTEntity.SalesName);
                        _dBContext.AddParameters("PartExtended", orderDocDTEntity.PartExtendedDesc);
                        _dBContext.AddParameters("BuyoutCost", orderDocDTEntity.BuyoutCost);
                        _dBContext.AddParameters("ItemWeight", orderDocDTEntity.ItemWeight);
                        _dBContext.AddParameters("VolumetricWeight", orderDocDTEntity.VolumetricWeight);
                        _dBContext.AddParameters("ContainerItem", orderDocDTEntity.ContainerItem);
                        _dBContext.AddParameters("DelCost", orderDocDTEntity.DelCost);
                        _dBContext.AddParameters("BillingMethod", orderDocDTEntity.BillingMethod);
                        _dBContext.AddParameters("TransactionFieldID", orderDocDTEntity.TransactionFieldGUID);

                        // The command text is taken from the context after the parameters are
                        // added, so it reflects the procedure name set for this row.
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        // Saving after each row means rows already sent stay written if a later
                        // row in the list fails.
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Writes project allocation rows for order lines, one batch call on SQL Server or one
        /// procedure call per row elsewhere. Stage is sent on the per-row path even though
        /// SetOrderDocumentData never sets it.
        /// </summary>
        public void OrderDocDTPrjDataInsert(List<InvOrderDocDTPrjEntity> orderDocDTPrjList)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter param = new SqlParameter();
                    param.ParameterName = "@OrderDocDTPrjData";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                    // An empty list is sent as null rather than passed to the record builder, so
                    // the procedure still runs once with no rows.
                    param.Value = orderDocDTPrjList.Count() > 0 ? CreateSqlDataRecords(orderDocDTPrjList) : null;
                    param.TypeName = "InvOrderDocDTPrjTableType";

                    _dBContext.ExecuteWithStoreProcedure("OrderDocDTPrjInsert @OrderDocDTPrjData",
                       param);
                    
                    _dBContext.Save();
                }
                else
                {
                    // With an empty list no procedure call or save happens on this path, unlike
                    // the SQL Server path.
                    foreach (InvOrderDocDTPrjEntity invOrderDocDTPrjEntity in orderDocDTPrjList)
                    {   
                        _dBContext.ProcedureName = "OrderDocDTPrjInsert";

                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvOrdDocID", invOrderDocDTPrjEntity.InvOrdDocID);
                        _dBContext.AddParameters("LineNo", invOrderDocDTPrjEntity.LineNo);
                        _dBContext.AddParameters("ProjNumber", invOrderDocDTPrjEntity.ProjNumber);
                        _dBContext.AddParameters("Stage", invOrderDocDTPrjEntity.Stage);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        _dBContext.Save();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Writes serial and lot rows for order lines, following the same batch-or-per-row pattern
        /// as the other inserts.
        /// </summary>
        private void OrderDocDTSerialDataInsert(List<OrderDocDTSerialEntity> orderDocDTSerialEntityList)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter param = new SqlParameter();
                    param.ParameterName = "@OrderDocDTSerialData";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                    // A document with no serial lines sends null instead of building an empty
                    // record set.
                    param.Value = orderDocDTSerialEntityList.Count > 0 ? CreateSqlDataRecords(orderDocDTSerialEntityList) : null;
                    param.TypeName = "OrderDocDTSerialTableType";

                    _dBContext.ExecuteWithStoreProcedure("OrderDocDTSerialInsert @OrderDocDTSerialData",
                       param);

                    _dBContext.Save();
                }
                else
                {
                    // Each serial row, including its nullable expiry date, is sent as its own call
                    // and saved immediately.
                    foreach (OrderDocDTSerialEntity orderDocDTSerialEntity in orderDocDTSerialEntityList)
                    {
                        _dBContext.ProcedureName = "OrderDocDTSerialInsert";

                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("OrdDocID", orderDocDTSerialEntity.OrdDocID);
                        _dBContext.AddParameters("LineNo", orderDocDTSerialEntity.LineNo);
                        _dBContext.AddParameters("SerialNumber", orderDocDTSerialEntity.SerialNumber);
                        _dBContext.AddParameters("Qty", orderDocDTSerialEntity.Qty);
                        _dBContext.AddParameters("Unit", orderDocDTSerialEntity.Unit);
                        _dBContext.AddParameters("IsExpiryDate", orderDocDTSerialEntity.IsExpiryDate);
                        _dBContext.AddParameters("ExpiryDate", orderDocDTSerialEntity.ExpiryDate);
                        _dBContext.AddParameters("SerialLotType", orderDocDTSerialEntity.SerialLotType);
                        
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        _dBContext.Save();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Writes dimension cells for invoice document lines, each identified by document line,
        /// dimension line and column. isDeleteRecordFirst and documentNumber reach the procedure
        /// only on the SQL Server path; the per-row path sends neither.
        /// </summary>
        private void InvoiceDocDimensionsDataInsert(List<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList, bool isDeleteRecordFirst, string documentNumber)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter param = new SqlParameter();
                    param.ParameterName = "@InvoiceDocDimensionsData";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                    // An empty list is sent as null, so the procedure still receives the flag and
                    // document number even when there are no rows.
                    param.Value = invoiceDocDimensionsEntityList.Count() > 0 ? CreateSqlDataRecords(invoiceDocDimensionsEntityList) : null;
                    param.TypeName = "InvoiceDocDimensionsTableType";

                    // The flag is sent as a bit and the document number as nvarchar, alongside the
                    // table-valued parameter, in the order the procedure text names them.
                    _dBContext.ExecuteWithStoreProcedure("InvoiceDocDimensionsInsert @InvoiceDocDimensionsData, @IsDeleteRecordFirst ,@DocumentNumber",
                       param,
                       new SqlParameter("IsDeleteRecordFirst", SqlDbType.Bit) { Value = isDeleteRecordFirst },
                       new SqlParameter("DocumentNumber", SqlDbType.NVarChar) { Value = documentNumber });

                    _dBContext.Save();
                }
                else
                {
                    // Per-row inserts here run only for rows present in the list; an empty list
                    // makes no call at all.
                    foreach (InvoiceDocDimensionsEntity invoiceDocDimensionsEntity in invoiceDocDimensionsEntityList)
                    {
                        _dBContext.ProcedureName = "InvoiceDocDimensionsInsert";

                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvDocID", invoiceDocDimensionsEntity.InvDocID);
                        _dBContext.AddParameters("DocLineNo", invoiceDocDimensionsEntity.DocLineNo);
                        _dBContext.AddParameters("DimLineNo", invoiceDocDimensionsEntity.DimLineNo);
                        _dBContext.AddParameters("DimColNo", invoiceDocDimensionsEntity.DimColNo);
                        _dBContext.AddParameters("Value", invoiceDocDimensionsEntity.Value);
                        _dBContext.AddParameters("DimColHeading", invoiceDocDimensionsEntity.DimColHeading);
                        _dBContext.AddParameters("IsVisible", invoiceDocDimensionsEntity.IsVisible);
                        _dBContext.AddParameters("IsAllowEditing", invoiceDocDimensionsEntity.IsAllowEditing);
                        
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        _dBContext.Save();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }
    }
}
