/*
 * Appends a document discount line to the sales lines held by a SalesHelperEntity. It returns
 * early when no line has a number or when GetPartNumber yields null. Otherwise it adds an empty
 * SalesEntity at the end and fills it from the discount part number, the inventory record returned
 * by _objCommonService.GetInventoryData and a price from GetPricebyDocDate. It then overwrites
 * quantity, price, amount and tax with the document's discount values, removes rows with an empty
 * Number while keeping its index on the new line, and hides that line. The method is async void,
 * so callers cannot await it, and the collection is changed in place as each await completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Palladium.Common.Helpers;
using Palladium.Entities;
using System.Windows;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {
        /// <summary>
        /// Adds the document discount line to the sales lines.
        /// </summary>
        public async void SaveDiscountLine(
            SalesHelperEntity salesHelperEntity, string taxCode, string priceList)
        {
            // Every failure in the body, including failures from the awaited lookups, ends in one
            // InvalidUserOperationException with a fixed message; the thrown exception does not
            // carry the original one.
            try
            {
                ObservableCollection<SalesEntity> SalesEntities = salesHelperEntity.SalesEntities;
                // A line is added only when at least one existing line has a non-empty Number, so
                // an empty collection, or one holding only blank rows, returns with nothing
                // changed.
                if (!SalesEntities.Any(a => !string.IsNullOrEmpty(a.Number)))
                {
                    return;
                }

                // Item1 of the tuple supplies the discount description and Item2 the part number,
                // which becomes the line's Number and the key for every later lookup; a null tuple
                // ends the method with the collection untouched.
                Tuple<LinkedAccountForSetUpGLService, string> getPartNumber = await GetPartNumber();
                if (getPartNumber == null)
                {
                    return;
                }
                var linkedAccount = getPartNumber.Item1;
                var partNumberDesc = getPartNumber.Item2;

                // rowCount is the index the new line takes after Add; with 3 existing lines the
                // new one sits at index 3, and every ElementAt(rowCount) below addresses it until
                // blank rows are removed.
                var rowCount = SalesEntities.Count;

                SalesEntities.Add(new SalesEntity { });
                SalesEntities.ElementAt(rowCount).Number = partNumberDesc;
                // This location comes from the discount part number; when inventory data is found
                // it is fetched again using the inventory part number.
                SalesEntities.ElementAt(rowCount).Location = await FetchInvLocation(salesHelperEntity.UserName, partNumberDesc);
                SalesEntities.ElementAt(rowCount).Description = linkedAccount.SalesDiscountDESC;
                // This sets the sign of the line: +1 only when the document total is zero or
                // negative and the line's quantity is already negative, otherwise -1. The same
                // test runs again after the inventory fill, and that later result is the one kept.
                if (salesHelperEntity.Total <= 0 && SalesEntities.ElementAt(rowCount).Qty < 0)
                {

                    SalesEntities.ElementAt(rowCount).Qty = 1;
                    SalesEntities.ElementAt(rowCount).StockQty = 1;
                }
                else
                {
                    SalesEntities.ElementAt(rowCount).Qty = -1;
                    SalesEntities.ElementAt(rowCount).StockQty = -1;
                }
                // Price starts as the discount amount and TaxCode as empty; when inventory data is
                // found, Price is replaced by the looked-up price and finally set back to the
                // discount amount before the method ends.
                SalesEntities.ElementAt(rowCount).Price = salesHelperEntity.DiscountAmount;
                SalesEntities.ElementAt(rowCount).TaxCode = string.Empty;
                // The standard cost is only used when the line's Type equals
                // InventoryItemTypes.SerialItem.
                var _standardCost = _objCommonService.GetStandardCost(partNumberDesc);
                //To fix SMAR-9920
                InventoryDataEntity data = new InventoryDataEntity
                {
                    Part = partNumberDesc,
                    PriceList = priceList,
                    CalcInvLevel = this.companyOptions.GPCalcInvLevel,
                    CalcLPP = this.companyOptions.GPCalcLPP,
                    IsBPToolsMode = false,
                    TransactionType = "Both",
                    InvLocation = string.IsNullOrEmpty(salesHelperEntity.Location) ? "DEFAULT" : salesHelperEntity.Location,
                    UserName = salesHelperEntity.UserName,
                    Date = DateTime.Now,
                    Unit = string.Empty,
                };
                // The request asks for the discount part under the given price list, the company's
                // GP calculation settings, transaction type Both, and the document location or
                // DEFAULT when that is empty. A null result skips the whole inventory fill below,
                // so the line keeps only the values set above until the final overrides.
                var _invList = _objCommonService.GetInventoryData(data);
                //ERP-5748 To check the value of unit from Unitof measure table
                if (string.IsNullOrEmpty(SalesEntities.ElementAt(rowCount).Unit) && _invList != null)
                {
                    // The unit is filled here only while the line has none, so that
                    // GetPricebyDocDate receives one: Type 5 gets Each, and any other type gets
                    // the sell unit, or an empty string when that is null.
                    if (_invList.Type == 5)
                    {
                        SalesEntities.ElementAt(rowCount).Unit = "Each";
                    }
                    else
                    {
                        SalesEntities.ElementAt(rowCount).Unit = _invList.SellUnit ?? string.Empty;
                    }
                }
                // The price is looked up by document date before the inventory fill, using the
                // journal date converted to a string and the unit chosen above; a null result
                // becomes 0.
                decimal Price = default(decimal);
                // Added for SMAR-5821 - Price List is Defined on Customer, Stock Item Price is Not Picking from Customer Price List
                Price = (await GetPricebyDocDate(partNumberDesc, Convert.ToString(salesHelperEntity.JournalDate), priceList, SalesEntities.ElementAt(rowCount).Unit,
                    salesHelperEntity.TransactionType)).GetValueOrDefault();
                // Everything in this block depends on the inventory record. Without it the line
                // has no LineNumber, Cost, Type or stock unit set here.
                if (_invList != null)
                {
                    // LineNumber is one-based from the insertion index, so index 3 gives 4; it is
                    // set only here, so removing earlier blank rows below does not renumber it.
                    SalesEntities.ElementAt(rowCount).LineNumber = rowCount + 1;
                    SalesEntities.ElementAt(rowCount).Number = _invList.PartNumber;
                    SalesEntities.ElementAt(rowCount).Description = _invList.Desc;

                    SalesEntities.ElementAt(rowCount).HSCode = _invList.HSCode;
                    SalesEntities.ElementAt(rowCount).HSDesc = _invList.HSDesc;

                    //ERP-4233 Sales Discount Fix in Company Opt GP
                    if (salesHelperEntity.TransactionType == (int)TransactionType.CrNote || salesHelperEntity.TransactionType == (int)TransactionType.CrReturn)//ERP-5327
                    {
                        // Credit notes and credit returns negate the default sale quantity, so 2
                        // becomes -2, and OldQty mirrors Qty. Qty feeds the StockQty calculation
                        // further down before the final sign replaces it.
                        SalesEntities.ElementAt(rowCount).Qty = _invList.DefaultSaleQty * -1;
                        SalesEntities.ElementAt(rowCount).OldQty = _invList.DefaultSaleQty * -1;
                    }
                    else
                    {
                        SalesEntities.ElementAt(rowCount).Qty = _invList.DefaultSaleQty;
                        SalesEntities.ElementAt(rowCount).OldQty = _invList.DefaultSaleQty;
                    }
                    //ERP -5748
                    if (_invList.Type == 5)
                    {
                        // The unit is set from inventory again whatever the earlier fill chose, so
                        // a null SellUnit stays null here until the unit is forced to Each at the
                        // end.
                        SalesEntities.ElementAt(rowCount).Unit = "Each";
                    }
                    else
                    {
                        SalesEntities.ElementAt(rowCount).Unit = _invList.SellUnit;
                    }
                    SalesEntities.ElementAt(rowCount).StockUnit = _invList.SellStockUnit;
                    // SellFromStock is 1 on the line from here on, so the StockQty products below
                    // equal Qty itself.
                    SalesEntities.ElementAt(rowCount).SellFromStock = 1;
                    if (_invList.Selling != 0)
                    {
                        if (_invList.ShowZeroSellingPrice && _invList.SumAvail <= 0)
                        {
                            SalesEntities.ElementAt(rowCount).Price = 0;
                            SalesEntities.ElementAt(rowCount).OrigPrice = 0;
                        }
                        else
                        {

                            SalesEntities.ElementAt(rowCount).Price = _invList.Selling;
                            SalesEntities.ElementAt(rowCount).OrigPrice = _invList.Selling;
                        }

                    }
                    else
                    {
                        SalesEntities.ElementAt(rowCount).Price = 0;
                        SalesEntities.ElementAt(rowCount).OrigPrice = 0;
                    }
                    // Price and OrigPrice take the document-date price looked up before this
                    // block.
                    SalesEntities.ElementAt(rowCount).Price = Price; //SMAR-2896
                    SalesEntities.ElementAt(rowCount).OrigPrice = Price; //SMAR-2896
                    SalesEntities.ElementAt(rowCount).Type = _invList.Type;
                    SalesEntities.ElementAt(rowCount).IsAllowChngPrice = _invList.AllowPriceChg; // SMAR-3312
                    // Amount is the negated price for credit notes and credit returns, so a price
                    // of 50 gives -50; Amount is later set to the discount amount.
                    if (salesHelperEntity.TransactionType == (int)TransactionType.CrNote || salesHelperEntity.TransactionType == (int)TransactionType.CrReturn)
                    {
                        SalesEntities.ElementAt(rowCount).Amount = SalesEntities.ElementAt(rowCount).Price * -1;
                    }
                    else
                    {
                        SalesEntities.ElementAt(rowCount).Amount = SalesEntities.ElementAt(rowCount).Price;
                    }
                    SalesEntities.ElementAt(rowCount).Inv1 = _invList.Field1;
                    SalesEntities.ElementAt(rowCount).Inv2 = _invList.Field2;
                    SalesEntities.ElementAt(rowCount).Inv3 = _invList.Field3;
                    SalesEntities.ElementAt(rowCount).Inv4 = _invList.Field4;
                    SalesEntities.ElementAt(rowCount).Inv5 = _invList.Field5;
                    SalesEntities.ElementAt(rowCount).Inv6 = _invList.Field6;
                    SalesEntities.ElementAt(rowCount).Line1 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line2 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line3 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line4 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line5 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line6 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line7 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line8 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line9 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line10 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line11 = string.Empty;
                    SalesEntities.ElementAt(rowCount).Line12 = string.Empty;
                    SalesEntities.ElementAt(rowCount).DiscountPercentage = 0;
                    SalesEntities.ElementAt(rowCount).Discount = 0;
                    SalesEntities.ElementAt(rowCount).IsDiscountTAX = false;
                    SalesEntities.ElementAt(rowCount).OrigDiscountPercent = 0;
                    SalesEntities.ElementAt(rowCount).IsMethod = _invList.IsMethod;
                    // 29Mar2022 SMAR-18958
                    if (!SalesEntities.ElementAt(rowCount).IsSerialDimension)
                    {
                        SalesEntities.ElementAt(rowCount).TransactionFieldGUID = Guid.NewGuid();
                    }
                    // Serial handling applies to a serial-type item on a sales invoice, to a
                    // serial-type method item on a credit note, or to a serial-dimension item on
                    // instant sales or instant credit. In the last case IsInventorySerial copies
                    // IsSerialType and can still be false.
                    if (_invList.IsSerialType && ((salesHelperEntity.TransactionType == (int)TransactionType.SalesInvoice) ||
                         (salesHelperEntity.TransactionType == (int)TransactionType.CrNote && _invList.IsMethod))
                    || ((salesHelperEntity.TransactionType == (int)TransactionType.InstantSales || salesHelperEntity.TransactionType == (int)TransactionType.InstantCredit) && _invList.IsSerialDimension))//Added _invList.IsSerialDimension for SMAR-2604
                    {
                        SalesEntities.ElementAt(rowCount).SerialOrLot = "Unassigned";
                        SalesEntities.ElementAt(rowCount).IsInventorySerial = _invList.IsSerialType;
                    }
                    else
                    {
                        SalesEntities.ElementAt(rowCount).IsInventorySerial = false;
                    }
                    SalesEntities.ElementAt(rowCount).MarginPercentage = 0;
                    SalesEntities.ElementAt(rowCount).IsAutoBuild = _invList.AutoBuild;
                    // SMAR-1030 - Must be set to standard cost if Cost Profile = "STD"
                    if (SalesEntities.ElementAt(rowCount).Type == (int)InventoryItemTypes.SerialItem)
                    {
                        SalesEntities.ElementAt(rowCount).Cost = Convert.ToDecimal(_standardCost);
                    }
                    else
                    {
                        decimal Cost = default(decimal);
                        if (!_invList.AutoBuild)
                        {
                            Cost = _invList.GPCalc;
                        }
                        else if (SalesEntities.ElementAt(rowCount).Type == 4)
                        {
                            Cost = _invList.AutoBuildSC;
                        }
                        else
                        {
                            // GPCalcLPP 0 takes AutoBuildLRC and 1 takes AutoBuildSC. Setting 2
                            // takes the larger of AutoBuildLRC and the AutoBuildMA value for the
                            // inventory level, and setting 3 takes that AutoBuildMA value alone,
                            // falling back to AutoBuildLRC when it is 0. Any other setting takes
                            // AutoBuildLRC.
                            switch (companyOptions.GPCalcLPP)
                            {
                                case 0:
                                    Cost = _invList.AutoBuildLRC;
                                    break;
                                case 1:
                                    Cost = _invList.AutoBuildSC;
                                    break;
                                case 2:
                                    // GPCalcInvLevel 0 compares against AutoBuildMALocDef when
                                    // IsAutoBuildSameLoc is false and AutoBuildMALocation when it
                                    // is true; level 1 uses AutoBuildMAMain, and any other level
                                    // falls back to AutoBuildLRC.
                                    switch (companyOptions.GPCalcInvLevel)
                                    {
                                        case 0:
                                            if (!_invList.IsAutoBuildSameLoc)
                                            {
                                                // The three-way compare keeps the larger value:
                                                // AutoBuildLRC 10 against AutoBuildMALocDef 12 gives
                                                // 12, and 15 against 12 gives 15.
                                                if (_invList.AutoBuildLRC > _invList.AutoBuildMALocDef)
                                                {
                                                    Cost = _invList.AutoBuildLRC;
                                                }
                                                else if (_invList.AutoBuildLRC < _invList.AutoBuildMALocDef)
                                                {
                                                    Cost = _invList.AutoBuildMALocDef;
                                                }
                                                else
                                                {
                                                    Cost = _invList.AutoBuildMALocDef == 0 ? _invList.AutoBuildLRC : _invList.AutoBuildMALocDef;
                                                }
                                            }
                                            else
                                            {
                                                if (_invList.AutoBuildLRC > _invList.AutoBuildMALocation)
                                                {
                                                    Cost = _invList.AutoBuildLRC;
                                                }
                                                else if (_invList.AutoBuildLRC < _invList.AutoBuildMALocation)
                                                {
                                                    Cost = _invList.AutoBuildMALocation;
                                                }
                                                else
                                                {
                                                    Cost = _invList.AutoBuildMALocation == 0 ? _invList.AutoBuildLRC : _invList.AutoBuildMALocation;
                                                }
                                            }
                                            break;
                                        case 1:
                                            // This is the same larger-value rule against
                                            // AutoBuildMAMain: AutoBuildLRC 8 against
                                            // AutoBuildMAMain 11 gives 11.
                                            if (_invList.AutoBuildLRC > _invList.AutoBuildMAMain)
                                            {
                                                Cost = _invList.AutoBuildLRC;
                                            }
                                            else if (_invList.AutoBuildLRC < _invList.AutoBuildMAMain)
                                            {
                                                Cost = _invList.AutoBuildMAMain;
                                            }
                                            else
                                            {
                                                Cost = _invList.AutoBuildMAMain == 0 ? _invList.AutoBuildLRC : _invList.AutoBuildMAMain;
                                            }
                                            break;
                                        default:
                                            Cost = _invList.AutoBuildLRC;
                                            break;
                                    }
                                    break;
                                case 3:
                                    switch (companyOptions.GPCalcInvLevel)
                                    {
                                        case 0:
                                            if (!_invList.IsAutoBuildSameLoc)
                                            {
                                                // Setting 3 ignores AutoBuildLRC unless the average
                                                // value is 0: AutoBuildMALocDef 0 with AutoBuildLRC
                                                // 9 gives 9, and AutoBuildMALocDef 7 gives 7.
                                                Cost = _invList.AutoBuildMALocDef == 0 ? _invList.AutoBuildLRC : _invList.AutoBuildMALocDef;
                                            }
                                            else
                                            {
                                                Cost = _invList.AutoBuildMALocation == 0 ? _invList.AutoBuildLRC : _invList.AutoBuildMALocation;
                                            }
                                            break;
                                        case 1:
                                            Cost = _invList.AutoBuildMAMain == 0 ? _invList.AutoBuildLRC : _invList.AutoBuildMAMain;
                                            break;
                                        default:
                                            Cost = _invList.AutoBuildLRC;
                                            break;
                                    }
                                    break;
                                default:
                                    Cost = _invList.AutoBuildLRC;
                                    break;
                            }
                        }
                        // Cost is assigned here only on the non-serial path; serial items received
                        // theirs from the standard cost above.
                        SalesEntities.ElementAt(rowCount).Cost = Cost;
                    }
                    SalesEntities.ElementAt(rowCount).IsVoucherEnabled = _invList.IsVoucherEnabled;
                    SalesEntities.ElementAt(rowCount).VoucherCode = _invList.VoucherCode;
                    SalesEntities.ElementAt(rowCount).DimensionProfile = _invList.DimProCode;
                    SalesEntities.ElementAt(rowCount).SOQty = 0;
                    SalesEntities.ElementAt(rowCount).SOQtyRemain = 0;
                    SalesEntities.ElementAt(rowCount).Extended = _invList.ExtendedDesc;
                    SalesEntities.ElementAt(rowCount).IsSOToSI = false;
                    SalesEntities.ElementAt(rowCount).IsSQToSI = false;
                    SalesEntities.ElementAt(rowCount).IsDAToSI = false;
                    SalesEntities.ElementAt(rowCount).DADocNum = string.Empty;
                    SalesEntities.ElementAt(rowCount).SODocNum = string.Empty;
                    SalesEntities.ElementAt(rowCount).SQDocNum = string.Empty;
                    SalesEntities.ElementAt(rowCount).IsFromGRV = false;
                    SalesEntities.ElementAt(rowCount).GRVDocNum = string.Empty;
                    SalesEntities.ElementAt(rowCount).GRVLineNo = 0;
                    SalesEntities.ElementAt(rowCount).SOLineNo = 0;
                    // The weights scale by the inventory record's own SellFromStock rather than
                    // the line's, so a Mass of 0.5 with SellFromStock 12 gives 6.
                    SalesEntities.ElementAt(rowCount).ItemWeight = _invList.Mass * _invList.SellFromStock;
                    SalesEntities.ElementAt(rowCount).VolumetricWeight = _invList.VolumetricWeight * _invList.SellFromStock;
                    SalesEntities.ElementAt(rowCount).UnitOfMeasureWeight = _invList.UnitOfMeasure;

                    SalesEntities.ElementAt(rowCount).IsUpsellItem = _invList.IsUpsellItem;
                    SalesEntities.ElementAt(rowCount).IsSerialDimension = _invList.IsSerialDimension;
                    // The location is fetched again with the inventory part number, replacing the
                    // one fetched from the discount part number.
                    SalesEntities.ElementAt(rowCount).Location = await FetchInvLocation(salesHelperEntity.UserName, _invList.PartNumber);
                    ///CreditNote
                    if (salesHelperEntity.TransactionType == (int)TransactionType.CrNote ||
                        (salesHelperEntity.TransactionType == (int)TransactionType.SalesInvoice &&
                        salesHelperEntity.DocumentNumber.StartsWith("CN")) || (salesHelperEntity.TransactionType == (int)TransactionType.CrReturn) ||
                        ((salesHelperEntity.TransactionType == (int)TransactionType.InstantSales || salesHelperEntity.TransactionType == (int)TransactionType.InstantCredit) &&
                        salesHelperEntity.DocumentNumber.StartsWith("CR")))//ERP-5327
                    {
                        // This branch covers credit documents: credit notes and credit returns,
                        // sales invoices whose DocumentNumber starts with CN, and instant sales or
                        // instant credits whose DocumentNumber starts with CR. Inventory items get
                        // StockQty as Qty times SellFromStock rounded to 4 places, kits copy Qty,
                        // and other types become -1 Each.
                        if (SalesEntities.ElementAt(rowCount).Type == (int)InventoryItemTypes.InventoryItem)
                        {
                            SalesEntities.ElementAt(rowCount).StockQty = Math.Round(SalesEntities.ElementAt(rowCount).Qty *
                            SalesEntities.ElementAt(rowCount).SellFromStock, 4);
                        }
                        else if (SalesEntities.ElementAt(rowCount).Type == (int)InventoryItemTypes.Kit)
                        {
                            SalesEntities.ElementAt(rowCount).StockQty = SalesEntities.ElementAt(rowCount).Qty;
                        }
                        else
                        {

                            SalesEntities.ElementAt(rowCount).Qty = -1;
                            SalesEntities.ElementAt(rowCount).StockQty = -1;
                            SalesEntities.ElementAt(rowCount).Unit = "Each";
                            SalesEntities.ElementAt(rowCount).StockUnit = "Each";
                        }
                    }
                    else
                    {
                        // For non-credit documents, inventory and serial items get StockQty as Qty
                        // times SellFromStock rounded to 4 places, kits copy Qty, and other types
                        // become +1 Each.
                        if (SalesEntities.ElementAt(rowCount).Type == (int)InventoryItemTypes.InventoryItem || SalesEntities.
                       ElementAt(rowCount).Type == (int)InventoryItemTypes.SerialItem)
                        {
                            SalesEntities.ElementAt(rowCount).StockQty = Math.Round(SalesEntities.ElementAt(rowCount).Qty *
                            SalesEntities.ElementAt(rowCount).SellFromStock, 4);
                        }
                        else if (SalesEntities.ElementAt(rowCount).Type == (int)InventoryItemTypes.Kit)
                        {
                            SalesEntities.ElementAt(rowCount).StockQty = SalesEntities.ElementAt(rowCount).Qty;
                        }
                        else
                        {
                            SalesEntities.ElementAt(rowCount).Qty = 1;
                            SalesEntities.ElementAt(rowCount).StockQty = 1;
                            SalesEntities.ElementAt(rowCount).Unit = "Each";
                            SalesEntities.ElementAt(rowCount).StockUnit = "Each";
                        }
                    }
                }
                // StockQty is reset to Qty here, then both are replaced by the final ±1 sign
                // below.
                var Quantity = SalesEntities.ElementAt(rowCount).Qty;
                SalesEntities.ElementAt(rowCount).StockQty = Quantity;
                SalesEntities.ElementAt(rowCount).IsDiscountTAX = true;
                //for non instant invoice credits changes
                if (salesHelperEntity.Total <= 0 && SalesEntities.ElementAt(rowCount).Qty < 0)
                {

                    SalesEntities.ElementAt(rowCount).Qty = 1;
                    SalesEntities.ElementAt(rowCount).StockQty = 1;
                }
                else
                {
                    SalesEntities.ElementAt(rowCount).Qty = -1;
                    SalesEntities.ElementAt(rowCount).StockQty = -1;
                }
                // Price and Amount both become the document discount amount and Tax the discount
                // VAT, replacing the looked-up price and any credit negation set earlier.
                SalesEntities.ElementAt(rowCount).Price = SalesEntities.ElementAt(rowCount).Amount = salesHelperEntity.DiscountAmount;
                SalesEntities.ElementAt(rowCount).Tax = salesHelperEntity.DiscountVAT;
                // The loop walks backwards so that removals do not shift indices it has yet to
                // visit. Each removal before the new line lowers rowCount, so a new line at index
                // 4 with blank rows at 1 and 5 ends at index 3.
                for (var i = SalesEntities.Count - 1; i >= 0; i--)
                {
                    var item = SalesEntities.ElementAt(i);
                    if (string.IsNullOrEmpty(item.Number))
                    {
                        SalesEntities.Remove(item);
                        if (i < rowCount)
                        {
                            rowCount--;
                        }
                    }
                }
                // The discount line is hidden, given one stock unit per sell unit and the unit
                // Each, and cleared of bin data, whatever the inventory record held.
                SalesEntities.ElementAt(rowCount).IsVisible = false;
                SalesEntities.ElementAt(rowCount).SellFromStock = 1;
                SalesEntities.ElementAt(rowCount).Unit = "Each";

                SalesEntities.ElementAt(rowCount).BinId = 0;
                SalesEntities.ElementAt(rowCount).BinCode = "";
                SalesEntities.ElementAt(rowCount).BinLocation = "";

                // The same collection instance is assigned back; Add and Remove on it have already
                // raised its CollectionChanged events.
                salesHelperEntity.SalesEntities = SalesEntities;
            }
            catch (Exception)
            {
                // Callers see only this message, whichever step failed.
                throw new InvalidUserOperationException("An error occured while saving document discount.");
            }
        }
    }
}
