/*
 * Exposes inventory lookups over ASP.NET Web API. Each action unpacks its arguments, hands them to
 * one InventoryPickerService and returns the result through the inherited HandleException, which
 * yields the HttpResponseMessage. Arguments come from route or query values, or from a positional
 * ArrayList in the POST body. In that list each index has a fixed meaning: leading indices are
 * read unconditionally, and later ones are read only when the list is long enough, otherwise
 * keeping defaults. Several searches then write each returned item's image bytes to a PNG under
 * the shared ~/ImagesPath folder and set ImagePath to that file or to a placeholder, while others
 * point ImagePath at an image route keyed by ImageId.
 */
#region inclusions

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System.Collections;
using System.Web.Hosting;

#endregion

namespace Palladium.WebAPI.Controllers
{
    /// <summary>
    /// Every action has the same shape: parse request values, call the matching service method
    /// inside the delegate given to HandleException, and return what HandleException produces.
    /// Actions without an HttpGet or HttpPost attribute whose names start with Get are routed as
    /// GET by Web API naming convention.
    /// </summary>
    public class InventoryPickerController : Common.ApiController
    {
        #region Fields

        /// <summary>
        /// One service object serves every action in this controller. Web API creates a new
        /// controller for each request by default, so each request gets its own service instance.
        /// </summary>
        private readonly InventoryPickerService _inventoryService;

        #endregion

        #region Constructors

        public InventoryPickerController()
        {
            // Built here with its parameterless constructor; nothing outside the controller
            // supplies or replaces it.
            _inventoryService = new InventoryPickerService();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Body layout: index 0 is the location name and index 1 the webstore flag. Neither is
        /// length-checked, so a one-element list throws ArgumentOutOfRangeException at index 1
        /// inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryCategoryList(ArrayList paramList)
        {
            return HandleException(() =>
             {
                 // Convert.ToString maps a null element to an empty string and Convert.ToBoolean
                 // maps null to false, so null entries become those defaults instead of failing.
                 var locationName = Convert.ToString(paramList[0]);
                 var isWebstore = Convert.ToBoolean(paramList[1]);
                 return _inventoryService.GetInventoryCategoryList(locationName, isWebstore);
             });
        }

        /// <summary>
        /// Index 0 is the category whose sub-categories are returned. The element must exist; a
        /// null one becomes an empty string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventorySubCategoryList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var category = Convert.ToString(paramList[0]);
                return _inventoryService.GetInventorySubCategoryList(category);
            });
        }
        /// <summary>
        /// Narrows one level below the sub-category lookup. Index 0 is the category and index 1 the
        /// sub-category, and both positions are required.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventorySubCategoryGroupList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var category = Convert.ToString(paramList[0]);
                var subCategory = Convert.ToString(paramList[1]);
                return _inventoryService.GetInventorySubCategoryGroupList(category, subCategory);
            });
        }

        /// <summary>
        /// Get the Filtered Inventory by User,Location and Price List criteria
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetInvByUserByPriceListCriteriaForPOS(ArrayList paramList)
        {
            // All fourteen positions are read unconditionally, in this order: type, user, price
            // list, location, date, filter type, page size, page index, search text, category,
            // sub-category, sub-category group, part-number-only flag and webstore flag. A
            // 13-element list therefore fails at index 13. Null entries fall back to Convert
            // defaults: empty string, 0, false, and DateTime.MinValue for the date.
            return HandleException(() =>
            {
                var type = Convert.ToString(paramList[0]);
                var userName = Convert.ToString(paramList[1]);
                var priceList = Convert.ToString(paramList[2]);
                var locationName = Convert.ToString(paramList[3]);
                // When the element arrives as a string, Convert.ToDateTime parses it with the
                // server's current culture, so the client must send a format that culture accepts.
                var currentDate = Convert.ToDateTime(paramList[4]);
                var filterType = Convert.ToInt32(paramList[5]);
                var pageSize = Convert.ToInt32(paramList[6]);
                var pageIndex = Convert.ToInt32(paramList[7]);
                var searchText = Convert.ToString(paramList[8]);
                var category = Convert.ToString(paramList[9]);
                var subCategory = Convert.ToString(paramList[10]);
                var subCategoryGroup = Convert.ToString(paramList[11]);
                var getPartNumberOnly = Convert.ToBoolean(paramList[12]);
                var isWebstore = Convert.ToBoolean(paramList[13]);
                var inventoryList = _inventoryService.GetInvByUserByPriceListCriteriaForPOS(type, userName, priceList, locationName, currentDate, filterType, pageSize, pageIndex, searchText, category, subCategory, subCategoryGroup, getPartNumberOnly, isWebstore);
                return inventoryList;
            });
        }

        /// <summary>
        /// The route id goes straight through as the service's only argument.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInventoryLocationList(string id)
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInventoryLocationList(id);
            });
        }


        /// <summary>
        /// GET counterpart of the POS search that takes its filters from the query string instead
        /// of a positional body. Only the first six are required; the rest default to 0, empty or
        /// false when omitted. This overload has no webstore flag.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvByUserByPriceListCriteriaForPOSCount(string type, string userName, string priceList, string locationName, DateTime currentDate,
             int filterType, int pageSize = 0, int pageIndex = 0, string searchText = "", string category = "", string subCategory = "", string subCategoryGroup = "", bool getPartNumberOnly = false)
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInvByUserByPriceListCriteriaForPOSCount(type, userName, priceList, locationName, currentDate, filterType, pageSize, pageIndex, searchText, category, subCategory, subCategoryGroup, getPartNumberOnly);
            });
        }


        /// <summary>
        /// Parameterless lookup; the service result is returned as is. The employee, vendor and
        /// customer lookups below follow the same pass-through pattern.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvOptionFieldsForInvPicker()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInvOptionFieldsForInvPicker();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvEmployeeList()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInvEmployeeList();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInvVendorList()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInvVendorList();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInvCustomerList()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInvCustomerList();
            });
        }

        /// <summary>
        /// Indices 0–4 are required: category, sub-category, sub-category group and search text as
        /// strings, then the search type. Indices 5–8 are read only when the list reaches them. For
        /// example, a seven-element list supplies page size and page index but leaves the sort
        /// empty and the part-number-only flag false.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvByCriteriaExpenseClaim(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A direct cast rather than Convert.ToString: a null element stays null, and a
                // non-string element such as a number throws InvalidCastException.
                string category = (string)paramList[0];
                string subCategory = (string)paramList[1];
                string subCategoryGroup = (string)paramList[2];
                string searchText = (string)paramList[3];

                // Convert.ToByte restricts the search type to 0–255, so 300 throws
                // OverflowException before the service is reached. The value is widened back to
                // int for the service call.
                byte searchType = Convert.ToByte(paramList[4]);

                int pageSize = 0;
                int pageIndex = 0;
                string sortBy = string.Empty;

                // int.TryParse leaves pageSize at 0 when the element is null or not an integer, so
                // "ten" yields 0 rather than an error. The same holds for pageIndex on the next
                // check.
                if (paramList.Count > 5)
                { int.TryParse(Convert.ToString(paramList[5]), out pageSize); }
                if (paramList.Count > 6)
                { int.TryParse(Convert.ToString(paramList[6]), out pageIndex); }
                if (paramList.Count > 7)
                { sortBy = Convert.ToString(paramList[7]); }

                bool getPartNumberOnly = false;
                if (paramList.Count > 8)
                {
                    getPartNumberOnly = Convert.ToBoolean(paramList[8]);
                }

                // The loop below casts each result to InventoryEntity and changes those same
                // objects, so the returned list carries the updated ImagePath values.
                var itemList = _inventoryService.GetInvByCriteriaExpenseClaim(category, subCategory, subCategoryGroup, searchText, (int)searchType, pageSize, pageIndex, sortBy, getPartNumberOnly);

                // insert an image file for each item in the list.

                foreach (InventoryEntity item in itemList)
                {
                    // Maps the virtual ~/ImagesPath folder to a physical directory through the
                    // current HTTP context and creates it if absent. This folder is shared by
                    // every request and every image-writing action in this controller.
                    var physicalSaveImagesPath = HttpContext.Current.Server.MapPath("~/ImagesPath");
                    if (!Directory.Exists(physicalSaveImagesPath))
                    {
                        Directory.CreateDirectory(physicalSaveImagesPath);
                    }

                    // Items with image bytes get a file on disk; items without them point at the
                    // shared placeholder image.
                    if (item.ImgData != null)
                    {
                        // The file name is the URL-encoded part number, so a space becomes '+' and
                        // a slash becomes '%2F'. For example, part number "AB 1/2" is written as
                        // AB+1%2F2.png. The same encoded name is reused in ImagePath below, so the
                        // file and its URL match.
                        var physicalSavePath = physicalSaveImagesPath + @"/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                        if (File.Exists(physicalSavePath))
                        {
                            // Any file already saved under this part number is removed first, so
                            // the new bytes replace what an earlier request wrote.
                            File.Delete(physicalSavePath);
                        }

                        // The bytes are decoded with System.Drawing and saved again. The memory
                        // stream must stay open while the image is in use, hence the nested
                        // usings. Bytes that do not form a readable image make Image.FromStream
                        // throw ArgumentException, which ends the loop for all remaining items.
                        using (var stream = new MemoryStream(item.ImgData))
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
                        {
                            img.Save(physicalSavePath);
                        }

                        // Application-relative URL matching the saved file; this is the path the
                        // client uses to load the image.
                        item.ImagePath = "/ImagesPath/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                    }
                    else
                    {
                        // Placeholder URL; no file is written for this item.
                        item.ImagePath = "/Images/noimage.png";
                    }
                }
                return itemList;
            });
        }


        /// <summary>
        /// Filter Inventory by User(Inventory Details User Tab) criteria
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetInvByUserCriteriaExpenseClaim(ArrayList paramList)
        {
            // Positions 0–3 are required: login name, category, sub-category and search type. This
            // layout has no sub-category group or search text, so paging, sort and the part-number
            // flag sit at indices 4–7.
            return HandleException(() =>
            {
                var loginName = (string)paramList[0];
                var category = (string)paramList[1];
                var subCategory = (string)paramList[2];

                var searchType = Convert.ToByte(paramList[3]);

                int pageSize = 0;
                int pageIndex = 0;
                string sortBy = string.Empty;

                // Each optional value is gated on its own index. A six-element list, for example,
                // yields page size and page index with an empty sort and the flag false.
                if (paramList.Count > 4)
                { int.TryParse(Convert.ToString(paramList[4]), out pageSize); }
                if (paramList.Count > 5)
                { int.TryParse(Convert.ToString(paramList[5]), out pageIndex); }
                if (paramList.Count > 6)
                { sortBy = Convert.ToString(paramList[6]); }

                bool getPartNumberOnly = false;
                if (paramList.Count > 7)
                {
                    getPartNumberOnly = Convert.ToBoolean(paramList[7]);
                }

                var itemList = _inventoryService.GetInvByUserCriteriaExpenseClaim(loginName, category, subCategory, (int)searchType, pageSize, pageIndex, sortBy, getPartNumberOnly);

                // insert an image file for each item in the list.

                foreach (InventoryEntity item in itemList)
                {
                    // Same image export as the category search: one PNG per item with image bytes,
                    // named by the URL-encoded part number, otherwise the placeholder URL.
                    var physicalSaveImagesPath = HttpContext.Current.Server.MapPath("~/ImagesPath");
                    if (!Directory.Exists(physicalSaveImagesPath))
                    {
                        Directory.CreateDirectory(physicalSaveImagesPath);
                    }

                    if (item.ImgData != null)
                    {
                        var physicalSavePath = physicalSaveImagesPath + @"/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                        if (File.Exists(physicalSavePath))
                        {
                            File.Delete(physicalSavePath);
                        }

                        using (var stream = new MemoryStream(item.ImgData))
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
                        {
                            img.Save(physicalSavePath);
                        }

                        item.ImagePath = "/ImagesPath/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                    }
                    else
                    {
                        item.ImagePath = "/Images/noimage.png";
                    }
                }
                return itemList;
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvByUserByPriceListCriteriaExpenseClaim(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Layout: 0 login, 1 price list, 2 location, 3 category, 4 date and 5 search type,
                // all required. Optional page size, page index, sort and part-number flag follow
                // at 6–9.
                var loginName = (string)paramList[0];
                var priceListName = (string)paramList[1];
                var locationName = (string)paramList[2];
                var category = (string)paramList[3];
                // A null element at index 4 becomes DateTime.MinValue rather than an error.
                var currentDate = Convert.ToDateTime(paramList[4]);
                var searchType = Convert.ToByte(paramList[5]);

                int pageSize = 0;
                int pageIndex = 0;
                string sortBy = string.Empty;

                if (paramList.Count > 6)
                { int.TryParse(Convert.ToString(paramList[6]), out pageSize); }
                if (paramList.Count > 7)
                { int.TryParse(Convert.ToString(paramList[7]), out pageIndex); }
                if (paramList.Count > 8)
                { sortBy = Convert.ToString(paramList[8]); }

                bool getPartNumberOnly = false;
                if (paramList.Count > 9)
                { getPartNumberOnly = Convert.ToBoolean(paramList[9]); }

                // The result items go through the same on-disk image handling as the other
                // expense-claim searches.
                var itemList = _inventoryService.GetInvByUserByPriceListCriteriaExpenseClaim(loginName, priceListName, locationName, category, currentDate, (int)searchType, pageSize, pageIndex, sortBy, getPartNumberOnly);

                // insert an image file for each item in the list.

                foreach (InventoryEntity item in itemList)
                {
                    var partNumber = item.PartNumber;

                    var physicalSaveImagesPath = HttpContext.Current.Server.MapPath("~/ImagesPath");
                    if (!Directory.Exists(physicalSaveImagesPath))
                    {
                        Directory.CreateDirectory(physicalSaveImagesPath);
                    }

                    if (item.ImgData != null)
                    {
                        // The encoded part number is the only key. Two items sharing a part number
                        // write to one file, and the later item's image is the one left on disk.
                        var physicalSavePath = physicalSaveImagesPath + @"/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                        if (File.Exists(physicalSavePath))
                        {
                            File.Delete(physicalSavePath);
                        }

                        using (var stream = new MemoryStream(item.ImgData))
                        using (var img = System.Drawing.Image.FromStream(stream))
                        {
                            img.Save(physicalSavePath);
                        }

                        item.ImagePath = "/ImagesPath/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                    }
                    else
                    {
                        item.ImagePath = "/Images/noimage.png";
                    }
                }
                return itemList;
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvByCriteria(ArrayList paramList)
        {
            return HandleException(() =>
               {
                   // Same positional layout and optional tail as GetInvByCriteriaExpenseClaim, but
                   // calls the general GetInvByCriteria service method.
                   string category = (string)paramList[0];
                   string subCategory = (string)paramList[1];
                   string subCategoryGroup = (string)paramList[2];
                   string searchText = (string)paramList[3];
                   var searchType = Convert.ToByte(paramList[4]);


                   int pageSize = 0;
                   int pageIndex = 0;
                   string sortBy = string.Empty;

                   if (paramList.Count > 5)
                   { int.TryParse(Convert.ToString(paramList[5]), out pageSize); }
                   if (paramList.Count > 6)
                   { int.TryParse(Convert.ToString(paramList[6]), out pageIndex); }
                   if (paramList.Count > 7)
                   { sortBy = Convert.ToString(paramList[7]); }

                   bool getPartNumberOnly = false;
                   if (paramList.Count > 8)
                   {
                       getPartNumberOnly = Convert.ToBoolean(paramList[8]);
                   }

                   var itemList = _inventoryService.GetInvByCriteria(category, subCategory, subCategoryGroup, searchText, (int)searchType, pageSize, pageIndex, sortBy, getPartNumberOnly);

                   // insert an image file for each item in the list.

                   foreach (InventoryEntity item in itemList)
                   {
                       var physicalSaveImagesPath = HttpContext.Current.Server.MapPath("~/ImagesPath");
                       if (!Directory.Exists(physicalSaveImagesPath))
                       {
                           Directory.CreateDirectory(physicalSaveImagesPath);
                       }

                       if (item.ImgData != null)
                       {
                           var physicalSavePath = physicalSaveImagesPath + @"/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                           if (File.Exists(physicalSavePath))
                           {
                               File.Delete(physicalSavePath);
                           }
                           // Each item's file is deleted and rewritten on every call, in list
                           // order, even when the bytes have not changed.
                           using (var stream = new MemoryStream(item.ImgData))
                           using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
                           {
                               img.Save(physicalSavePath);
                           }

                           item.ImagePath = "/ImagesPath/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                       }
                       else
                       {
                           item.ImagePath = "/Images/noimage.png";
                       }
                   }
                   return itemList;
               });
        }

        /// <summary>
        /// Filter Inventory by User(Inventory Details User Tab) criteria
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetInvByUserCriteria(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Mirrors the positions 0–7 of GetInvByUserCriteriaExpenseClaim; only the service
                // method differs.
                var loginName = (string)paramList[0];
                var category = (string)paramList[1];
                var subCategory = (string)paramList[2];

                var searchType = Convert.ToByte(paramList[3]);

                int pageSize = 0;
                int pageIndex = 0;
                string sortBy = string.Empty;

                if (paramList.Count > 4)
                { int.TryParse(Convert.ToString(paramList[4]), out pageSize); }
                if (paramList.Count > 5)
                { int.TryParse(Convert.ToString(paramList[5]), out pageIndex); }
                if (paramList.Count > 6)
                { sortBy = Convert.ToString(paramList[6]); }

                bool getPartNumberOnly = false;
                if (paramList.Count > 7)
                {
                    getPartNumberOnly = Convert.ToBoolean(paramList[7]);
                }

                var itemList = _inventoryService.GetInvByUserCriteria(loginName, category, subCategory, (int)searchType, pageSize, pageIndex, sortBy, getPartNumberOnly);

                // insert an image file for each item in the list.

                foreach (InventoryEntity item in itemList)
                {
                    var physicalSaveImagesPath = HttpContext.Current.Server.MapPath("~/ImagesPath");
                    if (!Directory.Exists(physicalSaveImagesPath))
                    {
                        Directory.CreateDirectory(physicalSaveImagesPath);
                    }

                    if (item.ImgData != null)
                    {
                        var physicalSavePath = physicalSaveImagesPath + @"/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                        if (File.Exists(physicalSavePath))
                        {
                            File.Delete(physicalSavePath);
                        }

                        using (var stream = new MemoryStream(item.ImgData))
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
                        {
                            img.Save(physicalSavePath);
                        }

                        item.ImagePath = "/ImagesPath/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                    }
                    else
                    {
                        item.ImagePath = "/Images/noimage.png";
                    }
                }
                return itemList;
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvByUserByPriceListCriteria(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions 0–9 match GetInvByUserByPriceListCriteriaExpenseClaim. Indices 10–12
                // add an optional type, a second category and a sub-category, each left empty when
                // the list stops short. For example, an 11-element list sets type from index 10
                // and leaves the other two empty.
                var loginName = (string)paramList[0];
                var priceListName = (string)paramList[1];
                var locationName = (string)paramList[2];
                var category = (string)paramList[3];
                var currentDate = Convert.ToDateTime(paramList[4]);
                var searchType = Convert.ToByte(paramList[5]);

                int pageSize = 0;
                int pageIndex = 0;
                string sortBy = string.Empty;

                if (paramList.Count > 6)
                { int.TryParse(Convert.ToString(paramList[6]), out pageSize); }
                if (paramList.Count > 7)
                { int.TryParse(Convert.ToString(paramList[7]), out pageIndex); }
                if (paramList.Count > 8)
                { sortBy = Convert.ToString(paramList[8]); }

                bool getPartNumberOnly = false;
                if (paramList.Count > 9)
                { getPartNumberOnly = Convert.ToBoolean(paramList[9]); }

                string type = string.Empty;
                if (paramList.Count > 10)
                {
                    type = Convert.ToString(paramList[10]);
                }

                string category1 = string.Empty;
                if (paramList.Count > 11)
                {
                    category1 = Convert.ToString(paramList[11]);
                }

                string subCategory = string.Empty;
                if (paramList.Count > 12)
                {
                    subCategory = Convert.ToString(paramList[12]);
                }

                if (paramList.Count > 13)
                {
                    Convert.ToBoolean(paramList[13]);
                }

                bool isWebstore = false;
                if (paramList.Count > 14)
                {
                    Convert.ToBoolean(paramList[14]);
                }

                // Besides the parsed values, the call passes false for both flags, the Sales
                // transaction type and an empty final string.
                var itemList = _inventoryService.GetInvByUserByPriceListCriteria(loginName, priceListName, locationName, category, currentDate, (int)searchType, pageSize, pageIndex, sortBy, getPartNumberOnly, type, category1, subCategory, false, false,InventoryPickerTransactionType.Sales, "");

                // insert an image file for each item in the list.

                foreach (InventoryEntity item in itemList)
                {
                    var partNumber = item.PartNumber;

                    var physicalSaveImagesPath = HttpContext.Current.Server.MapPath("~/ImagesPath");
                    if (!Directory.Exists(physicalSaveImagesPath))
                    {
                        Directory.CreateDirectory(physicalSaveImagesPath);
                    }

                    if (item.ImgData != null)
                    {
                        // The file path and ImagePath use the same encoding as the other searches,
                        // so every action writing to ~/ImagesPath resolves a part number to the
                        // same file.
                        var physicalSavePath = physicalSaveImagesPath + @"/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                        if (File.Exists(physicalSavePath))
                        {
                            File.Delete(physicalSavePath);
                        }
                        using (var stream = new MemoryStream(item.ImgData))
                        using (var img = System.Drawing.Image.FromStream(stream))
                        {
                            img.Save(physicalSavePath);
                        }

                        item.ImagePath = "/ImagesPath/" + WebUtility.UrlEncode(item.PartNumber) + ".png";
                    }
                    else
                    {
                        item.ImagePath = "/Images/noimage.png";
                    }
                }
                return itemList;
            });
        }

        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage GetInventoryItemsWebStore(ArrayList paramList)
        {
            // The explicit generic argument fixes the delegate's result type as
            // List<InventoryEntity>. Positions 0–6 are required, ending with the flag for showing
            // products whose default price is zero. Positions 7–9 hold the optional page size,
            // page index and sort.
            return HandleException<List<InventoryEntity>>(() =>
            {
                var loginName = (string)paramList[0];
                var priceListName = (string)paramList[1];
                var locationName = (string)paramList[2];
                var category = (string)paramList[3];
                var currentDate = Convert.ToDateTime(paramList[4]);
                var searchType = Convert.ToByte(paramList[5]);
                var showProductsWithDefaultZeroPrice = Convert.ToBoolean(paramList[6]);

                int pageSize = 0;
                int pageIndex = 0;
                string sortBy = string.Empty;

                if (paramList.Count > 7)
                { int.TryParse(Convert.ToString(paramList[7]), out pageSize); }
                if (paramList.Count > 8)
                { int.TryParse(Convert.ToString(paramList[8]), out pageIndex); }
                if (paramList.Count > 9)
                { sortBy = Convert.ToString(paramList[9]); }
                
                DateTime? minimumUpdateDate = null;
                // The update-date filter is read only when index 10 exists and is neither null nor
                // empty. Both null and "" leave it null, so the service receives null for that
                // argument.
                if (paramList.Count > 10 && !string.IsNullOrEmpty(Convert.ToString(paramList[10])))
                { minimumUpdateDate = Convert.ToDateTime(paramList[10]); }

                // Resolves the ~/ProductSyncLog folder and creates it if absent. The file name is
                // then appended with a leading backslash, giving ...\ProductSyncLog\Log.txt.
                string physicalSavePathFolder = HttpContext.Current.Server.MapPath("~/ProductSyncLog");

                if (!Directory.Exists(physicalSavePathFolder))
                {
                    Directory.CreateDirectory(physicalSavePathFolder);
                }
                string physicalSavePathFile = "\\Log.txt";

                physicalSavePathFolder += physicalSavePathFile;
                // The service result is copied into a new List so the delegate returns the
                // List<InventoryEntity> type declared above.
                var itemList = new List<InventoryEntity>(_inventoryService.GetInventoryItemsWebStore(loginName, priceListName, locationName, category, currentDate, (int)searchType, showProductsWithDefaultZeroPrice, pageSize, pageIndex, sortBy, minimumUpdateDate));
                // After the query returns, one line stamped with the server's local time is
                // appended. The log file grows with every call.
                System.IO.File.AppendAllText(physicalSavePathFolder, "Product API End " + DateTime.Now.ToString() + Environment.NewLine);

                return itemList;
            });
        }

        [AllowAnonymous]
        [HttpPost]
        public HttpResponseMessage GetDeactivatedWebStoreItems(ArrayList paramList)
        {
            return HandleException(() => {
               var category = string.Empty;
                DateTime? minimumUpdateDate = null;
                var pageSize = 0;
                var pageIndex = 0;
                var sortBy = string.Empty;

                // The five inputs are taken all or nothing. Only a list of at least five elements
                // is read, at indices 0–4: category, update date, page size, page index and sort.
                // A shorter list, even one holding just a category, keeps every default: empty
                // category, no date, size and index 0, and an empty sort.
                if (paramList.Count > 4)
                {
                    category = (string)paramList[0];
                    // A null or empty date string leaves minimumUpdateDate null instead of being
                    // converted.
                    if (!string.IsNullOrEmpty(Convert.ToString(paramList[1])))
                    { minimumUpdateDate = Convert.ToDateTime(paramList[1]); }
                    int.TryParse(Convert.ToString(paramList[2]), out pageSize);
                    int.TryParse(Convert.ToString(paramList[3]), out pageIndex);
                    sortBy = Convert.ToString(paramList[4]);
                }

                return new List<InventoryEntity>(_inventoryService.GetDeactivatedWebStoreItems(category, minimumUpdateDate, pageSize, pageIndex, sortBy));
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllImageDataByPartNumber(string id)
        {
            // The route id is the part number whose image data is fetched.
            return HandleException(() =>
            {
                string partNumber = id;
                return _inventoryService.GetAllImageDataByPartNumber(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryLastUpdate()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInventoryLastUpdate();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryVendor()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInventoryVendor();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryCustomer()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInventoryCustomer();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllPriceLists()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetAllPriceLists();
            });
        }

        [HttpGet]
        [AllowAnonymous]
        public HttpResponseMessage GetPriceListsWebStore()
        {
            return HandleException(() =>
            {
                // Passes -1 for both page size and page index and no minimum update date; the
                // paged action below supplies caller values instead.
                return _inventoryService.GetPriceListsWebStore(-1, -1, null);
            });
        }

        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage GetPriceListsWebStoreByPaging(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the page size and index 1 the page index. Index 2 is the update date,
                // and its position must exist even when the date is null.
                var pageSize = Convert.ToInt32(paramList[0]);
                var pageIndex = Convert.ToInt32(paramList[1]);
                DateTime? minimumUpdateDate = null;
                // Only a null element skips the date. An empty string still reaches
                // Convert.ToDateTime, which throws FormatException for it.
                if (paramList[2] != null)
                {
                    minimumUpdateDate = Convert.ToDateTime(paramList[2]);
                }
                return _inventoryService.GetPriceListsWebStore(pageSize, pageIndex, minimumUpdateDate);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryEmployee()
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInventoryEmployee();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultSaleQuantity(string id)
        {
            return HandleException(() =>
            {
                // The route id is passed through unchanged; GetInvImageCount below follows the
                // same shape.
                return _inventoryService.GetDefaultSaleQuantity(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvImageCount(string id)
        {
            return HandleException(() =>
            {
                return _inventoryService.GetInvImageCount(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllInvExt(string id, DateTime? id1)
        {
            // The id is parsed before the delegate is built, and the delegate captures the result.
            // A non-numeric id such as "x" leaves inActiveFlag at 0.
            var inActiveFlag = 0;
            int.TryParse(id, out inActiveFlag);
            return HandleException(() =>
            {
                // Both trailing arguments are 0 here; SyncAllInvExt passes caller-supplied values
                // in those positions.
                return _inventoryService.GetAllInvExt(inActiveFlag, id1, 0, 0);
            });
        }


        /// <summary>
        /// Has no verb attribute, so the Get prefix makes it a GET action by Web API convention.
        /// </summary>
        public HttpResponseMessage GetAllInvExtCount(string id, DateTime? id1)
        {
            DateTime? minimumUpdatedDate = null;
            if (id1 != null)
            {
                // Converting the boxed DateTime? only unwraps it; a null id1 keeps the filter
                // null.
                minimumUpdatedDate = Convert.ToDateTime(id1);
            }
            return HandleException(() =>
            {
                // The first service argument is the constant 1.
                return _inventoryService.GetAllInvExtCount(1, minimumUpdatedDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAllInvExtCount(ArrayList paramList)
        {
            DateTime? minimumUpdatedDate = null;
            // The date is optional. It is read from index 1 only when the list has at least two
            // elements and that element is not null; index 0 is not read.
            if (paramList.Count > 1)
            {
                if (paramList[1] != null)
                {
                    minimumUpdatedDate = Convert.ToDateTime(paramList[1]);
                }
            }
            return HandleException(() =>
            {
                return _inventoryService.GetAllInvExtCount(1, minimumUpdatedDate);
            });
        }

        /// <summary>
        /// Route-bound form of GetAllInvExt that takes the last two service arguments from id2 and
        /// id3 instead of 0.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SyncAllInvExt(string id, DateTime? id1, int id2, int id3)
        {
            var inActiveFlag = 0;
            int.TryParse(id, out inActiveFlag);
            return HandleException(() =>
            {
                return _inventoryService.GetAllInvExt(inActiveFlag, id1, id2, id3);
            });
        }

        [HttpPost]
        public HttpResponseMessage SyncAllInvExt(ArrayList paramList)
        {
            var inActiveFlag = 0;
            // Index 0 holds the flag, parsed with TryParse so an unparseable value gives 0.
            // Indices 1–3 are required by the call below.
            int.TryParse(Convert.ToString(paramList[0]), out inActiveFlag);

            return HandleException(() =>
            {
                // These conversions run inside the delegate. A null date at index 1 becomes
                // DateTime.MinValue, so the service receives a value, whereas the GET overload
                // passes a missing id1 as null.
                return _inventoryService.GetAllInvExt(inActiveFlag, Convert.ToDateTime(paramList[1]), Convert.ToInt32(paramList[2]), Convert.ToInt32(paramList[3]));
            });
        }

        /// <summary>
        /// Gets the count of inventory
        /// </summary>
        /// <param name="id"></param>
        /// <returns>count of inventory</returns>
        public HttpResponseMessage GetInventoryCount(string id)
        {
            // A null id means no date filter. Any other string must parse as a date, and the
            // conversion runs before HandleException is called; for example, "abc" throws
            // FormatException here.
            DateTime? minimumUpdatedDate = null;
            if (id != null)
            {
                minimumUpdatedDate = Convert.ToDateTime(id);
            }

            return HandleException(() =>
            {
                return _inventoryService.GetInventoryCount(minimumUpdatedDate);
            });
        }

        /// <summary>
        /// Gets the count of inventory
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns>count of inventory</returns>
        [HttpPost]
        public HttpResponseMessage GetInventoryCount(ArrayList paramList)
        {
            DateTime? minimumUpdatedDate = null;
            // Any non-empty list supplies index 0 as the date. A null element there becomes
            // DateTime.MinValue, a value rather than null.
            if (paramList.Count > 0)
            {
                minimumUpdatedDate = Convert.ToDateTime(paramList[0]);
            }

            return HandleException(() =>
            {
                return _inventoryService.GetInventoryCount(minimumUpdatedDate);
            });
        }

        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage GetAllInvItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Indices 1 and 2 are read unconditionally below, so a request needs three
                // elements. Whenever it gets that far, index 0 has been converted as well.
                DateTime? minimumDate = null;
                if (paramList.Count > 0)
                { minimumDate = Convert.ToDateTime(paramList[0]); }

                // batchSize and pageIndex pass straight to the service as its paging values.
                var batchSize = Convert.ToInt32(paramList[1]);
                var pageIndex = Convert.ToInt32(paramList[2]);
                var itemList = _inventoryService.GetAllInvItems(minimumDate, batchSize, pageIndex);
                foreach (var item in itemList)
                {
                    var physicalSaveImagesPath = HttpContext.Current.Server.MapPath("~/ImagesPath");
                    if (!Directory.Exists(physicalSaveImagesPath))
                    {
                        Directory.CreateDirectory(physicalSaveImagesPath);
                    }

                    // Image URLs here point at a route keyed by ImageId, not at files on disk, and
                    // a missing or non-positive id falls back to 0. For example, ImageId 42 gives
                    // /InventoryImages/GetInventoryImage/42.
                    if (item != null && item.ImageId != null && item.ImageId > 0)
                    {
                        item.ImagePath = "/InventoryImages/GetInventoryImage/" + item.ImageId;
                    }
                    else
                    {
                        item.ImagePath = "/InventoryImages/GetInventoryImage/0";
                    }
                }
                return itemList;
            });
        }

        /// <summary>
        /// Method to Get Webstore Items based on Locations
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage GetWebstoreItemsByLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions: 0 page size, 1 page index, 2 location id as a string, 3 price list;
                // all four are required.
                var pageSize = Convert.ToInt32(paramList[0]);
                var pageIndex = Convert.ToInt32(paramList[1]);
                var locationId = (string)paramList[2];
                var priceList = (string)paramList[3];


                return _inventoryService.GetWebstoreItemsByLocation(pageSize, pageIndex, locationId, priceList);
            });
        }

        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage GetInventoryJournalItemsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the type code. Indices 1 and 2 are parsed with TryParse, so
                // unparseable values become 0. Indices 3 and 4 are cast directly to string, so a
                // non-string element throws InvalidCastException.
                var typeCode = Convert.ToString(paramList[0]);
                var itemType = 0;
                int.TryParse(Convert.ToString(paramList[1]), out itemType);

                var searchType = 0;
                int.TryParse(Convert.ToString(paramList[2]), out searchType);
                var sortBy = (string) paramList[3];
                var currencyID = (string)paramList[4];
                var itemList = _inventoryService.GetInventoryJournalItemsData(typeCode,itemType,searchType,sortBy,currencyID);
                foreach (var item in itemList)
                {
                    var physicalSaveImagesPath = HttpContext.Current.Server.MapPath("~/ImagesPath");
                    if (!Directory.Exists(physicalSaveImagesPath))
                    {
                        Directory.CreateDirectory(physicalSaveImagesPath);
                    }

                    // Same ImageId-based URL scheme as GetAllInvItems, with 0 when no positive
                    // image id exists.
                    if (item != null && item.ImageId != null && item.ImageId > 0)
                    {
                        item.ImagePath = "/InventoryImages/GetInventoryImage/" + item.ImageId;
                    }
                    else
                    {
                        item.ImagePath = "/InventoryImages/GetInventoryImage/0";
                    }
                }
                return itemList;
            });
        }

        /// <summary>
        /// Gets the parent child item details for given parent item
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpPost]
        public HttpResponseMessage GetParentChildItemDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the parent item number, and indices 1 and 2 are paging values parsed
                // with TryParse. Index 3 is not read, and sortBy is passed empty. The update date
                // at index 4 is used only when present and non-empty.
                var parentItemNumber = (string)paramList[0];
                var pageSize = 0;
                int.TryParse(Convert.ToString(paramList[1]), out pageSize);

                var pageIndex = 0;
                int.TryParse(Convert.ToString(paramList[2]), out pageIndex);

                var sortBy = string.Empty;

                DateTime? minimumUpdateDate = null;
                if (paramList.Count > 4 && !string.IsNullOrEmpty(Convert.ToString(paramList[4])))
                { minimumUpdateDate = Convert.ToDateTime(paramList[4]); }

                return _inventoryService.GetParentChildItemDetails(parentItemNumber, pageSize, pageIndex, sortBy, minimumUpdateDate);
            });
        }

        [AllowAnonymous]
        [HttpGet]
        public HttpResponseMessage GetChildItemList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call takes no arguments and returns its child item list directly.
                return _inventoryService.GetChildItemList();
            });
        }

        [AllowAnonymous]
        [HttpGet]
        public HttpResponseMessage GetWebstoreContractPriceList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string customerContracts = string.Empty;

                // An empty list sends an empty contract string. Otherwise index 0 is cast
                // directly, so a null element passes null to the service.
                if (paramList.Count > 0)
                {
                    customerContracts = (string)paramList[0];
                }

                return _inventoryService.GetWebstoreContractPriceList(customerContracts);
            });
        }

        #endregion
    }
}
