/*
 * Answers the inventory picker's lookups and the webstore feeds by building LINQ queries over
 * tblInv and the tables linked to it. Most item lookups follow one path. They start from a base
 * set (ActiveItems or ExpenseItems), may narrow it with ForUser and Search, and then pass it to
 * Items. Items sorts and pages the set, loads that one page, and adds price, stock and default
 * image through three batched lookups. Page and Sort hold the shared paging and ordering rules,
 * and PriceOn decides between the promotional and the normal selling price for a date. Data is
 * read through the inherited _dBContext, except the employee name list, which comes from
 * InvAdjustmentsService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService
{
    /// <summary>
    /// The inventory picker (sales, purchases, POS, expense claims) and the webstore's item, price
    /// and stock feeds, read from tblInv and the tables beside it. Item searches share one rule:
    /// active items (not pending approval) of the chosen category, sub-category and group, whose
    /// part number, description or bar code begins with (search type 0) or contains (any other
    /// type) the search text; a user sees the categories tblInvCatSec opens to them (a category with
    /// no rows there is open to all); pages count from 1, and a page size of 0 gives every item.
    /// </summary>
    public class InventoryPickerService : BaseService
    {
        public InventoryPickerService() : base(false)
        {
        }

        #region Lists

        /// <summary>
        /// Returns only the active categories that hold at least one active, non-pending item.
        /// Webstore callers see only categories with webstore items, and when a location is named,
        /// only categories with an active stock row at that location.
        /// </summary>
        public List<InventoryEntity> GetInventoryCategoryList(string locationName, bool isWebstore)
        {
            var items = ActiveItems().Where(i => !isWebstore || i.bitWebstoreItem);
            if (!string.IsNullOrWhiteSpace(locationName))
            {
                // This is a query of part numbers and is not run here. It acts as a membership
                // filter on the items, so an item with no active tblInvExt row at the location
                // drops out.
                var stocked = _dBContext.Repository<tblInvExt>().Table().Where(e => e.strLocName == locationName && !e.bitInactive).Select(e => e.strPartNumber);
                items = items.Where(i => stocked.Contains(i.strPartNumber));
            }
            // The distinct category codes of the remaining items. A category that is inactive in
            // tblInvCat is still left out, even when it has items.
            var used = items.Select(i => i.strCategory).Distinct();
            return _dBContext.Repository<tblInvCat>().Table().Where(c => !c.bitInactive && used.Contains(c.strCategory)).OrderBy(c => c.strCategory)
                .Select(c => new InventoryEntity { Category = c.strCategory, CategoryDesc = c.strDesc }).ToList();
        }

        /// <summary>
        /// Sub-categories are the tblInvSubCat rows whose parent is the category. The given
        /// category is copied onto each row, so a caller can chain it into the group lookup.
        /// </summary>
        public List<InventoryEntity> GetInventorySubCategoryList(string category)
        {
            return _dBContext.Repository<tblInvSubCat>().Table().Where(s => s.strParentCategory == category).OrderBy(s => s.strCategory)
                .Select(s => new InventoryEntity { Category = category, SubCategory = s.strCategory, SubCategoryDesc = s.strdesc }).ToList();
        }

        /// <summary>Groups are the sub-categories whose parent is the chosen sub-category.</summary>
        public List<InventoryEntity> GetInventorySubCategoryGroupList(string category, string subCategory)
        {
            // Filters on the sub-category alone, so the category argument is only copied onto the
            // results and does not narrow them.
            return _dBContext.Repository<tblInvSubCat>().Table().Where(s => s.strParentCategory == subCategory).OrderBy(s => s.strCategory)
                .Select(s => new InventoryEntity { Category = category, SubCategory = subCategory, SubCategoryGroup = s.strCategory, SubCategoryGroupDesc = s.strdesc }).ToList();
        }

        /// <summary>The active locations holding the item, with their quantities.</summary>
        public List<InvExtEntity> GetInventoryLocationList(string partNumber)
        {
            // Ordered by location name. Rows flagged inactive are left out even when they still
            // hold quantities.
            return _dBContext.Repository<tblInvExt>().Table().Where(e => e.strPartNumber == partNumber && !e.bitInactive).OrderBy(e => e.strLocName)
                .Select(e => new InvExtEntity { PartNumber = e.strPartNumber, LocName = e.strLocName, Avail = e.decAvail, Alloc = e.decAlloc, OnHand = e.decOnHand, OnOrder = e.decOnOrder, BinLoc = e.strBinLoc, IsDefault = e.bitDefault }).ToList();
        }

        /// <summary>The names of the inventory option fields that are switched on.</summary>
        public List<string> GetInvOptionFieldsForInvPicker()
        {
            // Only the first tblOptField row is read. With no row at all the picker gets an empty
            // list rather than null.
            var o = _dBContext.Repository<tblOptField>().Table().FirstOrDefault();
            if (o == null)
            {
                return new List<string>();
            }
            // The six flag and name pairs are listed in field order, so the names that are
            // switched on come back in order 1 to 6.
            var fields = new[] { new { On = o.bitInv1, Name = o.strInv1 }, new { On = o.bitInv2, Name = o.strInv2 }, new { On = o.bitInv3, Name = o.strInv3 },
                                 new { On = o.bitInv4, Name = o.strInv4 }, new { On = o.bitInv5, Name = o.strInv5 }, new { On = o.bitInv6, Name = o.strInv6 } };
            return fields.Where(f => f.On).Select(f => f.Name).ToList();
        }

        /// <summary>
        /// Gives the same list as the inventory adjustments screen by calling that service
        /// directly.
        /// </summary>
        public List<string> GetInvEmployeeList()
        {
            return new InvAdjustmentsService().GetInvEmployeeList();
        }

        public List<EmployeeEntity> GetInventoryEmployee()
        {
            // The procedure name must be set and the parameter list reset before the command text
            // is built from them. No parameters are added, so the procedure runs with none.
            _dBContext.ProcedureName = "GetInvEmployeeList";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<EmployeeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>The vendors that supply items (tblInvVend).</summary>
        public List<string> GetInvVendorList()
        {
            // Distinct comes before ordering, so a vendor that supplies many items appears once,
            // sorted by name.
            return _dBContext.Repository<tblInvVend>().Table().Select(v => v.strVendName).Distinct().OrderBy(v => v).ToList();
        }

        /// <summary>The customers that have their own item codes (tblInvCustomer).</summary>
        public List<string> GetInvCustomerList()
        {
            return _dBContext.Repository<tblInvCustomer>().Table().Select(c => c.strCustName).Distinct().OrderBy(c => c).ToList();
        }

        /// <summary>
        /// Gives one row per vendor item code. The vendor name is carried in CustVendID and the
        /// vendor's price in Selling.
        /// </summary>
        public List<InventoryEntity> GetInventoryVendor()
        {
            return _dBContext.Repository<tblInvVend>().Table().OrderBy(v => v.strPartNumber)
                .Select(v => new InventoryEntity { PartNumber = v.strPartNumber, CustVendID = v.strVendName, ItemCode = v.strItemCode, ItemDescription = v.strItemDesc, Unit = v.strUnit, Selling = v.decPrice }).ToList();
        }

        /// <summary>
        /// Same shape as the vendor list, with the customer name in CustVendID and no price.
        /// </summary>
        public List<InventoryEntity> GetInventoryCustomer()
        {
            return _dBContext.Repository<tblInvCustomer>().Table().OrderBy(c => c.strPartNumber)
                .Select(c => new InventoryEntity { PartNumber = c.strPartNumber, CustVendID = c.strCustName, ItemCode = c.strItemCode, ItemDescription = c.strItemDesc }).ToList();
        }

        /// <summary>
        /// Names of the active price lists. No Distinct is applied, so a name appears once per
        /// active tblPriceData row.
        /// </summary>
        public List<string> GetAllPriceLists()
        {
            return _dBContext.Repository<tblPriceData>().Table().Where(p => !p.bitInactive).OrderBy(p => p.strPricelist).Select(p => p.strPricelist).ToList();
        }

        /// <summary>The webstore items' prices, changed since the date given; a page size of -1 gives all.</summary>
        public List<InventoryEntity> GetPriceListsWebStore(int pageSize, int pageIndex, DateTime? minimumUpdateDate)
        {
            // Part numbers of webstore items, whether active or not. These are used as a filter
            // inside the price query.
            var webstore = _dBContext.Repository<tblInv>().Table().Where(i => i.bitWebstoreItem).Select(i => i.strPartNumber);
            // With no date, every price row of a webstore item is included. Ordering by part
            // number and then price list keeps page contents stable from call to call.
            var prices = _dBContext.Repository<tblInvPrice>().Table().Where(p => webstore.Contains(p.strPartNumber) && (minimumUpdateDate == null || p.dteRowUpdated >= minimumUpdateDate))
                .OrderBy(p => p.strPartNumber).ThenBy(p => p.strPricelist);
            // Page runs in the database, and the mapping runs in memory after ToList. A null
            // stock-unit flag becomes false.
            return Page(prices, pageSize, pageIndex).ToList().Select(p => new InventoryEntity
            {
                PartNumber = p.strPartNumber,
                Pricelist = p.strPricelist,
                Selling = p.decSelling,
                CashPrice = p.decCashPrice,
                uidPriceBasedID = p.uidPriceBasedID,
                Unit = p.strUnit,
                IsStockUnit = p.bitStockUnit ?? false,
                LastUpdated = p.dteRowUpdated
            }).ToList();
        }

        /// <summary>
        /// Reads one column of the first matching item. When no item has this part number,
        /// FirstOrDefault yields 0.
        /// </summary>
        public decimal GetDefaultSaleQuantity(string partNumber)
        {
            return _dBContext.Repository<tblInv>().Table().Where(i => i.strPartNumber == partNumber).Select(i => i.decDefSaleQty).FirstOrDefault();
        }

        /// <summary>
        /// Counts every image row of the item, whether or not it is the default.
        /// </summary>
        public int GetInvImageCount(string partNumber)
        {
            return _dBContext.Repository<tblInvImg>().Table().Count(i => i.strPartNumber == partNumber);
        }

        public List<InventoryEntity> GetAllImageDataByPartNumber(string partNumber)
        {
            // A non-zero default-image flag sorts first, so the default image leads and the rest
            // follow in image id order.
            return _dBContext.Repository<tblInvImg>().Table().Where(i => i.strPartNumber == partNumber).OrderByDescending(i => i.bitDefaultImage).ThenBy(i => i.Image_ID)
                .Select(i => new InventoryEntity { PartNumber = i.strPartNumber, ImageId = i.Image_ID, ImgData = i.imgData }).ToList();
        }

        /// <summary>When an item was last changed; null when there are none.</summary>
        public DateTime? GetInventoryLastUpdate()
        {
            // The cast to nullable lets Max over an empty table return null instead of failing.
            return _dBContext.Repository<tblInv>().Table().Select(i => (DateTime?)i.dteLastUpdated).Max();
        }

        /// <summary>
        /// Counts every tblInv row changed on or after the date, or every row when no date is
        /// given. Inactive and pending items are counted as well.
        /// </summary>
        public int GetInventoryCount(DateTime? minimumUpdatedDate)
        {
            return _dBContext.Repository<tblInv>().Table().Count(i => minimumUpdatedDate == null || i.dteLastUpdated >= minimumUpdatedDate);
        }

        /// <summary>Stock rows by location; an inactive flag of 1 takes the active rows only.</summary>
        public List<InvExtEntity> GetAllInvExt(int inActiveFlag, DateTime? minimumUpdatedDate, int pageSize, int pageIndex)
        {
            // Ordering by part number and then location gives the stable order that Skip and Take
            // need, so consecutive pages neither overlap nor skip rows.
            var rows = StockRows(inActiveFlag, minimumUpdatedDate).OrderBy(e => e.strPartNumber).ThenBy(e => e.strLocName);
            return Page(rows, pageSize, pageIndex)
                .Select(e => new InvExtEntity { PartNumber = e.strPartNumber, LocName = e.strLocName, Avail = e.decAvail, Alloc = e.decAlloc, OnHand = e.decOnHand, Value = e.decValue, OnOrder = e.decOnOrder, BinLoc = e.strBinLoc, InActive = e.bitInactive, IsDefault = e.bitDefault }).ToList();
        }

        /// <summary>
        /// Uses the same StockRows filter as GetAllInvExt, so the count matches the rows that
        /// paging can reach.
        /// </summary>
        public int GetAllInvExtCount(int inActiveFlag, DateTime? minimumUpdatedDate)
        {
            return StockRows(inActiveFlag, minimumUpdatedDate).Count();
        }

        /// <summary>
        /// Shared filter for the stock list and its count.
        /// </summary>
        private IQueryable<tblInvExt> StockRows(int inActiveFlag, DateTime? minimumUpdatedDate)
        {
            // Any flag value other than 1 keeps inactive rows as well. A null date disables the
            // change-date filter.
            return _dBContext.Repository<tblInvExt>().Table().Where(e => (inActiveFlag != 1 || !e.bitInactive) && (minimumUpdatedDate == null || e.dteRowUpdated >= minimumUpdatedDate));
        }

        #endregion

        #region Item searches

        /// <summary>
        /// Searches all active items. No price list, location or date is passed, so Items returns
        /// rows with a zero price, zero quantity and no stock location.
        /// </summary>
        public List<InventoryEntity> GetInvByCriteria(string category, string subCategory, string subCategoryGroup, string searchText, int searchType, int pageSize, int pageIndex, string sortBy, bool getPartNumberOnly)
        {
            return Items(Search(ActiveItems(), category, subCategory, subCategoryGroup, searchText, searchType), null, null, null, pageSize, pageIndex, sortBy, getPartNumberOnly);
        }

        /// <summary>
        /// Same search as GetInvByCriteria, limited to active items of the expense type.
        /// </summary>
        public List<InventoryEntity> GetInvByCriteriaExpenseClaim(string category, string subCategory, string subCategoryGroup, string searchText, int searchType, int pageSize, int pageIndex, string sortBy, bool getPartNumberOnly)
        {
            return Items(Search(ExpenseItems(), category, subCategory, subCategoryGroup, searchText, searchType), null, null, null, pageSize, pageIndex, sortBy, getPartNumberOnly);
        }

        /// <summary>
        /// No search text or group is passed, so only category, sub-category and the user's
        /// category access narrow the items. The search type has no effect without text.
        /// </summary>
        public List<InventoryEntity> GetInvByUserCriteria(string loginName, string category, string subCategory, int searchType, int pageSize, int pageIndex, string sortBy, bool getPartNumberOnly)
        {
            return Items(Search(ForUser(ActiveItems(), loginName), category, subCategory, null, null, searchType), null, null, null, pageSize, pageIndex, sortBy, getPartNumberOnly);
        }

        /// <summary>
        /// The expense-item form of GetInvByUserCriteria.
        /// </summary>
        public List<InventoryEntity> GetInvByUserCriteriaExpenseClaim(string loginName, string category, string subCategory, int searchType, int pageSize, int pageIndex, string sortBy, bool getPartNumberOnly)
        {
            return Items(Search(ForUser(ExpenseItems(), loginName), category, subCategory, null, null, searchType), null, null, null, pageSize, pageIndex, sortBy, getPartNumberOnly);
        }

        /// <summary>
        /// The user's items with their price on the price list at the date and their stock at the
        /// location. The second category and the sub-category narrow the search when given.
        /// </summary>
        public List<InventoryEntity> GetInvByUserByPriceListCriteria(string loginName, string priceListName, string locationName, string category, DateTime currentDate, int searchType, int pageSize, int pageIndex, string sortBy, bool getPartNumberOnly,
            string type, string category1, string subCategory, bool isWebstore, bool isPOS, InventoryPickerTransactionType transactionType, string searchText)
        {
            // A blank category falls back to category1, so either argument can carry the category
            // filter. The sub-category and search text are applied as given.
            var items = Search(ForUser(ActiveItems(), loginName), string.IsNullOrWhiteSpace(category) ? category1 : category, subCategory, null, searchText, searchType);
            // Webstore callers get only webstore items. Price, stock and promotional pricing are
            // resolved in Items for the given price list, location and date.
            return Items(items.Where(i => !isWebstore || i.bitWebstoreItem), priceListName, locationName, currentDate, pageSize, pageIndex, sortBy, getPartNumberOnly);
        }

        /// <summary>
        /// Only the category and the user's access narrow the expense items. They are priced and
        /// stocked like the non-expense form.
        /// </summary>
        public List<InventoryEntity> GetInvByUserByPriceListCriteriaExpenseClaim(string loginName, string priceListName, string locationName, string category, DateTime currentDate, int searchType, int pageSize, int pageIndex, string sortBy, bool getPartNumberOnly)
        {
            return Items(Search(ForUser(ExpenseItems(), loginName), category, null, null, null, searchType), priceListName, locationName, currentDate, pageSize, pageIndex, sortBy, getPartNumberOnly);
        }

        /// <summary>
        /// The filter type acts as the search type, so 0 means begins-with and any other value
        /// means contains. A null sort orders the items by part number.
        /// </summary>
        public List<InventoryEntity> GetInvByUserByPriceListCriteriaForPOS(string type, string userName, string priceList, string locationName, DateTime currentDate, int filterType, int pageSize, int pageIndex, string searchText,
            string category, string subCategory, string subCategoryGroup, bool getPartNumberOnly, bool isWebstore)
        {
            var items = Search(ForUser(ActiveItems(), userName), category, subCategory, subCategoryGroup, searchText, filterType).Where(i => !isWebstore || i.bitWebstoreItem);
            return Items(items, priceList, locationName, currentDate, pageSize, pageIndex, null, getPartNumberOnly);
        }

        /// <summary>
        /// Counts every item that matches the same search as the POS lookup, over the whole result
        /// and not just one page.
        /// </summary>
        public int GetInvByUserByPriceListCriteriaForPOSCount(string type, string userName, string priceList, string locationName, DateTime currentDate, int filterType, int pageSize, int pageIndex, string searchText,
            string category, string subCategory, string subCategoryGroup, bool getPartNumberOnly)
        {
            return Search(ForUser(ActiveItems(), userName), category, subCategory, subCategoryGroup, searchText, filterType).Count();
        }

        /// <summary>Items of the given type (0: any) found by the type code as search text, priced in the home currency.</summary>
        public List<InventoryEntity> GetInventoryJournalItemsData(string typeCode, int itemType, int searchType, string sortBy, string currencyID)
        {
            // The type code is used as search text against part number, description and bar code.
            // An item type of 0 keeps every type. A page size of 0 returns all matches unpriced.
            var items = Search(ActiveItems(), null, null, null, typeCode, searchType).Where(i => itemType == 0 || i.intType == itemType);
            return Items(items, null, null, null, 0, 0, sortBy, false);
        }

        #endregion

        #region Webstore

        /// <summary>
        /// Returns webstore items open to the user, optionally limited to those changed since the
        /// date. Prices and stock come from Items.
        /// </summary>
        public List<InventoryEntity> GetInventoryItemsWebStore(string loginName, string priceListName, string locationName, string category, DateTime currentDate, int searchType, bool showProductsWithDefaultZeroPrice,
            int pageSize, int pageIndex, string sortBy, DateTime? minimumUpdateDate)
        {
            var items = Search(ForUser(ActiveItems(), loginName), category, null, null, null, searchType)
                .Where(i => i.bitWebstoreItem && (minimumUpdateDate == null || i.dteLastUpdated >= minimumUpdateDate));
            // This step runs only when zero-priced items are to be hidden and a price list is
            // named.
            if (!showProductsWithDefaultZeroPrice && !string.IsNullOrWhiteSpace(priceListName))
            {
                // Items with no row on the price list are dropped along with zero-priced ones. For
                // example, an item priced 0 on the list and an item absent from it are both left
                // out.
                var priced = _dBContext.Repository<tblInvPrice>().Table().Where(p => p.strPricelist == priceListName && p.decSelling != 0).Select(p => p.strPartNumber);
                items = items.Where(i => priced.Contains(i.strPartNumber));
            }
            return Items(items, priceListName, locationName, currentDate, pageSize, pageIndex, sortBy, false);
        }

        /// <summary>Webstore items that have been made inactive (since the date given).</summary>
        public List<InventoryEntity> GetDeactivatedWebStoreItems(string category, DateTime? minimumUpdateDate, int pageSize, int pageIndex, string sortBy)
        {
            // Starts from tblInv directly rather than ActiveItems, because it wants inactive
            // webstore items.
            var items = _dBContext.Repository<tblInv>().Table().Where(i => i.bitWebstoreItem && i.bitInactive && (minimumUpdateDate == null || i.dteLastUpdated >= minimumUpdateDate));
            // Only the category filter applies here. With no search text, the search type passed
            // does not matter.
            return Items(Search(items, category, null, null, null, 0), null, null, null, pageSize, pageIndex, sortBy, false);
        }

        /// <summary>
        /// Gives webstore items that have an active stock row at the location, priced for today on
        /// the given price list.
        /// </summary>
        public List<InventoryEntity> GetWebstoreItemsByLocation(int pageSize, int pageIndex, string locationId, string priceList)
        {
            // The location id is compared with the location name column.
            var stocked = _dBContext.Repository<tblInvExt>().Table().Where(e => e.strLocName == locationId && !e.bitInactive).Select(e => e.strPartNumber);
            // Today's date decides whether a promotional price applies.
            return Items(ActiveItems().Where(i => i.bitWebstoreItem && stocked.Contains(i.strPartNumber)), priceList, locationId, DateTime.Today, pageSize, pageIndex, null, false);
        }

        /// <summary>Active items changed since the date, with their default image id.</summary>
        public List<InventoryEntity> GetAllInvItems(DateTime? minimumDate, int batchSize, int pageIndex)
        {
            // The batch size serves as the page size, so 0 or less returns every matching item in
            // one call.
            return Items(ActiveItems().Where(i => minimumDate == null || i.dteLastUpdated >= minimumDate), null, null, null, batchSize, pageIndex, null, false);
        }

        /// <summary>The items made from the parent (its bill of materials), changed since the date.</summary>
        public List<InventoryEntity> GetParentChildItemDetails(string parentItemNumber, int pageSize, int pageIndex, string sortBy, DateTime? minimumUpdateDate)
        {
            // The component part numbers listed under the parent in tblInvBOM. Inactive or pending
            // components are then dropped by ActiveItems.
            var children = _dBContext.Repository<tblInvBOM>().Table().Where(b => b.strPartNumber == parentItemNumber).Select(b => b.strPartItemNumber);
            return Items(ActiveItems().Where(i => children.Contains(i.strPartNumber) && (minimumUpdateDate == null || i.dteLastUpdated >= minimumUpdateDate)), null, null, null, pageSize, pageIndex, sortBy, false);
        }

        /// <summary>Every item that is a component of another item's bill of materials.</summary>
        public List<string> GetChildItemList()
        {
            // A part used in several bills of materials appears once.
            return _dBContext.Repository<tblInvBOM>().Table().Select(b => b.strPartItemNumber).Distinct().OrderBy(p => p).ToList();
        }

        /// <summary>
        /// The item prices of the customers' active contracts (a comma-separated list of contract
        /// numbers; all active contracts when blank).
        /// </summary>
        public List<InventoryEntity> GetWebstoreContractPriceList(string customerContracts)
        {
            // For example, "C1, C2" becomes the list C1 and C2. Null or empty input gives an empty
            // list, which the next line treats as all contracts.
            var wanted = (customerContracts ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToList();
            // Only active contract headers are kept, so lines of inactive contracts are never
            // returned.
            var contracts = _dBContext.Repository<tblContractBill>().Table().Where(c => !c.bitInactive && (wanted.Count == 0 || wanted.Contains(c.strContDocID)));
            // Joins the lines to their contract headers. The contract number is carried in
            // ItemCode and the customer in CustVendID, and the result is ordered by contract and
            // then line number.
            return (from l in _dBContext.Repository<tblContractBillDT>().Table()
                    join c in contracts on l.strContDocID equals c.strContDocID
                    orderby l.strContDocID, l.intLineNo
                    select new InventoryEntity { CustVendID = c.strCustName, ItemCode = l.strContDocID, PartNumber = l.strPartNumber, Description = l.strPartDesc, Unit = l.strUnit, Selling = l.decPriceEaExc, TaxCode = l.strTaxCode }).ToList();
        }

        #endregion

        #region Shared rules

        /// <summary>
        /// The base set for most lookups: items that are neither inactive nor awaiting approval.
        /// </summary>
        private IQueryable<tblInv> ActiveItems()
        {
            return _dBContext.Repository<tblInv>().Table().Where(i => !i.bitInactive && !i.bitPendingApproval);
        }

        private IQueryable<tblInv> ExpenseItems()
        {
            // The enum value is converted to a byte outside the query, so the comparison uses a
            // plain value.
            byte expense = (byte)InvItemTypeEnum.Expense;
            return ActiveItems().Where(i => i.intType == expense);
        }

        /// <summary>The items of the categories open to the user (tblInvCatSec).</summary>
        private IQueryable<tblInv> ForUser(IQueryable<tblInv> items, string userName)
        {
            var security = _dBContext.Repository<tblInvCatSec>().Table();
            // An item is visible when its category has no security rows, or when one of those rows
            // names this user. For example, if a category has rows for users A and B, user C sees
            // none of its items.
            return items.Where(i => !security.Any(s => s.strCategory == i.strCategory) || security.Any(s => s.strCategory == i.strCategory && s.strUserName == userName));
        }

        /// <summary>
        /// Each blank filter is skipped, so passing nulls leaves the set unchanged. The filters
        /// combine with AND.
        /// </summary>
        public static IQueryable<tblInv> Search(IQueryable<tblInv> items, string category, string subCategory, string subCategoryGroup, string searchText, int searchType)
        {
            if (!string.IsNullOrWhiteSpace(category)) items = items.Where(i => i.strCategory == category);
            if (!string.IsNullOrWhiteSpace(subCategory)) items = items.Where(i => i.strSubCategory == subCategory);
            if (!string.IsNullOrWhiteSpace(subCategoryGroup)) items = items.Where(i => i.strSubCategoryGroup == subCategoryGroup);
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // Trimmed text is matched, so " AB " behaves like "AB".
                string text = searchText.Trim();
                // With search type 0 and text "AB", part "AB-100" matches but "XAB" does not. Any
                // other type matches both.
                items = searchType == 0
                    ? items.Where(i => i.strPartNumber.StartsWith(text) || i.strDesc.StartsWith(text) || i.strBarCode.StartsWith(text))
                    : items.Where(i => i.strPartNumber.Contains(text) || i.strDesc.Contains(text) || i.strBarCode.Contains(text));
            }
            return items;
        }

        /// <summary>
        /// Pages count from 1. For example, a page size of 20 with page index 3 skips 40 rows and
        /// takes 20, and an index of 0 or less is treated as 1. A page size of 0 or less returns
        /// every row. Callers sort first so that paging is deterministic.
        /// </summary>
        public static IQueryable<T> Page<T>(IQueryable<T> rows, int pageSize, int pageIndex)
        {
            return pageSize > 0 ? rows.Skip(pageSize * (Math.Max(pageIndex, 1) - 1)).Take(pageSize) : rows;
        }

        /// <summary>
        /// Only "Description", after trimming and in any letter case, sorts by description, with
        /// part number breaking ties. Any other value, including null, sorts by part number.
        /// </summary>
        public static IQueryable<tblInv> Sort(IQueryable<tblInv> items, string sortBy)
        {
            return string.Equals((sortBy ?? "").Trim(), "Description", StringComparison.OrdinalIgnoreCase)
                ? items.OrderBy(i => i.strDesc).ThenBy(i => i.strPartNumber)
                : items.OrderBy(i => i.strPartNumber);
        }

        /// <summary>
        /// One page of items as picker rows: with the price on the price list (the promotional
        /// price inside its dates) and the stock at the location when those are given, and the
        /// default image.
        /// </summary>
        private List<InventoryEntity> Items(IQueryable<tblInv> items, string priceList, string location, DateTime? date, int pageSize, int pageIndex, string sortBy, bool partNumberOnly)
        {
            // Sorting must come before paging, or Skip and Take would work on an undefined order.
            var page = Page(Sort(items, sortBy), pageSize, pageIndex);
            if (partNumberOnly)
            {
                // Only the part numbers are fetched from the database. The rows are then built in
                // memory.
                return page.Select(i => i.strPartNumber).ToList().Select(p => new InventoryEntity { PartNumber = p }).ToList();
            }
            // The page is loaded once. Its part numbers drive three batched lookups instead of one
            // query per item.
            var rows = page.ToList();
            var parts = rows.Select(r => r.strPartNumber).ToList();
            // Without a price list no price query runs, and every item falls back to a zero
            // selling price.
            var prices = string.IsNullOrWhiteSpace(priceList) ? new List<tblInvPrice>()
                : _dBContext.Repository<tblInvPrice>().Table().Where(p => p.strPricelist == priceList && parts.Contains(p.strPartNumber)).ToList();
            var stock = string.IsNullOrWhiteSpace(location) ? new List<tblInvExt>()
                : _dBContext.Repository<tblInvExt>().Table().Where(e => e.strLocName == location && parts.Contains(e.strPartNumber)).ToList();
            // Only default images are fetched, and only the needed columns are selected.
            var images = _dBContext.Repository<tblInvImg>().Table().Where(g => parts.Contains(g.strPartNumber) && g.bitDefaultImage != 0)
                .Select(g => new { g.strPartNumber, g.Image_ID, g.imgData }).ToList();
            return rows.Select(i =>
            {
                // When several price rows match the part on this list, the first one in the loaded
                // list is used.
                var price = prices.FirstOrDefault(p => p.strPartNumber == i.strPartNumber);
                // An item with no stock row at the location still appears. It keeps the requested
                // location and has a quantity of 0.
                var ext = stock.FirstOrDefault(e => e.strPartNumber == i.strPartNumber);
                // An item without a default image gets a null image id and null image data.
                var image = images.FirstOrDefault(g => g.strPartNumber == i.strPartNumber);
                return new InventoryEntity
                {
                    PartNumber = i.strPartNumber,
                    Description = i.strDesc,
                    POSDesc = i.strPOSDesc,
                    Type = i.intType,
                    Category = i.strCategory,
                    SubCategory = i.strSubCategory,
                    SubCategoryGroup = i.strSubCategoryGroup,
                    StockUnit = i.strStockUnit,
                    SellUnit = i.strSellUnit,
                    SellStockUnit = i.strSellStockUnit,
                    SellFromStock = i.decSellFromStock,
                    BarCode = i.strBarCode,
                    DefSaleQty = i.decDefSaleQty,
                    IsInvSerialType = i.bitInvSerialType,
                    InvSerialType = i.strInvSerialType,
                    IsWebstoreItem = i.bitWebstoreItem,
                    IsInactive = i.bitInactive,
                    LastUpdated = i.dteLastUpdated,
                    SumAvail = i.decSumAvail,
                    SumOnHand = i.decSumOnHand,
                    Location = ext == null ? location : ext.strLocName,
                    Quantity = ext == null ? 0 : ext.decAvail,
                    Pricelist = price == null ? priceList : price.strPricelist,
                    Selling = price == null ? 0 : PriceOn(price.decSelling, price.decPromotionalPrice, price.bitPromotionalPricing, price.dtePromotionalStartDate, price.dtePromotionalEndDate, date),
                    CashPrice = price == null ? null : price.decCashPrice,
                    ImageId = image == null ? (int?)null : image.Image_ID,
                    ImgData = image == null ? null : image.imgData
                };
            }).ToList();
        }

        /// <summary>
        /// The selling price on a date: the promotional price when promotional pricing is on and
        /// the date falls within its start and end (either may be open), else the selling price.
        /// </summary>
        public static decimal PriceOn(decimal selling, decimal? promotional, bool? promotionalPricing, DateTime? start, DateTime? end, DateTime? date)
        {
            // Only the calendar day counts and both ends are inclusive, so a date on the end day
            // at any hour still gets the promotional price. A missing date, a missing promotional
            // price or a flag that is not true all give the normal selling price.
            if (promotionalPricing == true && promotional.HasValue && date.HasValue
                && (!start.HasValue || date.Value.Date >= start.Value.Date) && (!end.HasValue || date.Value.Date <= end.Value.Date))
            {
                return promotional.Value;
            }
            return selling;
        }

        #endregion
    }
}
