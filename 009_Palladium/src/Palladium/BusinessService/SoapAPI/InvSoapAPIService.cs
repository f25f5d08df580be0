/*
 * Reads inventory categories, locations, items, adjustments and tender types from the database
 * through stored procedures, using the `_dBContext` inherited from `BaseService`. Every query
 * follows one sequence on that shared context: set `ProcedureName`, call `CreateParameters`, add
 * that call's parameters, then run `ExecWithStoreProcedure`. Because each method rewrites the same
 * context, one query must finish before the next is set up. The item enquiry runs a main query
 * first. It then runs child queries filtered by a comma-joined part-number string and attaches
 * their rows to each item in memory. The category enquiry feeds its part numbers into that same
 * path.
 */
using Palladium.Entities;
using Palladium.Entities.SoapAPI.Inv;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.SoapAPI
{
    public class InvSoapAPIService:BaseService
    {
        #region Private Variables
        private readonly CommonService _objCommonService;
        private readonly Inventory.InvCategoryService _invCategoryService;
        private readonly Inventory.InvLocationsService _invLocationsService;

        private readonly ControlPanel.TenderTypesService _tenderTypeService;

        /// <summary>
        /// Used only by `GetInventoryDetails`, which reads its first company option row to decide
        /// whether item images are loaded.
        /// </summary>
        private readonly Palladium.BusinessService.ControlPanel.CompanyOptionsService _companyOptionsService;
        #endregion Private Variables

        #region Constructors

        public InvSoapAPIService() : base(false)
        {
            _objCommonService = new CommonService("", false);
            _invCategoryService = new Inventory.InvCategoryService();
            _invLocationsService = new Inventory.InvLocationsService();
            _tenderTypeService = new ControlPanel.TenderTypesService();
            _companyOptionsService = new ControlPanel.CompanyOptionsService();
        }
        #endregion Constructors
        #region InventoryCategoryService

        /// <summary>
        /// Get inventory categories details
        /// </summary>
        /// <returns>Inventory Item Categories</returns>
        public IEnumerable<InvCatEntity> GetInventoryCategoriesEnquiries()
        {
            try
            {
                // Takes no parameters, so `CreateParameters` is followed directly by execution.
                // `ToList` gathers all rows before the method returns.
                _dBContext.ProcedureName = "GetInvCategoriesList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvCatEntity> GetInventoryWebstoreCategoriesEnquiries()
        {
            try
            {
                // Same sequence as the category list, but it runs the webstore category procedure
                // and maps its rows to the same `InvCatEntity` type.
                _dBContext.ProcedureName = "GetInvWebstoreCategoryList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region InventoryLocationService

        public IEnumerable<InvLocEntity> GetInvLocations(bool isDefault)
        {
            try
            {
                // Passes `isDefault` as the `IsDefault` parameter. Unlike the category queries, it
                // returns the `ExecWithStoreProcedure` result as is, without `ToList`.
                _dBContext.ProcedureName = "GetInventoryLocations";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsDefault", isDefault);
                return _dBContext.ExecWithStoreProcedure<InvLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion InventoryLocationService

        #region InventoryItemService

        /// <summary>
        /// Get inventory details
        /// </summary> 
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns>Inventory details with item locations, price list and vendors </returns>
        public IEnumerable<InventoryItemEnquiry> GetInventoryDetails(string partNumberListString, bool isWebstoreItem, int pageIndex = 0, int pageSize = 0)
        {
            try
            {
                // These lists start empty so that any child query skipped below still leaves an
                // empty list to filter. Items then end up with empty collections rather than null
                // ones.
                List<InventoryItemEnquiry> lstInventoryItems = new List<InventoryItemEnquiry>();
                List<ItemLocation> lstItemLocations = new List<ItemLocation>();
                List<ItemPricelist> lstItemPricelists = new List<ItemPricelist>();
                List<ItemVendor> lstItemVendors = new List<ItemVendor>();
                List<ItemImage> lstItemImages = new List<ItemImage>();

                // The main item query gets the caller's part-number string, the webstore flag and
                // the paging values as given. With the defaults, `pageIndex` 0 and `pageSize` 0
                // reach the procedure unchanged.
                _dBContext.ProcedureName = "GetAllInventoryEnquiries";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumberListString", partNumberListString);
                _dBContext.AddParameters("IsWebStoreItem", isWebstoreItem);
                _dBContext.AddParameters("PageIndex", pageIndex);
                _dBContext.AddParameters("PageSize", pageSize);
                lstInventoryItems = _dBContext.ExecWithStoreProcedure<InventoryItemEnquiry>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                // With no item rows, none of the child queries run and the empty list is returned.
                if (lstInventoryItems != null && lstInventoryItems.Count > 0)
                {
                    // If the caller passed no part numbers, the string is rebuilt from the items
                    // just returned, so the child queries cover exactly those items. For example,
                    // returned numbers A1, B2, A1 become "A1,B2" after `Distinct`.
                    if (string.IsNullOrEmpty(partNumberListString))
                    {
                        var lstItemPartNumbers = lstInventoryItems.Select(x => x.Number).Distinct().ToList();
                        partNumberListString = lstItemPartNumbers != null && lstItemPartNumbers.Any() ? string.Join(",", lstItemPartNumbers) : string.Empty;
                    }
                    #region StoreProcedures
                    // Location rows come from the `GetAllInvExtByPartnumber` procedure. Later they
                    // are matched to items on `Number`.
                    _dBContext.ProcedureName = "GetAllInvExtByPartnumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumberListString", partNumberListString);
                    lstItemLocations = _dBContext.ExecWithStoreProcedure<ItemLocation>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    // Price list rows for the same part numbers, also matched on `Number`.
                    _dBContext.ProcedureName = "GetAllInvPriceListByPartnumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumberListString", partNumberListString);
                    lstItemPricelists = _dBContext.ExecWithStoreProcedure<ItemPricelist>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    // Vendor rows for the same part numbers. Unlike the other child rows, these
                    // are matched on their `PartNumber` field.
                    _dBContext.ProcedureName = "GetAllVendorListByPartnumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumberListString", partNumberListString);
                    lstItemVendors = _dBContext.ExecWithStoreProcedure<ItemVendor>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    // Only the first company option row is consulted. If there is none, or its
                    // `InvImgExcludeAPI` is true, the image procedure is skipped and every item
                    // gets an empty `ItemImages` list.
                    var companyOption = _companyOptionsService.GetAllCompanyOptionDetails().FirstOrDefault();
                    if (companyOption != null)
                    {
                        if (!companyOption.InvImgExcludeAPI)
                        {
                            _dBContext.ProcedureName = "GetAllInvImagesByPartNumber";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumberListString", partNumberListString);
                            lstItemImages = _dBContext.ExecWithStoreProcedure<ItemImage>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                        }
                    }    
                    #endregion

                    //Fill enquiry object
                    foreach (var item in lstInventoryItems)
                    {
                        item.ItemLocations = lstItemLocations.Where(x => x.Number == item.Number).ToList();
                        item.ItemPricelists = lstItemPricelists.Where(x => x.Number == item.Number).ToList();
                        item.ItemVendors = lstItemVendors.Where(x => x.PartNumber == item.Number).ToList();
                        item.ItemImages = lstItemImages.Where(x => x.Number == item.Number).ToList();
                    }
                }
                return lstInventoryItems;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get inventory details according to category
        /// </summary> 
        /// <param name="categories"></param>
        /// <param name="isWebstoreItem"></param>
        /// <returns>Inventory details with item locations, price list and vendors according to given category </returns>
        public IEnumerable<InventoryItemEnquiry> GetInventoryEnquiriesByCategories(List<string> categories, bool isWebstoreItem)
        {
            // Declared before the `try` so that the empty list can be returned when the category
            // query yields no part numbers.
            List<InventoryItemEnquiry> lstInventoryItems = new List<InventoryItemEnquiry>();
            List<ItemLocation> lstItemLocations = new List<ItemLocation>();
            List<ItemPricelist> lstItemPricelists = new List<ItemPricelist>();
            List<ItemVendor> lstItemVendors = new List<ItemVendor>();
            List<ItemImage> lstItemImages = new List<ItemImage>();
            try
            {

                // A null or empty category list returns an empty sequence without touching the
                // database.
                if (categories == null || categories.Count == 0)
                    return Enumerable.Empty<InventoryItemEnquiry>();
                // Categories are sent as one comma-joined string. For example, "Tools" and "Paint"
                // become "Tools,Paint".
                string categoryListString = string.Join(",", categories);

                #region StoreProcedures
                _dBContext.ProcedureName = "GetAllInventoryByCategories";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CategoryListString", categoryListString);
                _dBContext.AddParameters("IsWebStoreItem", isWebstoreItem);
                // This procedure yields part numbers only, read as strings. The full item data
                // comes from `GetInventoryDetails`.
                List<string> lstItemPartNumbers = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                if (lstItemPartNumbers != null && lstItemPartNumbers.Any())
                {
                   string partNumberListString = lstItemPartNumbers != null && lstItemPartNumbers.Any() ? string.Join(",", lstItemPartNumbers) : string.Empty;
                   // Reuses the item enquiry with the joined part numbers, a fixed `false` for
                   // `isWebstoreItem`, and the default page values of 0 and 0. Locations, price
                   // lists, vendors and images are therefore filled exactly as in a direct item
                   // enquiry.
                   lstInventoryItems = GetInventoryDetails(partNumberListString,false).ToList();
                }
                #endregion StoreProcedures
                return lstInventoryItems;
            }
            catch (Exception)
            {
                throw;
            }

        }

        #endregion InventoryItemService

        #region InventoryAdjustments
        public IEnumerable<Adjustment> GetInventoryAdjustments(List<string> docNumbers)
        {
            try
            {
                // A null or empty list is sent as an empty string. Otherwise the document numbers
                // are comma-joined, and the same string goes to both the header and the line
                // procedures.
                string docNumberListString = docNumbers != null && docNumbers.Any() ? string.Join(",", docNumbers) : string.Empty;
                #region StoreProcedures
                _dBContext.ProcedureName = "GetInvAdjDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumberListString", docNumberListString);
                // Header rows come first and the line rows second. Both lists are complete before
                // they are linked in memory.
                List<Adjustment> lstAdjustments = _dBContext.ExecWithStoreProcedure<Adjustment>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.ProcedureName = "GetInvAdjDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumberListString", docNumberListString);
                List<AdjustmentLine> lstAdjustmentLines = _dBContext.ExecWithStoreProcedure<AdjustmentLine>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                #endregion StoreProcedures

                foreach (var master in lstAdjustments)
                {
                    // Lines are linked to their header when the line's `AdjDocID` equals the
                    // header's `DocNumber`. A header with no matching lines gets an empty `Lines`
                    // list, and lines with no matching header are dropped.
                    master.Lines = lstAdjustmentLines.Where(d => d.AdjDocID == master.DocNumber).ToList();
                }
                return lstAdjustments;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion InventoryAdjustments

        #region TenderType
        public IEnumerable<TenderTypesEntity> GetTenderTypeEnquiries()
        {
            try
            {
                
                try
                {
                    // Takes no parameters and returns the `ExecWithStoreProcedure` result without
                    // `ToList`. Any exception passes through both catch blocks and is rethrown.
                    _dBContext.ProcedureName = "GetTenderTypes";
                    _dBContext.CreateParameters();
                    var data = _dBContext.ExecWithStoreProcedure<TenderTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    return data;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
