/*
 * Adds a purchase-discount line to a purchases document. It first looks up the discount part
 * number and its description, then appends a new line and fills it from that part's inventory
 * record. Quantity sign, price and cost depend on the transaction type and the item type. A tax
 * line object is built for it, and the amount and tax are then set to the helper's DiscountAmount
 * and DiscountVAT. Finally, every line with an empty part number is removed, and the new line is
 * marked not visible.
 */
using CrystalDecisions.Shared;
using Microsoft.VisualBasic.CompilerServices;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Palladium.Model;
using NorreLio.Obberen.Common.Tax;
using System.Windows.Documents;
using System.Runtime.CompilerServices;
using GrapeCity.ActiveReports;
using System.Drawing.Printing;
using System.Windows.Interop;
using System.Security.Policy;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        /// <summary>
        /// The method is async void, so the caller gets no Task and cannot await it. Every change
        /// to PurchasesEntities after the awaited GetPartNumber happens only when that lookup
        /// resumes. The method works directly on the caller's collection and helper entity rather
        /// than on copies, and it can also change ExchangeValue.
        /// </summary>
        public async void SaveDiscountLine(PurchasesHelperEntity purchasesHelperEntity, string vendorTaxCode, clTaxCodes TaxCodes, clTaxExemptions VendorExemptions)
        {
            try
            {

                var PurhaceEntityList = purchasesHelperEntity.PurchasesEntities;

                // A discount is only added when at least one existing line has a part number. An
                // empty document, or one holding only blank rows, is left unchanged.
                var isLineItemExist = PurhaceEntityList.Any(a => !string.IsNullOrEmpty(a.PartNumber));

                if (!isLineItemExist)
                {
                    return;
                }

                // GetPartNumber supplies a pair: Item1 holds the discount description in
                // PurchaseDiscountDESC, and Item2 holds the discount part number. If it returns
                // null, no line is added.
                var result = await GetPartNumber();
                if (result == null)
                {
                    return;
                }

                var linkedAccountForSetUpGLService = result.Item1;
                var isDiscountAccountPartNumber = result.Item2;

                // The index is taken before Add, so it points at the appended line. With three
                // existing lines, addedIndex is 3 and the new line is element 3.
                int addedIndex = PurhaceEntityList.Count;
                PurhaceEntityList.Add(new PurchasesEntity());
                // Add the part number to the new item
                PurhaceEntityList.ElementAt(addedIndex).PartNumber = isDiscountAccountPartNumber;

                // This location is based on the discount part number. It is fetched again later
                // with the part number from the inventory record.
                PurhaceEntityList.ElementAt(addedIndex).Location = FetchInvLocation(purchasesHelperEntity.UserName, isDiscountAccountPartNumber, false);
                PurhaceEntityList.ElementAt(addedIndex).Description = linkedAccountForSetUpGLService.PurchaseDiscountDESC;

                // Total Item
                if (purchasesHelperEntity.Total <= 0 && PurhaceEntityList.ElementAt(addedIndex).Qty < 0)
                {
                    PurhaceEntityList.ElementAt(addedIndex).Qty = 1;
                    PurhaceEntityList.ElementAt(addedIndex).StockQty = 1;
                }

                else
                {
                    PurhaceEntityList.ElementAt(addedIndex).Qty = -1;
                    PurhaceEntityList.ElementAt(addedIndex).StockQty = -1;
                }

                // These price and tax-code values hold when no inventory record is found.
                // Otherwise the branches below overwrite the price before the final override.
                PurhaceEntityList.ElementAt(addedIndex).Price = purchasesHelperEntity.DiscountAmount;
                PurhaceEntityList.ElementAt(addedIndex).TaxCode = vendorTaxCode;

                _objCommonService.GetStandardCost(isDiscountAccountPartNumber);

                // Loads the inventory data for the discount part in the "Purchases" context, using
                // the vendor, the line's unit and the journal date. A null result skips all
                // inventory-based filling and the type-based pricing.
                var GainInventEntity = _objPurchasesService.GetPurchasesInventoryData(purchasesHelperEntity.UserName, isDiscountAccountPartNumber, purchasesHelperEntity.VendName, "Purchases", PurhaceEntityList.ElementAt(addedIndex).Unit, purchasesHelperEntity.JournalDate, false, false);

                // Only a line with no unit gets a default here. Service items get "Each", and
                // other items get the sell unit, or an empty string if that is null. When a record
                // exists, the unit is replaced below by BuyUnit.
                if (string.IsNullOrEmpty(PurhaceEntityList.ElementAt(addedIndex).Unit) && GainInventEntity != null)
                {
                    if (GainInventEntity.Type == (int)Palladium.Common.Enums.InventoryType.Service)
                    {
                        PurhaceEntityList.ElementAt(addedIndex).Unit = "Each";
                    }
                    else
                    {
                        PurhaceEntityList.ElementAt(addedIndex).Unit = GainInventEntity.SellUnit ?? string.Empty;
                    }

                }

                // Price and discount percent are kept as strings, and an empty string means
                // absent. The price is parsed back later, and a failed parse leaves 0, which sends
                // pricing to the last-purchase or fixed-cost fallback.
                var isPrice = string.Empty;
                var isDiscPerc = string.Empty;

                if (GainInventEntity != null)
                {
                    if (GainInventEntity.Price != null)
                    {
                        isPrice = GainInventEntity.Price.ToString();
                    }

                    if (GainInventEntity.DiscPerc != null)
                    {
                        isDiscPerc = GainInventEntity.DiscPerc.ToString();
                    }
                }

                if (GainInventEntity != null)
                {
                    // LineNumber is one-based, so the line at index 3 is numbered 4.
                    PurhaceEntityList.ElementAt(addedIndex).LineNumber = addedIndex + 1;
                    PurhaceEntityList.ElementAt(addedIndex).PartNumber = GainInventEntity.PartNumber;
                    PurhaceEntityList.ElementAt(addedIndex).Description = GainInventEntity.Desc;
                    PurhaceEntityList.ElementAt(addedIndex).Unit = GainInventEntity.BuyUnit;
                    PurhaceEntityList.ElementAt(addedIndex).StockUnit = GainInventEntity.SellStockUnit;
                    // Any type other than 1 gets a buy-to-stock factor of 1, so the stock quantity
                    // equals the buy quantity. Type 1 keeps the item's own conversion factor.
                    if (GainInventEntity.Type != 1)
                    {
                        PurhaceEntityList.ElementAt(addedIndex).BuyToStock = 1;
                    }
                    else
                    {
                        PurhaceEntityList.ElementAt(addedIndex).BuyToStock = GainInventEntity.BuyToStock;
                    }


                    // A zero exchange value is replaced with 1 before the divisions below, so they
                    // never divide by zero. This changes the caller's helper entity.
                    if (purchasesHelperEntity.ExchangeValue == 0)
                    {
                        purchasesHelperEntity.ExchangeValue = 1;
                    }
                    // Foreign documents express costs in document currency by dividing by the
                    // exchange value and rounding to 2 places. For example, LastPPUnit 10,
                    // BuyToStock 12 and ExchangeValue 15 give 120 / 15 = 8.00. A CostOnPO of 100
                    // gives 6.67.
                    if (purchasesHelperEntity.IsForeign)
                    {
                        decimal lppUnit = GainInventEntity.LastPPUnit * GainInventEntity.BuyToStock;
                        lppUnit = lppUnit / purchasesHelperEntity.ExchangeValue;
                        lppUnit = Math.Round(lppUnit, 2);
                        PurhaceEntityList.ElementAt(addedIndex).LPPBuyUnit = lppUnit;

                        decimal fixedCost = GainInventEntity.CostOnPO;
                        fixedCost = fixedCost / purchasesHelperEntity.ExchangeValue;
                        fixedCost = Math.Round(fixedCost, 2);
                        PurhaceEntityList.ElementAt(addedIndex).FixedCost = fixedCost;
                    }
                    else
                    {
                        // In local currency, the last purchase price per buy unit is the per-stock
                        // price times the conversion factor, with no rounding. The fixed cost is
                        // CostOnPO unchanged.
                        PurhaceEntityList.ElementAt(addedIndex).LPPBuyUnit = GainInventEntity.LastPPUnit * GainInventEntity.BuyToStock;
                        PurhaceEntityList.ElementAt(addedIndex).FixedCost = GainInventEntity.CostOnPO;
                    }
                    PurhaceEntityList.ElementAt(addedIndex).IsUseLPP = GainInventEntity.UseLPPOnPO;
                    PurhaceEntityList.ElementAt(addedIndex).SOCustName = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Type = GainInventEntity.Type;
                    PurhaceEntityList.ElementAt(addedIndex).Inv1 = GainInventEntity.Field1;
                    PurhaceEntityList.ElementAt(addedIndex).Inv2 = GainInventEntity.Field2;
                    PurhaceEntityList.ElementAt(addedIndex).Inv3 = GainInventEntity.Field3;
                    PurhaceEntityList.ElementAt(addedIndex).Inv4 = GainInventEntity.Field4;
                    PurhaceEntityList.ElementAt(addedIndex).Inv5 = GainInventEntity.Field5;
                    PurhaceEntityList.ElementAt(addedIndex).Inv6 = GainInventEntity.Field6;

                    //Line 1 - 12
                    PurhaceEntityList.ElementAt(addedIndex).Line1 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line2 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line3 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line4 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line5 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line6 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line7 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line8 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line9 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line10 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line11 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).Line12 = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).DiscountPercentage = 0;
                    PurhaceEntityList.ElementAt(addedIndex).Discount = 0;
                    PurhaceEntityList.ElementAt(addedIndex).IsDiscountTAX = false;

                    // This reads the new line's flag before it is overwritten from the inventory
                    // record further down. A GUID is assigned only when the line is not yet a
                    // serial-dimension line.
                    if (!PurhaceEntityList.ElementAt(addedIndex).IsSerialDimension)
                    {
                        PurhaceEntityList.ElementAt(addedIndex).TransactionFieldGUID = System.Guid.NewGuid();
                    }

                    // Items whose IsMethod flag is set, on Add or Save, start with the serial/lot
                    // "Unassigned" and take their serial flag from the record. All other cases
                    // clear the serial flag.
                    if (GainInventEntity.IsMethod == true && (purchasesHelperEntity.TransactionType == (int)ViewOption.Add || purchasesHelperEntity.TransactionType == (int)ViewOption.Save))
                    {
                        PurhaceEntityList.ElementAt(addedIndex).SerialOrLot = "Unassigned";
                        PurhaceEntityList.ElementAt(addedIndex).IsInventorySerial = GainInventEntity.IsSerialType;
                    }
                    else
                    {
                        PurhaceEntityList.ElementAt(addedIndex).IsInventorySerial = false;
                    }

                    // Reset IsVoucherEnabled and VoucherCode
                    PurhaceEntityList.ElementAt(addedIndex).MarginPercentage = 0;
                    PurhaceEntityList.ElementAt(addedIndex).IsVoucherEnabled = GainInventEntity.IsVoucherEnabled;
                    PurhaceEntityList.ElementAt(addedIndex).VoucherCode = GainInventEntity.VoucherCode;
                    PurhaceEntityList.ElementAt(addedIndex).DimensionProfile = GainInventEntity.DimProCode;

                    // Reset SOQty and SOQtyRemain
                    PurhaceEntityList.ElementAt(addedIndex).SOQty = 0;
                    PurhaceEntityList.ElementAt(addedIndex).SOQtyRemain = 0;

                    PurhaceEntityList.ElementAt(addedIndex).Extended = GainInventEntity.ExtendedDesc;
                    PurhaceEntityList.ElementAt(addedIndex).IsSOToSI = false;
                    PurhaceEntityList.ElementAt(addedIndex).IsSQToSI = false;
                    PurhaceEntityList.ElementAt(addedIndex).SODocNum = string.Empty;
                    PurhaceEntityList.ElementAt(addedIndex).SQDocNum = string.Empty;


                    // shipping from PO BUY
                    PurhaceEntityList.ElementAt(addedIndex).ItemWeight = GainInventEntity.Mass * GainInventEntity.BuyToStock;  // Convert Unit Weight to Stock Weight
                    PurhaceEntityList.ElementAt(addedIndex).VolumetricWeight = GainInventEntity.VolumetricWeight * GainInventEntity.BuyToStock;
                    PurhaceEntityList.ElementAt(addedIndex).UnitOfMeasureWeight = GainInventEntity.UnitOfMeasure;

                    PurhaceEntityList.ElementAt(addedIndex).IsUpsellItem = GainInventEntity.IsUpsellItem;

                    var isSerialDimension = GainInventEntity.IsSerialDimension;
                    PurhaceEntityList.ElementAt(addedIndex).IsSerialDimension = isSerialDimension;

                    // PartNumber may have been replaced by the record's own part number, so the
                    // location is looked up again. OldLocation is then set to match it.
                    PurhaceEntityList.ElementAt(addedIndex).Location = FetchInvLocation(purchasesHelperEntity.UserName, GainInventEntity.PartNumber, false);

                    // Reset Old Location
                    PurhaceEntityList.ElementAt(addedIndex).OldLocation = PurhaceEntityList.ElementAt(addedIndex).Location;

                    //Logic For Calculation On Unit And Price Of Stock Unit				   
                    decimal isTryPrice = 0;

                    // The price string is parsed only when present. A parse failure leaves
                    // isTryPrice at 0 rather than throwing.
                    if (isPrice.Length > 0)
                    {
                        decimal.TryParse(isPrice, out isTryPrice);
                    }

                    // Save, or Add on a document number starting with "DN", takes the
                    // negative-quantity branches. When TransactionType is Add, a null
                    // DocumentNumber throws here and is rethrown by the outer catch.
                    if (purchasesHelperEntity.TransactionType == (int)ViewOption.Save ||
                          (purchasesHelperEntity.TransactionType == (int)ViewOption.Add && purchasesHelperEntity.DocumentNumber.StartsWith("DN")))
                    {

                        // For type 1, the stock quantity is the negated conversion factor, so
                        // BuyToStock 12 gives StockQty -12. The price is the parsed inventory
                        // price when positive; otherwise it is the last purchase price if IsUseLPP
                        // is set, or else the fixed cost. The amount is the negated price.
                        if (PurhaceEntityList.ElementAt(addedIndex).Type == 1)
                        {
                            PurhaceEntityList.ElementAt(addedIndex).Qty = -1;
                            PurhaceEntityList.ElementAt(addedIndex).StockQty = PurhaceEntityList.ElementAt(addedIndex).BuyToStock * -1;

                            if (isTryPrice > 0)
                            {
                                PurhaceEntityList.ElementAt(addedIndex).Price = isTryPrice;
                            }
                            else
                            {
                                if (PurhaceEntityList.ElementAt(addedIndex).IsUseLPP)
                                {
                                    PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).LPPBuyUnit;
                                }
                                else
                                {
                                    PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).FixedCost;
                                }
                            }
                            PurhaceEntityList.ElementAt(addedIndex).Amount = PurhaceEntityList.ElementAt(addedIndex).Price * -1;
                            // Convert.ToDecimal throws on a non-numeric percent string, and that
                            // exception reaches the outer catch.
                            if (!string.IsNullOrEmpty(isDiscPerc))
                            {
                                PurhaceEntityList.ElementAt(addedIndex).DiscountPercentage = Convert.ToDecimal(isDiscPerc);
                            }
                        }
                        else if (PurhaceEntityList.ElementAt(addedIndex).Type == (int)InventoryItemTypes.SerialItem)
                        {
                            // Serial items use a quantity and stock quantity of -1 regardless of
                            // the conversion factor. Pricing and the negated amount follow the
                            // same rules as type 1.
                            PurhaceEntityList.ElementAt(addedIndex).Qty = PurhaceEntityList.ElementAt(addedIndex).Qty = -1;
                            PurhaceEntityList.ElementAt(addedIndex).StockQty = PurhaceEntityList.ElementAt(addedIndex).Qty = -1;

                            if (isTryPrice > 0)
                            {
                                PurhaceEntityList.ElementAt(addedIndex).Price = isTryPrice;
                            }
                            else
                            {
                                if (PurhaceEntityList.ElementAt(addedIndex).IsUseLPP)
                                {
                                    PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).LPPBuyUnit;
                                }
                                else
                                {
                                    PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).FixedCost;
                                }
                            }

                            PurhaceEntityList.ElementAt(addedIndex).Amount = PurhaceEntityList.ElementAt(addedIndex).Price * -1;
                            if (!string.IsNullOrEmpty(isDiscPerc))
                            {
                                PurhaceEntityList.ElementAt(addedIndex).DiscountPercentage = Convert.ToDecimal(isDiscPerc);
                            }
                        }
                        else
                        {
                            // Any other type on this path becomes a zero-value single unit with
                            // "Each" for both units.
                            PurhaceEntityList.ElementAt(addedIndex).Qty = -1;
                            PurhaceEntityList.ElementAt(addedIndex).StockQty = -1;
                            PurhaceEntityList.ElementAt(addedIndex).Unit = "Each";
                            PurhaceEntityList.ElementAt(addedIndex).StockUnit = "Each";
                            PurhaceEntityList.ElementAt(addedIndex).Price = 0;
                            PurhaceEntityList.ElementAt(addedIndex).Amount = 0;

                        }
                    }
                    else if (PurhaceEntityList.ElementAt(addedIndex).Type == 1 || PurhaceEntityList.ElementAt(addedIndex).Type == 11)
                    {
                        // On other transaction types, type 1 and type 11 use a positive quantity
                        // of 1, with the stock quantity equal to the conversion factor. The price
                        // follows the same fallback order, and the amount is not negated.
                        PurhaceEntityList.ElementAt(addedIndex).Qty = 1;
                        PurhaceEntityList.ElementAt(addedIndex).OldQty = 1;
                        // fix now quantity not converted
                        PurhaceEntityList.ElementAt(addedIndex).StockQty = PurhaceEntityList.ElementAt(addedIndex).BuyToStock;
                        if (isTryPrice > 0)
                        {
                            PurhaceEntityList.ElementAt(addedIndex).Price = Convert.ToDecimal(isTryPrice);
                        }
                        else
                        {
                            if (PurhaceEntityList.ElementAt(addedIndex).IsUseLPP)
                            {
                                PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).LPPBuyUnit;
                            }
                            else
                            {
                                PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).FixedCost;
                            }
                        }

                        PurhaceEntityList.ElementAt(addedIndex).Amount = PurhaceEntityList.ElementAt(addedIndex).Price;
                        if (!string.IsNullOrEmpty(isDiscPerc))
                        {
                            PurhaceEntityList.ElementAt(addedIndex).DiscountPercentage = Convert.ToDecimal(isDiscPerc);
                        }
                    }
                    else if (PurhaceEntityList.ElementAt(addedIndex).Type == (int)InventoryItemTypes.SerialItem)
                    {
                        // Positive-path serial items use 1 for both quantities. Their price and
                        // amount follow the type 1 rules.
                        PurhaceEntityList.ElementAt(addedIndex).Qty = 1;

                        // fix now quantity not converted
                        PurhaceEntityList.ElementAt(addedIndex).StockQty = PurhaceEntityList.ElementAt(addedIndex).Qty = 1;
                        if (isTryPrice > 0)
                        {
                            PurhaceEntityList.ElementAt(addedIndex).Price = Convert.ToDecimal(isTryPrice);
                        }
                        else
                        {
                            if (PurhaceEntityList.ElementAt(addedIndex).IsUseLPP)
                            {
                                PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).LPPBuyUnit;
                            }
                            else
                            {
                                PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).FixedCost;
                            }
                        }

                        PurhaceEntityList.ElementAt(addedIndex).Amount = PurhaceEntityList.ElementAt(addedIndex).Price;
                        if (!string.IsNullOrEmpty(isDiscPerc))
                        {
                            PurhaceEntityList.ElementAt(addedIndex).DiscountPercentage = Convert.ToDecimal(isDiscPerc);
                        }


                    }
                    else
                    {
                        // Remaining types on the positive path become one "Each" at zero price and
                        // amount.
                        PurhaceEntityList.ElementAt(addedIndex).Qty = 1;
                        PurhaceEntityList.ElementAt(addedIndex).StockQty = 1;
                        PurhaceEntityList.ElementAt(addedIndex).Unit = "Each";
                        PurhaceEntityList.ElementAt(addedIndex).StockUnit = "Each";
                        PurhaceEntityList.ElementAt(addedIndex).Price = 0;
                        PurhaceEntityList.ElementAt(addedIndex).Amount = 0;
                    }
                }

                clTaxExemptions inputTaxExemptions = new clTaxExemptions();
                // Tax exemption names tied to the line's part number are collected and passed by
                // reference to the tax line, together with the tax codes and vendor exemptions.
                List<string> TaxInvNameList = new List<string>(_objCommonService.GetTaxInvName(PurhaceEntityList.ElementAt(addedIndex).PartNumber));
                foreach (string str in TaxInvNameList)
                {
                    inputTaxExemptions.Add(str);
                }
                clTaxLine taxObject = new clTaxLine(ref TaxCodes, ref VendorExemptions, ref inputTaxExemptions);
                taxObject.InputTaxCode = PurhaceEntityList.ElementAt(addedIndex).TaxCode;
                // The tax line object is stored on the entity, so it stays attached to the line.
                PurhaceEntityList.ElementAt(addedIndex).TaxObject = (object)taxObject;
                if (taxObject != null)
                {

                    // Tax is calculated from the amount set by the branches above. It is written
                    // only when the tax line reports itself valid; otherwise the line's Tax keeps
                    // its previous value.
                    taxObject.InputLineAmount = PurhaceEntityList.ElementAt(addedIndex).Amount;
                    taxObject.InputTaxCode = PurhaceEntityList.ElementAt(addedIndex).TaxCode;
                    if (!taxObject.LineNotValid)
                    {
                        PurhaceEntityList.ElementAt(addedIndex).Tax = taxObject.ReturnTotalTax();
                    }
                }

                // Flags the line as the discount line for tax purposes. Earlier in the method the
                // same flag was reset to false.
                PurhaceEntityList.ElementAt(addedIndex).IsDiscountTAX = true;

                //The Qty To Use In The Discount Should Be Either Qty = -1 Or 1, Because It Will Calculate With The Price That Will Pass From Sales Location.
                //More Over The Qty Will Be In Minus Based On The Expense Account.										                             

                if (purchasesHelperEntity.Total <= 0 && PurhaceEntityList.ElementAt(addedIndex).Qty < 0)
                {
                    PurhaceEntityList.ElementAt(addedIndex).Qty = 1;
                    PurhaceEntityList.ElementAt(addedIndex).StockQty = 1;
                }

                else
                {
                    PurhaceEntityList.ElementAt(addedIndex).Qty = -1;
                    PurhaceEntityList.ElementAt(addedIndex).StockQty = -1;
                }


                // Price and Amount are both replaced by the helper's discount amount, and Tax by
                // its discount VAT. From here on, the inventory-based price and the computed tax
                // no longer show in these fields.
                PurhaceEntityList.ElementAt(addedIndex).Price = PurhaceEntityList.ElementAt(addedIndex).Amount = purchasesHelperEntity.DiscountAmount;
                PurhaceEntityList.ElementAt(addedIndex).Tax = purchasesHelperEntity.DiscountVAT;

                // A reference is kept because the removal loop below can shift positions, so
                // addedIndex may no longer point at this line afterwards.
                var addedEntity = PurhaceEntityList.ElementAt(addedIndex);

                // Remove The Empty Items From Collection						
                for (int i = PurhaceEntityList.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (string.IsNullOrEmpty(PurhaceEntityList.ElementAt(i).PartNumber))
                        {
                            PurhaceEntityList.RemoveAt(i);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // The added line stays in the collection but is marked not visible. If its part
                // number ended up empty, it was removed above, and this flag then only changes the
                // detached object.
                addedEntity.IsVisible = false;

                return;
            }
            catch (Exception ex)
            {
                // Any failure is passed on, including parse errors, lookups and tax calculation.
                // List changes already made before the failure are not undone.
                throw ex;
            }
        }
    }
}
