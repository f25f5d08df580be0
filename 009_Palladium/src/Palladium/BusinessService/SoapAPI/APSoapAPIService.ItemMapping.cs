/*
 * Converts inventory items received through the SOAP API into the entities used for saving: the
 * item record, one per-location record for every known location, the allowed bins for each
 * requested location, and one zero-priced entry per price list period. Each incoming item is
 * validated and mapped inside its own try block. An item that fails any check is left out of the
 * result, and its error message is stored under its part number. An existing record found by part
 * number is reused and flagged as an update. Locations, account sets and price lists are read
 * again from their services for each item.
 */
#region [Using]

using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.SoapAPI.AP;
using NorreLio.Obberen.Common.Settings;

#endregion

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        /// <summary>
        /// Returns one tuple per item that passed every check: the update flag, the item entity,
        /// its per-location records, its bin records and its price list rows. The out dictionary
        /// maps each rejected part number to the message of the exception that stopped it. A null
        /// or empty input gives an empty list and an empty dictionary.
        /// </summary>
        private List<(bool, InvEntity, List<InvExtEntity>, List<InvExtBinEntity>, List<PriceListInfoEntity>)> MapInventoryItems(
            List<InventoryItem> inventoryItems, out Dictionary<string, string> invalidInventoryItemList)
        {
            // Collects the mapped tuples in input order; items that throw never reach this list.
            List<(bool, InvEntity, List<InvExtEntity>, List<InvExtBinEntity>, List<PriceListInfoEntity>)> inventortyItemInformationList =
                new List<(bool, InvEntity, List<InvExtEntity>, List<InvExtBinEntity>, List<PriceListInfoEntity>)>();

            // Keyed by part number, so a later failure with the same part number replaces the
            // earlier message.
            Dictionary<string, string> invalidList = new Dictionary<string, string>();

            // Per-item failures are caught further in, so only errors outside an item's own try
            // block reach this catch, and it rethrows them.
            try
            {
                if (inventoryItems != null && inventoryItems.Count > 0)
                {               
                    foreach (InventoryItem inventoryItem in inventoryItems)
                    {
                        // All per-item state is created fresh for each pass, so nothing from an
                        // earlier rejected item leaks into the next one.
                        bool isUpdate = false;
                        InvEntity inventoryItemInformation = new InvEntity();
                        List<InvExtEntity> invExtEntityInformationList = new List<InvExtEntity>();
                        List<InvExtBinEntity> invExtBinEntityInformationList = new List<InvExtBinEntity>();
                        List<PriceListInfoEntity> priceListInfoEntities = new List<PriceListInfoEntity>();

                        // Any exception in this block, including the plain Exception raised for an
                        // unknown type, moves the item to the invalid list instead of stopping the
                        // batch.
                        try
                        {
                            // Part number is checked before the lookup because it is the key for
                            // finding an existing record. For example, a 51-character part number
                            // is rejected here.
                            if (string.IsNullOrEmpty(inventoryItem.PartNumber))
                                throw new InvalidUserOperationException("Item Part Number is required.");
                            else if (!string.IsNullOrEmpty(inventoryItem.PartNumber) && inventoryItem.PartNumber.Length > 50)
                                throw new InvalidUserOperationException("The max length for part number is 50.");

                            // When the lookup returns an entity, that loaded record is edited in
                            // place, so fields this method does not set keep their stored values.
                            InvEntity item = this.GetInventoryItemEdit(inventoryItem.PartNumber);
                            if (item != null)
                            {
                                inventoryItemInformation = item;
                                isUpdate = true;
                            }

                            inventoryItemInformation.PartNumber = inventoryItem.PartNumber;

                            // PartNumber was assigned just above, so on update OldPartNumber ends
                            // up equal to the incoming part number.
                            if (isUpdate)
                                inventoryItemInformation.OldPartNumber = inventoryItemInformation.PartNumber;

                            if (string.IsNullOrEmpty(inventoryItem.Description))
                                throw new InvalidUserOperationException("Item Description is required.");
                            else if (!string.IsNullOrEmpty(inventoryItem.Description) && inventoryItem.Description.Length > 100)
                                throw new InvalidUserOperationException("The max length for description is 100.");

                            inventoryItemInformation.Description = inventoryItem.Description;

                            // Item Type
                            mEnums.PL_InvItemType invItemType;

                            // Comparison uses the trimmed value and is case-sensitive. A missing
                            // type defaults to Item, " Service " matches Service, and "service"
                            // falls through to the exception.
                            if (string.IsNullOrEmpty(inventoryItem.Type) || inventoryItem.Type.Trim() == "Item")
                                invItemType = mEnums.PL_InvItemType.Item;
                            else if (inventoryItem.Type.Trim() == "Service")
                                invItemType = mEnums.PL_InvItemType.Service;
                            else if (inventoryItem.Type.Trim() == "Buyout")
                                invItemType = mEnums.PL_InvItemType.Buyout;
                            else
                                throw new Exception("Item Type not found.");

                            // The enum is stored as a byte. The account set filter further down
                            // tests this byte against 4.
                            inventoryItemInformation.Type = (byte)invItemType;

                            #region Category

                            // The length check runs before the category lookup, so an over-long
                            // name is reported as too long rather than as not found.
                            if (!string.IsNullOrEmpty(inventoryItem.Category) && inventoryItem.Category.Length > 20)
                                throw new InvalidUserOperationException("The max length for category is 20.");

                            List<InvCatEntity> invCategoryList = new List<InvCatEntity>(this._invCategoryService.GetInvCategory());

                            if (invCategoryList != null)
                            {
                                // Only active categories remain from here on, both for matching a
                                // supplied name and for choosing a default.
                                invCategoryList = invCategoryList.Where(s => s.InActive == false).ToList();

                                if (!string.IsNullOrEmpty(inventoryItem.Category))
                                {
                                    // The match is exact and case-sensitive against the category
                                    // name.
                                    InvCatEntity invCat = invCategoryList.FirstOrDefault(x => x.Category == inventoryItem.Category);

                                    if (invCat == null)
                                        throw new InvalidUserOperationException("Category not exists!");

                                    if (invCat.InActive)
                                        throw new InvalidUserOperationException("Category is Inactive!");
                                    inventoryItemInformation.Category = inventoryItem.Category;                                 
                                }
                                else
                                {
                                    string defaultCategory = string.Empty;

                                    // The loop does not stop at the first match, so the last
                                    // active category flagged IsDefault wins. With A(default),
                                    // B(default), C the result is B.
                                    foreach (var category in invCategoryList)
                                    {
                                        if (category.IsDefault)
                                            defaultCategory = category.Category;
                                    }

                                    // When no active category is flagged default, the first active
                                    // one is used. If there are no active categories at all,
                                    // Category becomes null.
                                    if (!string.IsNullOrEmpty(defaultCategory))
                                        inventoryItemInformation.Category = invCategoryList.Where(x => x.Category == defaultCategory).Select(x => x.Category).FirstOrDefault();
                                    else
                                        inventoryItemInformation.Category = invCategoryList.Select(x => x.Category).FirstOrDefault();
                                }
                            }

                            #endregion

                            // Missing numeric values become 0 here. Missing BuyToStock becomes 1
                            // and missing dates become today, just below.
                            inventoryItemInformation.CostOnPO = inventoryItem.CostOnPO ?? 0;
                            inventoryItemInformation.UseLPPOnPO = inventoryItem.UseLPPOnPO;
                            inventoryItemInformation.ReorderQty = inventoryItem.ReorderQty ?? 0;

                            #region BuyUnit

                            if (!string.IsNullOrEmpty(inventoryItem.BuyUnit) && inventoryItem.BuyUnit.Length > 15)
                                throw new InvalidUserOperationException("The max length for buy unit is 15.");

                            // An empty buy unit falls back to "EA". The stock unit below follows
                            // the same rule and is later copied into every price list row.
                            inventoryItemInformation.BuyUnit = !string.IsNullOrEmpty(inventoryItem.BuyUnit) ? inventoryItem.BuyUnit : "EA";

                            #endregion

                            #region Buy Stock Unit

                            if (!string.IsNullOrEmpty(inventoryItem.BuyStockUnit) && inventoryItem.BuyStockUnit.Length > 15)
                                throw new InvalidUserOperationException("The max length for buy stock unit is 15.");

                            inventoryItemInformation.StockUnit = !string.IsNullOrEmpty(inventoryItem.BuyStockUnit) ? inventoryItem.BuyStockUnit : "EA";

                            #endregion

                            // On update these assignments overwrite stored values even when the
                            // request leaves them out, because the fallbacks replace null rather
                            // than keeping the old value.
                            inventoryItemInformation.BuyToStock = inventoryItem.BuyToStock ?? 1;
                            inventoryItemInformation.DateLastSale = inventoryItem.LastSaleDate ?? DateTime.Today;
                            inventoryItemInformation.LastPurchase = inventoryItem.LastPurchaseDate ?? DateTime.Today;
                            inventoryItemInformation.LastPPUnit = inventoryItem.LastPPUnit ?? 0;

                            #region Additional Info

                            if (!string.IsNullOrEmpty(inventoryItem.AdditionalInfo) && inventoryItem.AdditionalInfo.Length > 200)
                                throw new InvalidUserOperationException("The max length for additional info is 200.");

                            // AddInfo, Field1 to Field6 and BarCode are copied as given, null
                            // included, after only a length check.
                            inventoryItemInformation.AddInfo = inventoryItem.AdditionalInfo;

                            #endregion

                            #region Field1

                            if (!string.IsNullOrEmpty(inventoryItem.Field1) && inventoryItem.Field1.Length > 50)
                                throw new InvalidUserOperationException("The max length for field 1 is 50.");

                            inventoryItemInformation.Field1 = inventoryItem.Field1;

                            #endregion

                            #region Field2

                            if (!string.IsNullOrEmpty(inventoryItem.Field2) && inventoryItem.Field2.Length > 50)
                                throw new InvalidUserOperationException("The max length for field 2 is 50.");

                            inventoryItemInformation.Field2 = inventoryItem.Field2;

                            #endregion

                            #region Field3

                            if (!string.IsNullOrEmpty(inventoryItem.Field3) && inventoryItem.Field3.Length > 50)
                                throw new InvalidUserOperationException("The max length for field 3 is 50.");

                            inventoryItemInformation.Field3 = inventoryItem.Field3;

                            #endregion

                            #region Field4

                            if (!string.IsNullOrEmpty(inventoryItem.Field4) && inventoryItem.Field4.Length > 50)
                                throw new InvalidUserOperationException("The max length for field 4 is 50.");

                            inventoryItemInformation.Field4 = inventoryItem.Field4;

                            #endregion

                            #region Field5

                            if (!string.IsNullOrEmpty(inventoryItem.Field5) && inventoryItem.Field5.Length > 50)
                                throw new InvalidUserOperationException("The max length for field 5 is 50.");

                            inventoryItemInformation.Field5 = inventoryItem.Field5;

                            #endregion

                            #region Field6

                            if (!string.IsNullOrEmpty(inventoryItem.Field6) && inventoryItem.Field6.Length > 50)
                                throw new InvalidUserOperationException("The max length for field 6 is 50.");

                            inventoryItemInformation.Field6 = inventoryItem.Field6;

                            #endregion

                            #region Bar Code

                            if (!string.IsNullOrEmpty(inventoryItem.BarCode) && inventoryItem.BarCode.Length > 300)
                                throw new InvalidUserOperationException("The max length for barcode is 300.");

                            inventoryItemInformation.BarCode = inventoryItem.BarCode;

                            #endregion

                            inventoryItemInformation.StandardCost = inventoryItem.StandardCost ?? 0;

                            #region Sell Unit

                            if (!string.IsNullOrEmpty(inventoryItem.SellUnit) && inventoryItem.SellUnit.Length > 15)
                                throw new InvalidUserOperationException("The max length for sell unit is 15.");

                            // The chained assignment gives SellUnit and SellStockUnit the same
                            // value, "EA" when no sell unit is supplied.
                            inventoryItemInformation.SellUnit = inventoryItemInformation.SellStockUnit = !string.IsNullOrEmpty(inventoryItem.SellUnit) ? inventoryItem.SellUnit : "EA";

                            #endregion

                            inventoryItemInformation.SellFromStock = inventoryItem.SellFromStock ?? 1;

                            // An empty unit of measure takes the company's DimUnitOfMeasure
                            // setting.
                            if (string.IsNullOrEmpty(inventoryItem.UnitOfMeasure))
                                inventoryItemInformation.UnitOfMeasure = this.companyOptions.DimUnitOfMeasure;
                            else
                                inventoryItemInformation.UnitOfMeasure = inventoryItem.UnitOfMeasure;

                            // These fixed values are applied to every item, new or updated,
                            // whatever was stored before.
                            inventoryItemInformation.ExpAcct = "0";
                            inventoryItemInformation.AllowPriceChg = true;
                            inventoryItemInformation.DefaultSaleQty = 1M;
                            inventoryItemInformation.BOMQty = 1;
                            inventoryItemInformation.DecimalQuantity = 2;
                            inventoryItemInformation.DefaultUOM = true;
                            inventoryItemInformation.IsInclInvForecast = true;

                            #region [Process Multiple Locations and Bins]

                            // Both lists are loaded once per item and used for location name
                            // checks, default location creation and account set selection.
                            List<InvLocEntity> subLocList = this._invLocationsService.GetInvLocations()?.ToList();
                            List<AccountSetsEntity> accountSetList = this._objInvItemService.GetAccountSetsList()?.ToList();

                            int locCounter = 0;

                            // If multiple sub-locations in Invinventory does not have same name then the API to fail 
                            foreach (Location invLocation in inventoryItem.Locations ?? new List<Location>())
                            {
                                // Every requested location name must exactly match the name of a
                                // known location. This runs before the default is inserted, so the
                                // inserted default is never checked here.
                                if (!subLocList.Any(x => x.LocName == invLocation.LocationName))
                                    throw new InvalidUserOperationException($"Please enter valid Location({invLocation.LocationName}).");
                            }

                            // With no locations requested, the first known location is added to
                            // the incoming item as the default, with an empty account set that is
                            // filled in further down.
                            if (inventoryItem.Locations == null || inventoryItem.Locations.Count <= 0)
                            {
                                inventoryItem.Locations = new List<Location>();

                                InvLocEntity entity = subLocList.FirstOrDefault();

                                inventoryItem.Locations.Add(new Location { LocationName = entity.LocName, IsDefaultLocation = true, AccountSet = string.Empty});
                            }

                            // The loop runs over all known locations, not only the requested ones,
                            // so the item gets one InvExtEntity for every location. Unrequested
                            // locations get no bins, no account set and InActive true.
                            foreach (InvLocEntity invLocation in subLocList)
                            {
                                // A location name listed twice in the request is rejected when the
                                // loop reaches that location.
                                if (inventoryItem.Locations.Count(x => x.LocationName == invLocation.LocName) > 1)
                                    throw new InvalidUserOperationException($"Can't use the same location name '{invLocation.LocName}'");

                                Location location = inventoryItem.Locations.FirstOrDefault(x => x.LocationName == invLocation.LocName);

                                // Map SubLocation Default binCode
                                string locationName = invLocation.LocName;

                                // These stay zero, so every location record is written with
                                // reorder point, maximum and minimum all 0.
                                decimal hold = 0;
                                decimal maximum = 0;
                                decimal minimum = 0;

                                string defaultBinCode = string.Empty;
                                string defaultAccountSet = string.Empty;

                                bool hasAccountSet = false;
                                bool isDefalutLocation = false;

                                if (location != null)
                                {
                                    isDefalutLocation = location.IsDefaultLocation;

                                    // The counter spans the whole location loop. The error is
                                    // raised when the second location marked default is reached in
                                    // the order of the known-location list.
                                    if (isDefalutLocation)
                                        locCounter++;

                                    if (locCounter > 1)
                                        throw new InvalidUserOperationException(
                                            string.Format("You cannot set Default to Multiple Locations for PartNumber ({0}).",
                                                inventoryItemInformation.PartNumber));

                                    #region Mapping Account Set

                                    // The length check comes first, so a 21-character account set
                                    // fails here before the existence check.
                                    if (!string.IsNullOrEmpty(location.AccountSet) && location.AccountSet.Length > 20)
                                        throw new InvalidUserOperationException("The max length for account set is 20.");

                                    if (!string.IsNullOrEmpty(location.AccountSet))
                                    {
                                        // A supplied account set must exist and be active. If the
                                        // item's stored type equals 4, the set must have the
                                        // Service flag; otherwise it must not.
                                        if (!accountSetList.Any(x => x.AcctSet == location.AccountSet && x.Inactive == false && (inventoryItemInformation.Type == 4 ? x.Service : !x.Service)))
                                            throw new InvalidUserOperationException($"Please enter valid Account Set({location.AccountSet}).");

                                        defaultAccountSet = location.AccountSet;
                                        hasAccountSet = true;
                                    }
                                    else
                                    {
                                        AccountSetsEntity entity;

                                        // With no account set supplied, the first active set that
                                        // passes the same Service rule is chosen and written back
                                        // onto the request's location.
                                        entity = accountSetList.FirstOrDefault(x => x.Inactive == false && (inventoryItemInformation.Type == 4 ? x.Service : !x.Service));

                                        location.AccountSet = entity.AcctSet;
                                        defaultAccountSet = location.AccountSet;
                                        hasAccountSet = true;
                                    }

                                    #endregion

                                    // Map Sub Location
                                    int binCounter = 0;

                                    List<InvExtBinEntity> invExtBinInformationList = new List<InvExtBinEntity>();
                                    // Search template for the location's bins. PartNumber is
                                    // filled only for updates, so new items search by location
                                    // alone.
                                    InvExtBinEntity entity1 = new InvExtBinEntity();

                                    entity1.PartNumber = isUpdate ? inventoryItemInformation.PartNumber : null;
                                    entity1.LocName = location.LocationName;
                                    entity1.IsAllowed = false;
                                    entity1.UserName = null;

                                    // Inactive bins are dropped. Each active bin is copied with
                                    // IsAllowed and IsDefault cleared, so only bins named in the
                                    // request are switched on below.
                                    foreach (InvExtBinEntity invExtBinObj in new List<InvExtBinEntity>(this._objCommonService.BinExt_Search(entity1, null)))
                                    {
                                        if (!invExtBinObj.IsInactive)
                                        {
                                            invExtBinInformationList.Add(new InvExtBinEntity
                                            {
                                                PartNumber = inventoryItemInformation.PartNumber,
                                                LocName = locationName,
                                                IsAllowed = false,
                                                IsDefault = false,
                                                BinId = invExtBinObj.BinId,
                                                BinCode = invExtBinObj.BinCode,
                                                Description = invExtBinObj.Description
                                            });
                                        }
                                    }

                                    // With no bins requested, the first active bin of the location
                                    // becomes the single default bin.
                                    if (location.Bins == null || location.Bins.Count <= 0)
                                    {
                                        location.Bins = new List<Bin>();

                                        Bin bin = new Bin()
                                        {
                                            BinCode = invExtBinInformationList.FirstOrDefault().BinCode,
                                            IsDefaultBin = true
                                        };

                                        location.Bins.Add(bin);
                                    }

                                    foreach (var binItem in location.Bins)
                                    {
                                        // Bins are matched by exact bin code among the active bins
                                        // found for this location; any unmatched code rejects the
                                        // whole item.
                                        int index = invExtBinInformationList.FindIndex(x => x.BinCode == binItem.BinCode);

                                        if (index < 0)
                                            throw new InvalidUserOperationException($"Bin Location '{binItem.BinCode}' for Location '{locationName}' does not exists!");

                                        // Validation for Multiple Bin Codes
                                        invExtBinInformationList[index].IsAllowed = true;
                                        // IsDefault is copied from the request, so a requested bin
                                        // not marked default stays allowed but not default.
                                        invExtBinInformationList[index].IsDefault = binItem.IsDefaultBin;

                                        // Only the first default bin's code is kept as BinLoc for
                                        // the location record. A second default then trips the
                                        // counter check below.
                                        if (string.IsNullOrEmpty(defaultBinCode) && binItem.IsDefaultBin)
                                            defaultBinCode = binItem.BinCode;

                                        // If the same bin code is requested twice, FindIndex
                                        // returns the same entry both times. Two default flags on
                                        // it still count twice and raise the error.
                                        if (invExtBinInformationList[index].IsDefault)
                                            binCounter++;

                                        if (binCounter > 1)
                                            throw new InvalidUserOperationException(
                                                string.Format(
                                                    "You cannot set Default to Multiple Bins for PartNumber({0}) and Location({1}).",
                                                    inventoryItemInformation.PartNumber, locationName));
                                    }

                                    // All active bins of the location are added, allowed or not,
                                    // so each carries an explicit IsAllowed value.
                                    invExtBinEntityInformationList.AddRange(invExtBinInformationList);
                                }

                                InvExtEntity invExtEntityInformation = new InvExtEntity
                                {
                                    PartNumber = inventoryItemInformation.PartNumber,
                                    LocName = invLocation.LocName,
                                    ReorderPoint = Convert.ToInt32(hold),
                                    MaxLevel = maximum,
                                    MinimumLevel = minimum,
                                    BinLoc = defaultBinCode,
                                    AcctSet = string.IsNullOrEmpty(defaultAccountSet.Trim()) ? null : defaultAccountSet,
                                    IsDefault = isDefalutLocation,
                                    InActive = !hasAccountSet
                                };

                                invExtEntityInformationList.Add(invExtEntityInformation);
                            }

                            #endregion

                            #region [Map PriceList Information]

                            // Price list periods are sorted by list name and then start date, and
                            // each one yields a row for this item.
                            IEnumerable<PriceListsByDateEntity> priceListsByDateEntities = this._priceListCombinedImportExportService.GetPriceListByDate().OrderBy(x => x.PriceList).ThenBy(X => X.StartDate);

                            foreach (var priceListsByDateEntity in priceListsByDateEntities)
                            {
                                PriceListInfoEntity priceListInfoEntity = new PriceListInfoEntity();

                                priceListInfoEntity.PartNumber = inventoryItemInformation.PartNumber;
                                priceListInfoEntity.Pricelist = priceListsByDateEntity.PriceList;
                                priceListInfoEntity.StartDate = priceListsByDateEntity.StartDate;
                                priceListInfoEntity.EndDate = priceListsByDateEntity.FinishDate;
                                priceListInfoEntity.GuidData = priceListsByDateEntity.PriceBasedID;
                                // Formatting 0 as "0.00" and converting it back yields a decimal
                                // zero, so every new row starts with zero selling, old selling and
                                // cost values.
                                priceListInfoEntity.Selling = Convert.ToDecimal(string.Format("{0:0.00}", 0)); ;
                                priceListInfoEntity.OldSelling = Convert.ToDecimal(string.Format("{0:0.00}", 0));
                                priceListInfoEntity.EstLocalCost = Convert.ToDecimal(string.Format("{0:0.00}", 0));
                                priceListInfoEntity.EstImportCost = Convert.ToDecimal(string.Format("{0:0.00}", 0));
                                // The row unit is the stock unit resolved earlier, so an item with
                                // no BuyStockUnit gets "EA" here. IsStockUnit is set to match.
                                priceListInfoEntity.Unit = inventoryItemInformation.StockUnit;
                                priceListInfoEntity.IsStockUnit = true;

                                priceListInfoEntities.Add(priceListInfoEntity);
                            }

                            #endregion

                            // The tuple is added only after every check above has passed, so a
                            // partly mapped item is never returned.
                            inventortyItemInformationList.Add((
                                isUpdate, inventoryItemInformation,
                                invExtEntityInformationList, invExtBinEntityInformationList,
                                priceListInfoEntities
                            ));
                        }
                        catch (Exception ex)
                        {
                            // A null part number is stored under the empty-string key, so all
                            // items missing a part number share one entry holding the last
                            // message.
                            invalidList[inventoryItem.PartNumber ?? string.Empty] = ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex) { throw ex; }

            // The out parameter is assigned only after the loop finishes, so callers get the
            // complete set of rejections together with the result list.
            invalidInventoryItemList = invalidList;

            // Callers get the valid items here and the rejected ones through the out dictionary.
            // One bad item does not stop the others from being returned.
            return inventortyItemInformationList;
        }
    }
}
