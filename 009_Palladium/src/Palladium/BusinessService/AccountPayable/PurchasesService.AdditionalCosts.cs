/*
 * Posts landed additional costs for purchased stock lines inside one ambient transaction, and can
 * reprice each line's price lists along the way. For each landed line it can update the item's
 * last purchase unit cost and recalculate the selling prices that depend on it. It records the
 * additional cost, checks the stock on hand and adds a paired inventory build entry that carries
 * the extra cost. After the loop it commits the inventory journal, builds a GL entry from the
 * landed differences and from the inventory entries' accounts, commits that GL entry, and then
 * commits the inventory transaction against the returned journal number. The caller must keep
 * purchasesLandedEntities aligned by index with purchasesHelper.PurchasesEntities, because both
 * are read with the same index.
 */
using ExcelLibrary;
using MimeKit;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using System;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Transactions;
using Palladium.Common.Helpers;
using NorreLio.Obberen.Common.Tax;
using Palladium.Common.Enums;
using Palladium.Common.Settings;
using Palladium.Common.Shared;
using Palladium.BusinessService.Inventory;
using Palladium.Entities.AccountsReceivable;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GenLib = NorreLio.Obberen.Common.Settings.mSysFunctions;
using PalEnums = NorreLio.Obberen.Common.Settings.mEnums;
using System.Security.Cryptography;
using System.Windows.Forms;
using Palladium.Model;

namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {       
        #region InventoryItem Additional Costs

        /// <summary>
        /// Returns "Done" only after every landed line has been processed and scope.Complete has
        /// run. Any exception thrown inside the scope, including the inventory and quantity checks
        /// below, ends the method before Complete, so the ambient transaction is not committed.
        /// </summary>
        public string SaveAdditionalCosts(PurchasesHelperEntity purchasesHelper,
                                          DateTime buildDate,
                                          ObservableCollection<PurchasesLandedEntity> purchasesLandedEntities,
                                          string source,
                                          string comment,
                                          string acctNo,
                                          int department,
                                          string userName,
                                          string homeCurrencyCode)
        {
            try
            {
                // Stored procedure calls, repository queries, pricelist updates and the journal
                // commits below all run while this TransactionScope is the ambient transaction,
                // and nothing is committed until Complete.
                using (var scope = new TransactionScope())
                {
                    // Holds the quantity on hand read for each landed line. Each key is part
                    // number, location and the running line counter joined as text.
                    var oStockOnHand = new Dictionary<string, decimal>();
                    // Collects the inventory entries for the whole run as a single Build entry
                    // dated buildDate under the Purchases stock type. Its entries are committed
                    // once, after the loop.
                    var oItem = new HelperService.InvEntry(Common.Enums.InvEntryTypeEnum.Build, buildDate, false,           
                                                          Entities.eTIMSStockType.Purchases);
                    //Get the landed unit value of inventory items, to calculate the cost                    
                    this.InventoryItemList.Clear();
                    // Replaces the contents of InventoryItemList with a projection of every tblInv
                    // row, keeping only standard cost, last purchase unit and the auto-build flag.
                    InventoryItemList.AddRange(_dBContext.Repository<tblInv>().Table().Select(invItem => new InvEntity()
                                {
                                    StandardCost = invItem.decStandardCost,
                                    LastPPUnit = invItem.decLastPPUnit,
                                    AutoBuild = invItem.bitAutoBuild
                                })
                                .ToList());
                    // Starts at 1 and goes up by one per landed line. It serves as the line number
                    // of the paired inventory entries and keeps the dictionary keys unique when
                    // the same part and location appear more than once.
                    int iCount = 1;
                    // The index i also reads purchasesHelper.PurchasesEntities[i], so that list
                    // must have at least as many rows as purchasesLandedEntities whenever a line
                    // asks for a new landed rate or a price recalculation.
                    for (int i = 0; i < purchasesLandedEntities.Count; i++)
                    {
                        // The landed unit cost is read before any other step, and the stored
                        // procedure below writes this value as the item's new last purchase unit.
                        var originalLandedCost = purchasesLandedEntities[i].LandedUnit;
                        #region 3.Updated Landed Rate Cost

                        // The last-purchase-unit update and the whole selling-price recalculation
                        // run only for lines flagged to update to the new landed rate cost. Other
                        // lines go straight to the additional-cost steps.
                        if (purchasesLandedEntities[i].IsUpdatetoNewLRC == true)
                        {
                            // Sets the procedure name, resets the parameter list and then adds the
                            // part and cost, in that order. The later InsertAdditionalCost call
                            // reuses the same context, so each call must start with
                            // CreateParameters.
                            _dBContext.ProcedureName = "UpdateInventoryLastPPUnit";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", purchasesLandedEntities[i].PartNumber);
                            _dBContext.AddParameters("LastPPUnit", originalLandedCost);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();

                            // Price list rows are loaded by the part number of the purchase line
                            // at the same index, not by the landed line's own part number.
                            var priceListDetails = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPriceListDataForUpdatePriceList(purchasesHelper.PurchasesEntities[i].PartNumber));//For getting priceList data to calculate Selling price of pricelist                            
                            var invoiceSeialLotExtEntity = new InvoiceSeialLotExtEntity();
                            invoiceSeialLotExtEntity.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();
                            invoiceSeialLotExtEntity.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
                            invoiceSeialLotExtEntity.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
                            invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
                            invoiceSeialLotExtEntity.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();
                            var trackingEntityList = new List<TrackEntity>();
                            // Keeps only purchase prices whose selling price differs from the old
                            // purchase price list entry with the same price list and part, meaning
                            // the prices that changed on the purchase.
                            var PurchasePriceList = new List<PurchasePriceEntity>(purchasesHelper.PurchasePriceList.Where(x => purchasesHelper.OldPurchasePriceList.Any(y => y.PriceList == x.PriceList && y.PartNumber == x.PartNumber && y.SellingPrice != x.SellingPrice)));
                            // Each pricing row of the part is considered on its own. Tracking
                            // entries for all rows accumulate in trackingEntityList for this
                            // landed line.
                            foreach (var items in priceListDetails)
                            {
                                // Skips a pricing row when the changed purchase prices already
                                // hold a non-zero selling price for the same price list and price
                                // base id. The id is compared as its string form.
                                if (!PurchasePriceList.Any(x => x.PriceList == items.Pricelist && x.uidPriceBasedID == items.PriceBaseId.ToString() && x.SellingPrice != 0))
                                {
                                    decimal taxRate = 0;
                                    decimal originalCost = 0;
                                    decimal salesPrice = 0;
                                    // Becomes true only when this row's new price passes the
                                    // increase or decrease rule below. Linked rows then start from
                                    // the new price instead of the old one.
                                    var isSellingPriceChanged = false;
                                    if (items.IsUpdateSellingPrice) //For Update Selling price in Priblelist.
                                    {
                                        //Section 9.3.04 - Is update selling price? Yes                                    
                                        salesPrice = items.SellingPrice;
                                        // Turns the percentage into a fraction, so 15 becomes
                                        // 0.15. A zero rate stays 0.
                                        taxRate = Convert.ToDecimal(items.TaxRate != 0 ? items.TaxRate / 100 : 0);

                                        // The tax line's subtotal is used only when the purchase
                                        // line has a tax object, tax codes are set up and the line
                                        // is not a discount-tax line. Otherwise the plain price is
                                        // used.
                                        if (purchasesHelper.PurchasesEntities[i].TaxObject != null && !purchasesHelper.TaxCodes.TaxNotSetup && !purchasesHelper.PurchasesEntities[i].IsDiscountTAX)
                                        {
                                            // A quantity of zero makes the decimal division on the
                                            // next lines throw DivideByZeroException.
                                            var qty = Convert.ToDecimal(purchasesHelper.PurchasesEntities[i].Qty);
                                            var taxLine = (clTaxLine)purchasesHelper.PurchasesEntities[i].TaxObject;
                                            // The tax line's subtotal is divided by quantity,
                                            // rounded to cents and converted by the exchange value
                                            // for foreign purchases. For example, a subtotal of
                                            // 250 over 4 units gives 62.50, and at an exchange
                                            // value of 1.5 it gives 93.75.
                                            var subTotal = taxLine.ReturnSubTotal() / qty;
                                            var newSubTotal = Math.Round(subTotal, 2);
                                            originalCost = !purchasesHelper.IsForeign ? newSubTotal : Math.Round(newSubTotal * purchasesHelper.ExchangeValue, 2);
                                        }
                                        else
                                        {
                                            // The price is divided by the buy-to-stock factor. A
                                            // price of 120 with a factor of 12 gives 10. Only the
                                            // foreign branch multiplies by the exchange value and
                                            // rounds to cents.
                                            originalCost = !purchasesHelper.IsForeign ? purchasesHelper.PurchasesEntities[i].Price / purchasesHelper.PurchasesEntities[i].BuyToStock : Math.Round(purchasesHelper.PurchasesEntities[i].Price / purchasesHelper.PurchasesEntities[i].BuyToStock * purchasesHelper.ExchangeValue, 2);
                                        }
                                        // markupValue stays 0 for any price list type the switch
                                        // does not handle, and a zero markup skips the
                                        // recalculation below.
                                        decimal markupValue = 0;
                                        var priceLevelType = string.Empty;
                                        var newSellingPrice = Convert.ToDecimal(0);
                                        switch ((PricelistType)items.PricelistType)
                                        {
                                            case PricelistType.MarkupPercentage:
                                                // A markup percentage of 25 becomes 0.25.
                                                markupValue = items.MarkupPer / 100; //7.1.7
                                                break;
                                            case PricelistType.LinkBasedOnPricelist:
                                                //8.1.07 - Linked based on PL (A)
                                                //Section 10 - Is Price Level Changes?
                                                var linkPriceList = new PricelistDetailsEntity
                                                {
                                                    PriceBaseId = items.PriceBaseId,
                                                    Pricelist = items.Pricelist,
                                                    PartNumber = items.PartNumber,
                                                    PriceLevelTypeFixed = "Fixed %",
                                                    SpecificItemsFixedPer = 2,
                                                    AllItemsFixedPer = 4,
                                                };
                                                // Loads the linked price list's pricing condition
                                                // with the flag false. The first row supplies the
                                                // markup and the price level direction, but only
                                                // when both values are non-null.
                                                var loadPricingConditionLinkBasedOnPricelist = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPricelistsLinkDetails(linkPriceList, false)); //8.1.07 load link
                                                                                                                                                                                      //Section 10.1.01 - Link To Percentage More or Less Than Another Price List
                                                if (loadPricingConditionLinkBasedOnPricelist.Count > 0 && loadPricingConditionLinkBasedOnPricelist[0].MarkupPrice != null && loadPricingConditionLinkBasedOnPricelist[0].PriceLevel != null)
                                                {
                                                    //Section 10.1.02 - Markup % gets from Pricing Condition Linked Pricelist = will use on Selling Calc
                                                    markupValue = Convert.ToDecimal(loadPricingConditionLinkBasedOnPricelist[0].MarkupPrice) / 100;
                                                    // priceLevelType is shared with the linked-row loop
                                                    // below, which can overwrite it. If no link row is
                                                    // found there, it keeps this value.
                                                    priceLevelType = loadPricingConditionLinkBasedOnPricelist[0].PriceLevel;
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        // Nothing is priced, tracked or propagated to linked rows
                                        // for this pricing row unless a markup was found.
                                        if (markupValue != 0)
                                        {
                                            //Section 10.2.04 - Calculate new Selling Price
                                            if (String.IsNullOrWhiteSpace(priceLevelType) || (priceLevelType == "Increase"))
                                            {
                                                // A blank or "Increase" level applies a markup,
                                                // otherwise the next branch applies a markdown. With
                                                // originalCost 8, BuyToStock 2, SellFromStock 1 and
                                                // markup 0.25, the result is 1.25 × (8 / 2 × 1) = 5.
                                                newSellingPrice = (1 + markupValue) * ((originalCost / purchasesHelper.PurchasesEntities[i].BuyToStock) * items.SellFromStock);
                                            }
                                            else
                                            {
                                                // A level other than blank or "Increase" lowers the
                                                // price. The same figures with a markup of 0.25 give
                                                // 0.75 × 4 = 3.
                                                newSellingPrice = (1 - markupValue) * ((originalCost / purchasesHelper.PurchasesEntities[i].BuyToStock) * items.SellFromStock);
                                            }

                                            // Tax-inclusive price lists add tax after the markup.
                                            // For example, 5 at a 0.15 rate becomes 5.75.
                                            if (items.IsPriceIncl)
                                            {
                                                newSellingPrice = newSellingPrice * (1 + taxRate);
                                            }
                                            //Section 10.2.05 - Check rounding rules for PL                                        

                                            switch ((PalEnums.PL_InvPricelistRoundPrices)items.RoundPrice)
                                            {
                                                // Math.Round on decimals rounds midpoints to even by
                                                // default, so 2.5 becomes 2 and 3.5 becomes 4.
                                                case PalEnums.PL_InvPricelistRoundPrices.Nearest_Dollar: //0 Nearest Dollar
                                                    newSellingPrice = Math.Round(newSellingPrice, 0);
                                                    break;
                                                // The price is rounded to cents and then to a
                                                // multiple of 0.05. For example, 5.73 gives 114.6
                                                // steps, which rounds to 115 steps, or 5.75.
                                                case PalEnums.PL_InvPricelistRoundPrices.Nearest_Five_Cents: //1 Nearest 5 cents
                                                    newSellingPrice = Math.Round(newSellingPrice, 2);
                                                    newSellingPrice = Math.Round(newSellingPrice / 0.05m, 0) * 0.05m;
                                                    break;
                                                case PalEnums.PL_InvPricelistRoundPrices.Up_To_Two_Decimals: //2 Upto 2 decimals
                                                    newSellingPrice = Math.Round(newSellingPrice, 2);
                                                    break;
                                                case PalEnums.PL_InvPricelistRoundPrices.Up_To_Four_Decimals: //3 Upto 4 decimals
                                                    newSellingPrice = Math.Round(newSellingPrice, 4);
                                                    break;
                                                // The price is rounded to cents and then to a
                                                // multiple of 0.50. For example, 5.74 gives 11.48
                                                // steps, which rounds to 11 steps, or 5.50.
                                                case PalEnums.PL_InvPricelistRoundPrices.Nearest_Fifty_Cent: //4 Round_To_Fifty_Cent
                                                    newSellingPrice = Math.Round(newSellingPrice, 2);
                                                    newSellingPrice = Math.Round(newSellingPrice / 0.5m, 0) * 0.5m;
                                                    break;
                                                // Any other rounding setting leaves the unrounded
                                                // value.
                                                default:
                                                    break;
                                            }
                                            //8.1.17.05 - New selling price is lower, only update on op price increase...
                                            if (newSellingPrice < salesPrice && !items.IsOnlySellingPriceIncrease || newSellingPrice > salesPrice)
                                            {
                                                //Section 10.2.05 - Selling Price is different then new selling price
                                                var track = new TrackEntity
                                                {
                                                    PriceFrom = salesPrice,
                                                    Pricelist = items.Pricelist,
                                                    PriceTo = newSellingPrice,
                                                    PriceGuid = items.PriceBaseId
                                                };
                                                // Tracked changes are written out only in the
                                                // reporting block further down, so a row that adds
                                                // nothing here may still write entries collected
                                                // earlier for this landed line.
                                                trackingEntityList.Add(track);
                                                isSellingPriceChanged = true;
                                            }
                                            // Only pricing rows whose raw type value is 0, 1 or 2
                                            // reach the linked-pricing and reporting steps.
                                            if (items.PricelistType == 0 || items.PricelistType == 1 || items.PricelistType == 2)
                                            {
                                                //Section 10.3.05 - New Selling Tracking - Make sure New Selling Tracking is updated Correctly                                    
                                                var updatePricingBasedOnPricelistDetails = new List<PricelistDetailsEntity>();
                                                // The list is seeded with this row's price base id.
                                                // Because items comes from priceListDetails, the
                                                // match below always finds at least this row.
                                                var PricelistGuid = new List<Guid>();
                                                PricelistGuid.Add(items.PriceBaseId);
                                                if (PricelistGuid.Count > 0 && priceListDetails.Any(x => PricelistGuid.Contains(x.PriceBaseId)))
                                                {
                                                    // Gathers every pricing row of the part that shares
                                                    // this price base id, including the current row, and
                                                    // rebuilds the id list from them.
                                                    var priceListEntity = new List<PricelistDetailsEntity>(priceListDetails.Where(x => PricelistGuid.Contains(x.PriceBaseId)));
                                                    PricelistGuid.Clear();
                                                    foreach (var item in priceListEntity)
                                                    {
                                                        updatePricingBasedOnPricelistDetails.Add(item);
                                                        PricelistGuid.Add(item.PriceBaseId); //*** Make sure Price Price Base Duplicates         
                                                    }
                                                }
                                                // Uses the same changed-price filter as
                                                // PurchasePriceList above, recomputed for this row.
                                                var PurchasePriceListDetails = new List<PurchasePriceEntity>(purchasesHelper.PurchasePriceList.Where(x => purchasesHelper.OldPurchasePriceList.Any(y => y.PriceList == x.PriceList && y.PartNumber == x.PartNumber && y.SellingPrice != x.SellingPrice)));
                                                var LinkPricingOldSellingPrice = Convert.ToDecimal(0);
                                                var NewPriceBasisSellingPrice = Convert.ToDecimal(0);
                                                if (updatePricingBasedOnPricelistDetails.Count > 0)
                                                {
                                                    foreach (var Details in updatePricingBasedOnPricelistDetails)
                                                    {
                                                        // A linked row builds on the newly calculated price
                                                        // when it changed and on the current selling price
                                                        // otherwise.
                                                        var linkPricingNewToBeDone = isSellingPriceChanged ? newSellingPrice : salesPrice;
                                                        // The same skip rule as the outer loop applies, so a
                                                        // linked row whose price was already set on the
                                                        // purchase is neither recalculated nor reported.
                                                        if (!PurchasePriceListDetails.Any(x => x.PriceList == Details.Pricelist && x.uidPriceBasedID == Details.PriceBaseId.ToString() && x.SellingPrice != 0))
                                                        {
                                                            //Section 10.1 - Check If This selling price is calculated for LINK PRICING CONDITION
                                                            if (Details.IsUpdateSellingPrice)
                                                            {
                                                                // If the purchase changed the price of the list this
                                                                // row links to, that selling price becomes the base.
                                                                // Otherwise the base is linkPricingNewToBeDone.
                                                                // Either way originalCost is overwritten for the
                                                                // rest of this pricing row.
                                                                var purchasePriceList = PurchasePriceListDetails.FirstOrDefault(x => x.uidPriceBasedID == Details.uidLinkPricelisId.ToString());
                                                                originalCost = purchasePriceList == null ? linkPricingNewToBeDone : purchasePriceList.SellingPrice;

                                                                // Kept as the old price that the new linked price is
                                                                // compared with and tracked from.
                                                                LinkPricingOldSellingPrice = Details.SellingPrice;
                                                                var taxRateLP = Details.TaxRate;
                                                                // Turns a percentage into a fraction, so 12.5
                                                                // becomes 0.125.
                                                                if (taxRateLP != 0)
                                                                {
                                                                    taxRateLP = taxRateLP / 100;
                                                                }
                                                                decimal markupValuePB = 0;
                                                                // The link lookup is keyed on the outer row's price
                                                                // base id, price list and part, not on the linked
                                                                // row's own values.
                                                                var LinkToBasedOnTheSellingPriceOfThisPricelistEntity = new PricelistDetailsEntity
                                                                {
                                                                    PriceBaseId = items.PriceBaseId,
                                                                    Pricelist = items.Pricelist,
                                                                    PartNumber = items.PartNumber,
                                                                    PriceLevelTypeFixed = "Fixed %",
                                                                    SpecificItemsFixedPer = 2,
                                                                    AllItemsFixedPer = 4,
                                                                };
                                                                switch ((PricelistType)Details.PricelistType)
                                                                {
                                                                    // Amount links load the pricing condition with the
                                                                    // flag true, and percentage links with false. In
                                                                    // both cases the first row sets the markup and the
                                                                    // level only when both are non-null.
                                                                    case PricelistType.LinkPriceListAmount:
                                                                        var loadPricingConditionLinkBasedOnPricelistDetails = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPricelistsLinkDetails(LinkToBasedOnTheSellingPriceOfThisPricelistEntity, true)); //8.1.07 load link
                                                                        if (loadPricingConditionLinkBasedOnPricelistDetails.Count > 0 && loadPricingConditionLinkBasedOnPricelistDetails[0].MarkupPrice != null && loadPricingConditionLinkBasedOnPricelistDetails[0].PriceLevel != null)
                                                                        {
                                                                            markupValuePB = Convert.ToDecimal(loadPricingConditionLinkBasedOnPricelistDetails[0].MarkupPrice) / 100;
                                                                            priceLevelType = loadPricingConditionLinkBasedOnPricelistDetails[0].PriceLevel;
                                                                        }
                                                                        break;
                                                                    case PricelistType.LinkPriceListPercentage:
                                                                        var loadPricingConditionLinkBasedOnPricelist2Details = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPricelistsLinkDetails(LinkToBasedOnTheSellingPriceOfThisPricelistEntity, false)); //8.1.07 load link
                                                                        if (loadPricingConditionLinkBasedOnPricelist2Details.Count > 0 && loadPricingConditionLinkBasedOnPricelist2Details[0].MarkupPrice != null && loadPricingConditionLinkBasedOnPricelist2Details[0].PriceLevel != null)
                                                                        {
                                                                            markupValuePB = Convert.ToDecimal(loadPricingConditionLinkBasedOnPricelist2Details[0].MarkupPrice) / 100;
                                                                            priceLevelType = loadPricingConditionLinkBasedOnPricelist2Details[0].PriceLevel;
                                                                        }
                                                                        break;
                                                                    // Any other type leaves markupValuePB at 0, so this
                                                                    // linked row produces no new price.
                                                                    default:
                                                                        break;
                                                                }
                                                                // The calculation repeats the outer markup formula,
                                                                // using this linked row's SellFromStock, tax rate
                                                                // and rounding setting, and the shared
                                                                // priceLevelType.
                                                                if (markupValuePB != 0)
                                                                {
                                                                    if (String.IsNullOrWhiteSpace(priceLevelType) || (priceLevelType == "Increase"))
                                                                    {
                                                                        NewPriceBasisSellingPrice = (1 + markupValuePB) * ((originalCost / purchasesHelper.PurchasesEntities[i].BuyToStock) * Details.SellFromStock);
                                                                    }
                                                                    else
                                                                    {
                                                                        NewPriceBasisSellingPrice = (1 - markupValuePB) * ((originalCost / purchasesHelper.PurchasesEntities[i].BuyToStock) * Details.SellFromStock);
                                                                    }

                                                                    // Tax-inclusive linked rows add the row's own tax
                                                                    // fraction after the markup.
                                                                    if (Details.IsPriceIncl)
                                                                    {
                                                                        NewPriceBasisSellingPrice = NewPriceBasisSellingPrice * (1 + taxRateLP);
                                                                    }
                                                                    //Section 10.2.05 - Check rounding rules for PL                                        
                                                                    switch ((PalEnums.PL_InvPricelistRoundPrices)Details.RoundPrice)
                                                                    {
                                                                        // Rounding follows the linked row's own RoundPrice
                                                                        // setting. The steps match the outer switch,
                                                                        // including round-half-to-even.
                                                                        case PalEnums.PL_InvPricelistRoundPrices.Nearest_Dollar: //0 Nearest Dollar
                                                                            NewPriceBasisSellingPrice = Math.Round(NewPriceBasisSellingPrice, 0);
                                                                            break;
                                                                        case PalEnums.PL_InvPricelistRoundPrices.Nearest_Five_Cents: //1 Nearest 5 cents
                                                                            NewPriceBasisSellingPrice = Math.Round(NewPriceBasisSellingPrice, 2);
                                                                            NewPriceBasisSellingPrice = Math.Round(NewPriceBasisSellingPrice / 0.05m, 0) * 0.05m;
                                                                            break;
                                                                        case PalEnums.PL_InvPricelistRoundPrices.Up_To_Two_Decimals: //2 Upto 2 decimals
                                                                            NewPriceBasisSellingPrice = Math.Round(NewPriceBasisSellingPrice, 2);
                                                                            break;
                                                                        case PalEnums.PL_InvPricelistRoundPrices.Up_To_Four_Decimals: //3 Upto 4 decimals
                                                                            NewPriceBasisSellingPrice = Math.Round(NewPriceBasisSellingPrice, 4);
                                                                            break;
                                                                        case PalEnums.PL_InvPricelistRoundPrices.Nearest_Fifty_Cent: //4 Round_To_Fifty_Cent
                                                                            NewPriceBasisSellingPrice = Math.Round(NewPriceBasisSellingPrice, 2);
                                                                            NewPriceBasisSellingPrice = Math.Round(NewPriceBasisSellingPrice / 0.5m, 0) * 0.5m;
                                                                            break;
                                                                        default:
                                                                            break;
                                                                    }

                                                                    //8.1.17.05 - New selling price is lower, only update on op price increase...
                                                                    if (NewPriceBasisSellingPrice < LinkPricingOldSellingPrice && !items.IsOnlySellingPriceIncrease || NewPriceBasisSellingPrice > LinkPricingOldSellingPrice)//8.1.17.05
                                                                    {
                                                                        //Section 10.2.05 - Selling Price is different then new selling price
                                                                        var track = new TrackEntity
                                                                        {
                                                                            PriceFrom = LinkPricingOldSellingPrice,
                                                                            Pricelist = items.Pricelist,
                                                                            PriceTo = NewPriceBasisSellingPrice,
                                                                            PriceGuid = items.PriceBaseId
                                                                        };
                                                                        // The entry is recorded under the outer row's price
                                                                        // list and price base id.
                                                                        trackingEntityList.Add(track);
                                                                    }
                                                                }
                                                            }
                                                            #region Report Update price Tracking                                                   
                                                            // Walks every entry gathered so far in
                                                            // trackingEntityList for this landed line. Each one
                                                            // updates the stored price based on its pricelist
                                                            // and is saved as an "Automatic" tracking record
                                                            // under the purchase's user name.
                                                            var PricelistTracking = new PricelistTracking();
                                                            foreach (var get in trackingEntityList)
                                                            {
                                                                _invPricelistUpdaterSetService.UpdateInvPriceBasedOnPricelistTracking(get.Pricelist, get.PriceGuid, purchasesHelper.PurchasesEntities[i].PartNumber, get.PriceTo);
                                                                PricelistTracking.Save(purchasesHelper.PurchasesEntities[i].PartNumber, "Automatic", get.Pricelist, get.PriceFrom, get.PriceTo, get.PriceGuid, false,
                                                                                            null, null, null, false, null, null, null, purchasesHelper.UserName);
                                                            }
                                                            #endregion
                                                        }
                                                    }
                                                }
                                               
                                                //10.3.08v End - Update PriceList...
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region 3.1.	Add_Additional_Costs_To_Cost
                        // An additional-cost record is inserted only for lines with a positive
                        // additional cost. The stock checks and inventory entries below run for
                        // every line.
                        if (purchasesLandedEntities[i].AdditionalCosts > 0)
                        {
                           
                            _dBContext.ProcedureName = "InsertAdditionalCost";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("InvPDocID", source);
                            _dBContext.AddParameters("LineNo", purchasesLandedEntities[i].LineNo);
                            _dBContext.AddParameters("StockQty", purchasesLandedEntities[i].StockQty);
                            _dBContext.AddParameters("TotUnitCost", purchasesLandedEntities[i].Amount);
                            _dBContext.AddParameters("AddCost", purchasesLandedEntities[i].AdditionalCosts);
                            _dBContext.AddParameters("TotLandedUnitCost", purchasesLandedEntities[i].LandedAmount);
                            // An empty or null comment is stored as a database null, not as an
                            // empty string.
                            if (string.IsNullOrEmpty(comment))
                            {
                                _dBContext.AddParameters("Comment", DBNull.Value);
                            }
                            else
                            {
                                _dBContext.AddParameters("Comment", comment);
                            }
                            _dBContext.AddParameters("UserName", userName);
                            // The record carries today's system date together with the journal
                            // date passed in as buildDate.
                            _dBContext.AddParameters("SystemDate", DateTime.Today);
                            _dBContext.AddParameters("JournalDate", buildDate);

                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                        #endregion
                        #region 3.2.	Check_Qty_in_Stock_and_Store_For_Single_Item

                        var sPart = purchasesLandedEntities[i].PartNumber;
                        var loc = purchasesLandedEntities[i].Location;
                        // Reads the stock row for this part at this location. If more than one row
                        // matches, only the first is used.
                        var invExtEntity = _dBContext.Repository<tblInvExt>()
                                .Table()
                                .Where(x => x.strPartNumber == sPart && x.strLocName == loc)
                                .Select(invExtItem => new InvExtEntity()
                                {
                                    PartNumber = invExtItem.strPartNumber,
                                    LocName = invExtItem.strLocName,
                                    OnHand = invExtItem.decOnHand
                                })
                                .FirstOrDefault();

                        decimal onhand;

                        if (invExtEntity != null)
                        {
                            onhand = invExtEntity.OnHand;
                        }
                        else
                        {
                            // A part with no stock row at the location stops the whole run.
                            // Complete is never reached, so nothing from earlier lines is
                            // committed either.
                            throw new InventoryNotFoundException("Item not found for part: " + purchasesLandedEntities[i].PartNumber);
                        }



                        //The Qty On Hand must be bigger than 1 to make additional costs....
                        if (onhand < 1)
                        {
                            // Stock below one whole unit, for example 0.5, rejects the run for the
                            // same reason.
                            throw new InvalidUserOperationException("Available stock quantity is less than 1 unit that is required for additional costs. Item Number: " + purchasesLandedEntities[i].PartNumber);
                        }
                        //Add the on hand to the dictionary...
                        oStockOnHand.Add(purchasesLandedEntities[i].PartNumber + purchasesLandedEntities[i].Location + iCount.ToString(), onhand);

                        decimal additionalCost;
                        // When less stock is on hand than the landed quantity, only the share
                        // belonging to the units still held is costed. For example, LandedAmount
                        // 150, Amount 100, StockQty 10 and 4 on hand give (50 / 10) × 4 = 20.
                        if (onhand < purchasesLandedEntities[i].StockQty && onhand > 0)//1.2
                        {
                            additionalCost = ((purchasesLandedEntities[i].LandedAmount - purchasesLandedEntities[i].Amount) / purchasesLandedEntities[i].StockQty) * onhand;//1.3.1
                        }
                        else
                        {
                            // With on-hand at or above the landed quantity, the full difference is
                            // used. The same figures with 12 on hand give 50, so the cost never
                            // exceeds the landed difference.
                            additionalCost = (purchasesLandedEntities[i].LandedAmount - purchasesLandedEntities[i].Amount); //1.3.05 Imp : It should not over add
                        }
                        //Built and Activity in Inventory item for Next lines migration costing
                        oItem.Add(purchasesLandedEntities[i].PartNumber, purchasesLandedEntities[i].Location, -1, iCount, true, 0, 0, 0, false, 0, 0, false, 0, false, false, false, false, false, null, false);
                        oItem.Add(purchasesLandedEntities[i].PartNumber, purchasesLandedEntities[i].Location, 1, iCount, true, additionalCost, 0, 0, false, 0, 0, false, purchasesLandedEntities[i].LandedAmount - purchasesLandedEntities[i].Amount, false, false, false, false, false, null, false);
                        iCount++;
                        #endregion
                    }

                    #region 3.3.	Create_Build_and_Activity_Adjustment

                    // The journal is committed before the GL entry is built, because the GL code
                    // below reads InvTrackingID and Entries from oItem.
                    oItem.CommitJournal(false, false, true, false);
                    // One GL entry collects the postings for all landed lines, dated buildDate in
                    // the home currency under the user's name.
                    Palladium.BusinessService.HelperService.GLEntry oGL = new Palladium.BusinessService.HelperService.GLEntry(buildDate, homeCurrencyCode, 1, false, userName);
                    oGL.CallingModule = HelperService.GLEntry.JournalModule.aecjm_InventoryAndServices;
                    oGL.BankReconTransType = HelperService.GLEntry.BankReconTransTransactionTypes.Misc;
                    oGL.BankReconType = HelperService.GLEntry.BankReconTransModuleTypes.Inventory;
                    // Links the GL entry to the inventory tracking id produced by the committed
                    // inventory journal.
                    oGL.CustVendGenInvID = oItem.InvTrackingID.ToString();
                    oGL.EntryType = HelperService.GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                    oGL.PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed;
                    oGL.Comment = comment;
                    // Prefixes the source so these postings can be told apart from other inventory
                    // adjustments.
                    oGL.Source = "AdditionalCost " + source;

                    //Add the additional cost amount..to the cost and to the inventory accounts associated with the location and item...
                    for (int idx = 0; idx < purchasesLandedEntities.Count(); idx++)
                    {
                        decimal iStockOnHand = 1;
                        oStockOnHand.TryGetValue(purchasesLandedEntities.ElementAt(idx).PartNumber + purchasesLandedEntities.ElementAt(idx).Location + idx.ToString(), out iStockOnHand);
                        // Each landed line posts its full LandedAmount minus Amount to the account
                        // resolved from acctNo, even when the first loop costed only the on-hand
                        // share.
                        decimal amount = purchasesLandedEntities.ElementAt(idx).LandedAmount - purchasesLandedEntities.ElementAt(idx).Amount;
                        oGL.AddEntry(GenLib.GetAccountNumber(acctNo), amount, true, "Additional Cost - " + source, department, 0, "", false, "", 0, false, false, false, "");
                    }

                    // For every inventory entry the revenue, expense and variance amounts are
                    // posted, each with its own credit flag taken from the entry.
                    for (int i = 0, sqLen = oItem.EntriesCount - 1; i <= sqLen; i++)
                    {
                        oGL.AddEntry(oItem.Entries(i).RevenueAccount, oItem.Entries(i).AmountRevenue, oItem.Entries(i).AmountRevenueIsCredit, "Additional Cost - " + source, department, 0, "", false, "", 0, false, false, false, "");
                        oGL.AddEntry(oItem.Entries(i).ExpenseAccount, oItem.Entries(i).AmountExp, oItem.Entries(i).AmountExpIsCredit, "Additional Cost - " + source, department, 0, "", false, "", 0, false, false, false, "");
                        oGL.AddEntry(oItem.Entries(i).VarianceAccount, oItem.Entries(i).AmountVariance, oItem.Entries(i).AmountVarianceIsCredit, "Additional Cost - " + source, department, 0, "", false, "", 0, false, false, false, ""); //8.1.19 Inv Variance Account

                        // Asset postings are added only when stock is integrated with the ledger.
                        if (!SystemVariables.PL_NonIntegratedStock)
                        {
                            oGL.AddEntry(oItem.Entries(i).AssetAccount, oItem.Entries(i).AmountAsset, oItem.Entries(i).AmountAssetIsCredit, "Additional Cost - " + source, department, 0, "", false, "", 0, false, false, false, "");
                        }
                    }

                    //***Fill up Linked Accounts for this commit...
                    var la = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
                    // The GL entry is committed only when all linked accounts load. If they don't,
                    // the method still goes on to commit the inventory transaction.
                    if (la.GetAllAccounts())
                    {
                        // The transaction linked accounts come from the loaded set, and the
                        // current-year earnings accounts come from the purchase helper's GL
                        // settings.
                        var oSendLinkedAccounts = new GLEntryHelperEntity
                        {
                            LinkedAcctTrans_CurrentEarnings = la.CurrentEarnings,
                            LinkedAcctTrans_DeliveryAdvice = la.DeliveryAdvice,
                            LinkedAcctCY_CurrentEarnings = purchasesHelper.GLHelper.LinkedAcctCY_CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = purchasesHelper.GLHelper.LinkedAcctCY_RetainedEarnings,
                            LinkedAcctTrans_CurrencyExchange = la.CurrencyExchange,
                        };
                        oGL.uCommit(oSendLinkedAccounts, false, false, 0, false, 0);
                    }//End if GetAllLinked Accounts

                    // The journal number returned by the GL commit ties the inventory transaction
                    // below to this journal.
                    var rtnInvPGLID = oGL.RETURNTransJournalNumber;
                    // need to commit the adjustment to inventory                
                    oItem.uCommitInvTrans(rtnInvPGLID, InvTrackingModuleTypesEnum.AdjustmentsAndStockCount, source, comment, userName, false, false, false);
                    // Marks the transaction scope as complete so its work is committed when the
                    // scope is disposed. Every step above must have finished first.
                    scope.Complete();
                    #endregion

                }
                // Returned after the scope has been disposed. Callers only ever receive this value
                // or an exception.
                return "Done";
            }
            catch (Exception ex)
            {
                throw (ex);
            }

        }


    }
        #endregion
}
