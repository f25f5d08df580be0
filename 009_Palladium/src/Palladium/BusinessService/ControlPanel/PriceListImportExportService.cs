/*
 * Reads price lists and their dated ranges from the database and writes imported selling prices,
 * estimated costs and promotional settings back against inventory items. Reads mostly run stored
 * procedures through the shared _dBContext. Each such call sets ProcedureName, calls
 * CreateParameters, adds named parameters and then executes. Because the procedure name and
 * parameter list live on that shared context, the calls must not interleave. The two
 * ImportPriceList overloads differ in approach. The list overload sends every row to the
 * ImportPricelists procedure inside one transaction. The single-item overload resolves the part
 * number itself, edits the matching tblInvPrice entities in memory and saves them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System.Data.SqlClient;
using System.Data;

namespace Palladium.BusinessService.ControlPanel
{
    public class PriceListImportExportService : BaseService
    {
        public PriceListImportExportService() : base(false)
        {
        }

        /// <summary>
        /// This method returns the pricelist for importing the updated excel data
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetAvailablePriceList()
        {
            try
            {
                // Returns only price lists whose bitInactive flag is false, projected to their
                // names. The result is a query rather than a materialised list, so the database is
                // read when the caller enumerates it.
                return _dBContext.Repository<tblPriceData>().Table().Where(@record => @record.bitInactive == false)
                    .Select(data => data.strPricelist);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This method returns the pricelist by date
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PriceListsByDateEntity> GetPriceListsByDate()
        {
            try
            {
                // Unlike GetAvailablePriceList, inactive rows are kept here, with Inactive
                // carrying the flag. Rows come out in ascending start-date order.
                return _dBContext.Repository<tblPriceListsByDate>().Table().OrderBy(a=>a.dteStartDate).Select(selected => new PriceListsByDateEntity()
                {
                    FinishDate = selected.dteFinishDate,
                    Inactive = selected.bitInactive,
                    PriceBasedID = selected.uidPriceBasedID,
                    PriceList = selected.strPricelist,
                    StartDate = selected.dteStartDate,
                });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This method is used to get pricelist based on the Date
        /// </summary>
        /// <param name="priceBasedId"></param>
        /// <param name="priceList"></param>
        /// <param name="selectedStatus"></param>
        /// <returns></returns>
        public IEnumerable<PriceListEntity> GetPriceList(string priceBasedId, string priceList,int selectedStatus)
        {
            try
            {
                // Guid.Parse throws FormatException for a malformed id and ArgumentNullException
                // for null, before any parameter is set on the shared context.
                var priceBasedIdGuid = Guid.Parse(priceBasedId);

                _dBContext.ProcedureName = "GetPriceList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PriceList", priceList);
                _dBContext.AddParameters("UidPriceBasedID", priceBasedIdGuid);
                // SelectedStatus is passed to GetPriceList unchanged; how it filters rows is
                // decided inside the procedure.
                _dBContext.AddParameters("SelectedStatus", selectedStatus);

                return _dBContext.ExecWithStoreProcedure<PriceListEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This method update the price list based on the item number or barcode
        /// </summary>
        /// <param name="priceListEntity"></param>
        /// <param name="pricelistsByDate"></param>
        /// <param name="selectedPriceList"></param>
        /// <param name="match"></param>
        /// <param name="priceUnit"></param>
        /// <param name="ignoreMatchError"></param>
        /// <param name="isSelling"></param>
        /// <param name="isAllPricelists"></param>
        /// <param name="isEstimatedCost"></param>
        /// <returns></returns>
        public string ImportPriceList(List<PriceListEntity> priceListEntity, PriceListsByDateEntity pricelistsByDate, string selectedPriceList, string match
            , string priceUnit, bool ignoreMatchError, bool isSelling, bool isAllPricelists, bool isEstimatedCost)
        {
            var priceListUpdatedResult = 0;
            try
            {
                // True means rows are matched on part number. Any other match text falls back to
                // barcode matching.
                var isPartNumber = match == EnumHelper.GetDescriptionAttribute(PriceMatch.Number);

                // Every row's procedure call enlists in one ambient transaction with a 15 minute
                // timeout. If any row throws, the scope is disposed without Complete and the whole
                // import is discarded.
                using (var transactionScope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required, new TimeSpan(0, 15, 0)))
                {
                    foreach (var priceListItem in priceListEntity)
                    {                        
                        // Rows without the key selected by match are skipped silently. They count
                        // neither as updates nor as match errors.
                        if (isPartNumber && string.IsNullOrEmpty(priceListItem.PartNumber))
                        {
                            continue;
                        }

                        if (!isPartNumber && string.IsNullOrEmpty(priceListItem.BarCode))
                        {
                            continue;
                        }
                        var partnumber = isPartNumber ? priceListItem.PartNumber : priceListItem.BarCode;
                        // A one-based position used only in the error message, so the third entry
                        // in the list reports Row: 3.
                        var rowIndex = priceListEntity.IndexOf(priceListItem) + 1;
                        decimal tempSellFromStock = 0m;
                        // In barcode mode either barcode column may match. The item is read only
                        // to get decSellFromStock; if no item is found, the multiplier stays 0.
                        var tblInv = _dBContext.Repository<tblInv>().Table().FirstOrDefault(x => isPartNumber ? x.strPartNumber == partnumber : (x.strBarCode == partnumber || x.strBarCode2 == partnumber));
                        if (tblInv != null)
                        {
                            tempSellFromStock = tblInv.decSellFromStock;
                        }

                        var priceToBeUpdated = isSelling ? priceListItem.Selling : priceListItem.SellFromStock;
                        // Picks Selling or SellFromStock, then scales it by unit. With
                        // UnitOfSelling the value is just rounded to 4 places, e.g. 12.345678
                        // becomes 12.3457. Otherwise it is multiplied by the item's
                        // decSellFromStock, e.g. 2.5 × 12 = 30.0000. When no item was found, this
                        // path always yields 0.
                        priceToBeUpdated = priceUnit == EnumHelper.GetDescriptionAttribute(PriceUnit.UnitOfSelling) ? Math.Round(priceToBeUpdated, 4) : Math.Round(priceToBeUpdated * tempSellFromStock, 4);
                        // Negative results are clamped to zero before being sent.
                        if (priceToBeUpdated < 0)
                        {
                            priceToBeUpdated = 0;
                        }

                        _dBContext.ProcedureName = "ImportPricelists";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Sell", priceToBeUpdated);
                        _dBContext.AddParameters("EstLocalCost", priceListItem.EstLocalCost);
                        _dBContext.AddParameters("EstImportCost", priceListItem.EstImportCost);
                        // Sends the same key value that was matched on, either PartNumber or
                        // BarCode, with IsPartNumber telling the procedure which one it is.
                        _dBContext.AddParameters("Part", isPartNumber ? priceListItem.PartNumber : priceListItem.BarCode);
                        _dBContext.AddParameters("Pricelist", selectedPriceList);
                        _dBContext.AddParameters("StartDate", pricelistsByDate.StartDate);
                        _dBContext.AddParameters("FinishDate", pricelistsByDate.FinishDate);
                        _dBContext.AddParameters("PriceBasedID", pricelistsByDate.PriceBasedID);
                        _dBContext.AddParameters("IsPartNumber", isPartNumber);
                        _dBContext.AddParameters("IsAllPricelists", isAllPricelists);
                        // A null IsPromotionalPricing is sent as a database null, not as false.
                        _dBContext.AddParameters("IsPromotionalPricing", (object)priceListItem.IsPromotionalPricing ?? DBNull.Value);
                        // The start date is only sent when the row's promotion flag is true; a
                        // null or false flag sends DBNull. When the flag is true but no date was
                        // given, the price list's own StartDate is used instead. The end date on
                        // the next line follows the same rule with FinishDate.
                        _dBContext.AddParameters("PromotionalStartDate", (priceListItem.IsPromotionalPricing == null || !Convert.ToBoolean(priceListItem.IsPromotionalPricing)) ? DBNull.Value : ((priceListItem.PromotionalStartDate == null && Convert.ToBoolean(priceListItem.IsPromotionalPricing)) ? (object)(pricelistsByDate.StartDate) : priceListItem.PromotionalStartDate));
                        _dBContext.AddParameters("PromotionalEndDate", (priceListItem.IsPromotionalPricing == null || !Convert.ToBoolean(priceListItem.IsPromotionalPricing)) ? DBNull.Value : ((priceListItem.PromotionalEndDate == null && Convert.ToBoolean(priceListItem.IsPromotionalPricing)) ? (object)(pricelistsByDate.FinishDate) : priceListItem.PromotionalEndDate));
                        // The promotional price is sent only when promotion is on. It is DBNull if
                        // the row left it empty.
                        _dBContext.AddParameters("PromotionalPrice", (priceListItem.IsPromotionalPricing == null || !Convert.ToBoolean(priceListItem.IsPromotionalPricing)) ? DBNull.Value : ((object)priceListItem.PromotionalPrice ?? DBNull.Value));

                        // Takes the first integer the procedure returns as the affected-row count.
                        // FirstOrDefault gives 0 when no value comes back, and 0 is treated as no
                        // match.
                        var rowsAffected = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();  
                        _dBContext.Save();
                        
                        // With ignoreMatchError false, the first unmatched row aborts the loop,
                        // and the transaction is rolled back.
                        if (rowsAffected == 0 && !ignoreMatchError)
                        {
                            throw new InvalidUserOperationException($"Item Number or pricelist not matched on Row: {rowIndex}. Import Cancelled.");
                        }

                        if (rowsAffected > 0)
                        {
                            priceListUpdatedResult += rowsAffected;
                        }
                    }
                    // Reached only after every row succeeded. Without this call the scope would
                    // roll everything back on dispose.
                    transactionScope.Complete();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            // The total is the sum of counts the procedure reported, so one row can add more than
            // 1 when it hits several price records.
            return $"Updated:{priceListUpdatedResult}";
        }

        /// <summary>
        /// This method update the price list based on the item number or barcode
        /// </summary>
        /// <param name="priceListItem"></param>
        /// <param name="pricelistsByDate"></param>
        /// <param name="selectedPriceList"></param>
        /// <param name="match"></param>
        /// <param name="priceUnit"></param>
        /// <param name="ignoreMatchError"></param>
        /// <param name="isSelling"></param>
        /// <param name="isAllPricelists"></param>
        /// <param name="isEstimatedCost"></param>
        /// <param name="importResult"></param>
        /// <returns></returns>
        public string ImportPriceList(PriceListEntity priceListItem, PriceListsByDateEntity pricelistsByDate, string selectedPriceList, string match
            , string priceUnit, bool ignoreMatchError, bool isSelling, bool isAllPricelists, bool isEstimatedCost, int importResult)
        {
            // Works on one row and runs no transaction of its own. importResult is only used as
            // the row number shown in the error message.
            var isPartNumber = match == EnumHelper.GetDescriptionAttribute(PriceMatch.Number);
            var partToUpdate = isPartNumber ? priceListItem.PartNumber : priceListItem.BarCode;
            var actualPartNumber = partToUpdate;
            if (!isPartNumber)
            {
                // In barcode mode the barcode is first turned into the item's strPartNumber,
                // because tblInvPrice is filtered on part number below.
                var itemByBarcode = _dBContext.Repository<tblInv>().Table()
                    .FirstOrDefault(x => x.strBarCode == partToUpdate || x.strBarCode2 == partToUpdate);
                if (itemByBarcode != null)
                {
                    actualPartNumber = itemByBarcode.strPartNumber;
                }
                else
                {
                    if (!ignoreMatchError)
                    {
                        throw new InvalidOperationException($"Item with barcode '{partToUpdate}' not found. Import Cancelled.");
                    }
                    // An unknown barcode with ignoreMatchError set returns zero updates and
                    // changes nothing.
                    return "Updated:0";
                }
            }

            List<Guid> priceBasedIds;
            if (isAllPricelists)
            {
                // Collects every dated price list whose range fully covers the selected range. For
                // example, a range from day 10 to day 20 picks lists running from day 1 to day 30.
                // It skips a list running from day 15 to day 30, because that list starts after
                // day 10.
                priceBasedIds = _dBContext.Repository<tblPriceListsByDate>()
                    .Table()
                    .Where(p => p.dteStartDate <= pricelistsByDate.StartDate && p.dteFinishDate >= pricelistsByDate.FinishDate)
                    .Select(p => p.uidPriceBasedID)
                    .ToList();
            }
            else
            {
                // Without isAllPricelists only the selected range's id is used.
                priceBasedIds = new List<Guid> { pricelistsByDate.PriceBasedID };
            }

            decimal priceToBeUpdated = isSelling ? priceListItem.Selling : priceListItem.SellFromStock;
            var conversion = 1m;
            // Here the unit comes from the row itself rather than from a shared priceUnit
            // argument. Any unit other than UnitOfSelling is converted through GetCustomerName.
            // For example, 4.5 with a conversion of 6 becomes 27.0000.
            if (priceListItem.unit != EnumHelper.GetDescriptionAttribute(PriceUnit.UnitOfSelling))
            {
                conversion = GetCustomerName(priceListItem.unit, actualPartNumber);
                priceToBeUpdated = Math.Round(priceToBeUpdated * conversion, 4);
            }
            else
            {
                priceToBeUpdated = Math.Round(priceToBeUpdated, 4);
            }

            if (priceToBeUpdated < 0)
            {
                priceToBeUpdated = 0;
            }

            // Loads every price row for the part across the chosen ids so each one can be edited
            // and tracked for the save below.
            var invPrices = _dBContext.Repository<tblInvPrice>()
                .Table()
                .Where(p => p.strPartNumber == actualPartNumber && priceBasedIds.Contains(p.uidPriceBasedID))
                .ToList();

            // Narrowing to one named price list happens only when a name is given and
            // isAllPricelists is off. Otherwise all lists under those ids are updated.
            if (!string.IsNullOrEmpty(selectedPriceList) && !isAllPricelists)
            {
                invPrices = invPrices.Where(p => p.strPricelist == selectedPriceList).ToList();
            }

            foreach (var invPrice in invPrices)
            {
                invPrice.decSelling = priceToBeUpdated;
                // Estimated costs are overwritten only when isEstimatedCost is set. Selling is
                // always overwritten.
                if (isEstimatedCost)
                {
                    invPrice.decEstLocalCost = priceListItem.EstLocalCost;
                    invPrice.decEstImportCost = priceListItem.EstImportCost;
                }

                // A true flag sets the promotion, defaulting empty dates to the price list's
                // range. A null or false flag clears every promotional field.
                if (priceListItem.IsPromotionalPricing == true)
                {
                    invPrice.bitPromotionalPricing = true;
                    invPrice.decPromotionalPrice = priceListItem.PromotionalPrice;
                    invPrice.dtePromotionalStartDate = priceListItem.PromotionalStartDate == null ? pricelistsByDate.StartDate : priceListItem.PromotionalStartDate;
                    invPrice.dtePromotionalEndDate = priceListItem.PromotionalEndDate == null ? pricelistsByDate.FinishDate : priceListItem.PromotionalEndDate;
                }
                else
                {
                    invPrice.bitPromotionalPricing = false;
                    invPrice.decPromotionalPrice = null;
                    invPrice.dtePromotionalStartDate = null;
                    invPrice.dtePromotionalEndDate = null;
                }
            }

            // One Save writes all edited rows together after the loop.
            _dBContext.Save();

            // The count returned is the number of matched price rows, not a count reported by the
            // database.
            var rowsAffected = invPrices.Count;
            if (rowsAffected == 0 && !ignoreMatchError)
            {
                throw new InvalidOperationException($"Item Number or pricelist not matched on Row: {importResult}. Import Cancelled.");
            }
            return $"Updated:{rowsAffected}";
        }

        /// <summary>
        /// This method returns the existing price list details using the part number
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public IEnumerable<PricelistDetailsEntity> GetPriceListDataForUpdatePriceList(string partNumber)
        {
            try
            {
                // Returns stored price details for a single part number, ready for later
                // price-list updates.
                _dBContext.ProcedureName = "GetPriceListDataForUpdatePriceList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);

                return _dBContext.ExecWithStoreProcedure<PricelistDetailsEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// This method returns the pricelist data
        /// </summary>
        /// <param name="temppriceListDetails"></param>
        /// <param name="IsLinkToOtherPriceListByCategory"></param>
        /// <returns></returns>
        public IEnumerable<PricelistDetailsEntity> GetPricelistsLinkDetails(PricelistDetailsEntity temppriceListDetails, bool IsLinkToOtherPriceListByCategory)
        {
            try
            {
                _dBContext.ProcedureName = "GetPricelistsLinkDetails";
                _dBContext.CreateParameters();
                // The link lookup uses the details' LinkedPricelist and UidPriceGuid, plus the
                // fixed-percentage settings, to find the linked price list rows. The category flag
                // goes to the procedure as given.
                _dBContext.AddParameters("PriceList", temppriceListDetails.LinkedPricelist);
                _dBContext.AddParameters("PriceGUID", temppriceListDetails.UidPriceGuid);
                _dBContext.AddParameters("PartNumber", temppriceListDetails.PartNumber);
                _dBContext.AddParameters("AllItemsFixedPer", temppriceListDetails.AllItemsFixedPer);
                _dBContext.AddParameters("SpecificItemsFixedPer", temppriceListDetails.SpecificItemsFixedPer);
                _dBContext.AddParameters("PriceLevelTypeFixed", temppriceListDetails.PriceLevelTypeFixed);
                _dBContext.AddParameters("IsLinkToOtherPriceListByCategory", IsLinkToOtherPriceListByCategory);

                return _dBContext.ExecWithStoreProcedure<PricelistDetailsEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// This method returns the conversion values from selected label in the pricelist section
        /// </summary>
        /// <param name="fromUnit"></param>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public decimal GetCustomerName(string fromUnit, string partNumber)
        {
            try
            {
                // The GetInvSellFromStock procedure yields the multiplier from fromUnit to the
                // item's unit of selling. ImportPriceList multiplies the imported price by it.
                _dBContext.ProcedureName = "GetInvSellFromStock";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("FromUnit", fromUnit);
                _dBContext.AddParameters("PartNumber", partNumber);

                // First() throws InvalidOperationException if the procedure returns no row, so an
                // unknown part or unit stops the import.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).First();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// This method updates the pricelist 
        /// </summary>
        /// <param name="pricelist"></param>
        /// <param name="priceGUID"></param>
        /// <param name="partNumber"></param>
        /// <param name="priceTo"></param>
        public void UpdateInvPriceBasedOnPricelistTracking(string pricelist, Guid priceGUID, string partNumber, decimal priceTo)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvPriceBasedOnPricelistTracking";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PriceList", pricelist);
                _dBContext.AddParameters("PriceGUID", priceGUID);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PriceTo", priceTo);

                // Runs the tracking update without reading a result, then saves the context.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        ///  This method checks whether the price list is a child price list of the given type
        /// </summary>
        /// <param name="pricelist"></param>
        /// <param name="type"></param>
        public bool IsChildPricelist(string pricelist,int type)
        {
            try
            {
                _dBContext.ProcedureName = "CheckIsChildPricelist";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Pricelist", pricelist);
                _dBContext.AddParameters("Type", type);
                // FirstOrDefault makes an empty result read as false, so a price list the
                // procedure does not report is treated as not a child.
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
