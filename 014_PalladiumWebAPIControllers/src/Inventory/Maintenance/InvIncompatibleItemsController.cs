/*
 * Serves the incompatible-storage setup. It looks up categories, their subcategories and the
 * stored details for a category/subcategory pair, deletes those details, and saves them. The read
 * and delete actions forward their query arguments unchanged to InvIncompatibleItemsService inside
 * HandleException. The save action instead receives one positional ArrayList and converts each
 * slot to the type the service expects before calling it, so the client must send the slots in a
 * fixed order.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using System;
using System.Collections;
using System.Net.Http;
using System.Collections.ObjectModel;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvIncompatibleItemsController : ApiController
    {
        /// <summary>
        /// Set once in the constructor; every action of the instance uses it.
        /// </summary>
        private InvIncompatibleItemsService _invIncompatibleItemsService;
        public InvIncompatibleItemsController()
        {
            _invIncompatibleItemsService = new InvIncompatibleItemsService();
        }

        [HttpGet]
        public HttpResponseMessage GetCategoryFromIncompatibleStorageSubCat()
        {
            return HandleException(() => _invIncompatibleItemsService.GetCategoryFromIncompatibleStorageSubCat());
        }

        [HttpGet]
        public HttpResponseMessage GetIncompatibleStorageSubCatDetails(string category, string subCategory)
        {
            return HandleException(() => _invIncompatibleItemsService.GetIncompatibleStorageSubCatDetails(category, subCategory));
        }

        [HttpGet]
        public HttpResponseMessage GetSubCategoryForCategory(string category)
        {
            return HandleException(() => _invIncompatibleItemsService.GetSubCategoryForCategory(category));
        }

        [HttpGet]
        public HttpResponseMessage GetInvSubCat(string category, string subCategory)
        {
            return HandleException(() => _invIncompatibleItemsService.GetInvSubCat(category, subCategory));
        }

        [HttpDelete]
        public HttpResponseMessage DeleteIncompatibleStorageSubCatDetails(string category, string subCategory)
        {
            return HandleException(() => _invIncompatibleItemsService.DeleteIncompatibleStorageSubCatDetails(category, subCategory));
        }

        [HttpPost]
        [System.Web.Http.ActionName("SaveIncompatibleItemDetails")]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slots are 0 the item-load flag, 1 the entity list as JSON, 2 the search combo
                // text, 3 the category and 4 the subcategory. A list shorter than five throws
                // ArgumentOutOfRangeException at the first missing index. Convert turns a null
                // slot into false or an empty string.
                bool isItemLoad = Convert.ToBoolean(paramList[0]);
                // Convert.ToString accepts slot 1 either as a JSON string or as a parsed JSON
                // token, whose ToString yields JSON text, so both shapes deserialize into the same
                // collection.
                ObservableCollection<Entities.AccountsReceivable.IncompatibleStorageSubCatEntity> incompatibleStorageSubCatEntityList = JsonConvert.DeserializeObject<ObservableCollection<Entities.AccountsReceivable.IncompatibleStorageSubCatEntity>>(Convert.ToString(paramList[1]));
                string strCmbxSearch = Convert.ToString(paramList[2]);
                string strCategory = Convert.ToString(paramList[3]);
                string strSubCategory = Convert.ToString(paramList[4]);

                return _invIncompatibleItemsService.SaveIncompatibleItemDetails(isItemLoad, incompatibleStorageSubCatEntityList, strCmbxSearch, strCategory, strSubCategory);
            });
        }
    }
}
