/*
 * Exposes inventory price-list maintenance as Web API actions. Each action is a thin wrapper: it
 * builds a lambda that calls one InvPriceListsService method and passes that lambda to the
 * inherited HandleException, which returns the HttpResponseMessage. The query-bound actions
 * forward their parameters by name and unchanged. The POST actions receive a positional ArrayList
 * and convert each element to the type the service parameter needs, so the client must send the
 * elements in the exact index order each action reads. Some POST actions also turn element 0 from
 * JSON text into an entity first. Apart from the service instance made in the constructor, the
 * controller keeps no state of its own.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using Newtonsoft.Json;


namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    /// <summary>
    /// The base class is written fully qualified because both System.Web.Http and
    /// Palladium.WebAPI.Controllers.Common are imported, and each supplies a type named
    /// ApiController, so the short name would be ambiguous.
    /// </summary>
    public class InvPriceListsController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Assigned only in the constructor and then shared by every action of this controller
        /// instance.
        /// </summary>
        private InvPriceListsService _invPriceListsService;

        public InvPriceListsController()
        {
            this._invPriceListsService = new InvPriceListsService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPriceLists(string SearchText)
        {
            // The service call sits inside the lambda, so it runs only when HandleException
            // invokes it, and any exception it throws arises inside that call; every action below
            // follows this pattern.
            return HandleException(() =>
            {
                return this._invPriceListsService.GetInvPriceLists(SearchText: SearchText);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPriceListsAllData(int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() =>
            {
                // Page number, page size and search text are passed in declaration order with no
                // range check here, so values such as zero or negative page numbers reach the
                // service as sent.
                return this._invPriceListsService.GetInvPriceListsAllData(pageNumber, pageSize, searchText);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeletePriceLists(string PriceList)
        {
            return HandleException(() =>
            {
                // This deletion is reached through an action marked as HttpGet, and the price list
                // is identified only by its name string.
                return _invPriceListsService.DeletePriceLists(PriceList: PriceList);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvTaxCodeList()
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetInvTaxCodeList();
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetPricelistsItemsMasterData(Guid uidPriceBasedID)
        {
            return HandleException(() =>
            {
                // The Guid comes from the query string; text that is not a valid Guid fails model
                // binding before this lambda is built.
                return _invPriceListsService.GetPricelistsItemsMasterData(uidPriceBasedID: uidPriceBasedID);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPriceListPricingData(Guid uidPriceBasedID, string pricelist, bool PL_InvSortDescription)
        {
            return HandleException(() =>
            {
                // All three values pass through by name, and the boolean sort flag is not examined
                // here.
                return _invPriceListsService.GetInvPriceListPricingData(uidPriceBasedID: uidPriceBasedID, pricelist: pricelist, PL_InvSortDescription: PL_InvSortDescription);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPriceListCategory(Guid uidPriceBasedID, string pricelist)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetInvPriceListCategory(uidPriceBasedID: uidPriceBasedID, pricelist: pricelist);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPriceListCatData()
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetInvPriceListCatData();
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPricelistByItemSetup(string strPricelist, Guid uidPriceBaseId)
        {
            return HandleException(() =>
            {
                // This action and the link-by-category action below take the same name-then-Guid
                // pair and differ only in the service method they call.
                return _invPriceListsService.GetInvPricelistByItemSetup(strPricelist: strPricelist, uidPriceBaseId: uidPriceBaseId);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPricelistLinkByCategory(string strPricelist, Guid uidPriceBaseId)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetInvPricelistLinkByCategory(strPricelist: strPricelist, uidPriceBaseId: uidPriceBaseId);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetMarkupByCategoryData(string pricelist, Guid uidPriceBasedID, bool isWithMarkUpByCat)
        {
            return HandleException(() =>
            {
                // The isWithMarkUpByCat flag is forwarded untouched; any branching on it happens
                // in the service.
                return _invPriceListsService.GetMarkupByCategoryData(pricelist: pricelist, uidPriceBasedID: uidPriceBasedID, isWithMarkUpByCat: isWithMarkUpByCat);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvDefaultItemData(string pricelist, Guid uidPriceBasedID)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetInvDefaultItemData(pricelist: pricelist, uidPriceBasedID: uidPriceBasedID);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetDefaultInvPriceListPricingData(bool pL_InvSortDescription, string pricelist)
        {
            return HandleException(() =>
            {
                // The three Default actions here share one signature (sort flag, then price list
                // name) and differ only in which service method they call.
                return _invPriceListsService.GetDefaultInvPriceListPricingData(pL_InvSortDescription: pL_InvSortDescription, pricelist: pricelist);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetDefaultInvSpecialPricing(bool pL_InvSortDescription, string pricelist)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetDefaultInvSpecialPricing(pL_InvSortDescription: pL_InvSortDescription, pricelist: pricelist);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetDefaultInvCashOnTender(bool pL_InvSortDescription, string pricelist)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetDefaultInvCashOnTender(pL_InvSortDescription: pL_InvSortDescription, pricelist: pricelist);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvBasePricelist(Guid uidLinkPricelistId)
        {
            return HandleException(() =>
            {
                // Keyed by the linked price list's Guid rather than by the price list name that
                // most actions above use.
                return _invPriceListsService.GetInvBasePricelist(uidLinkPricelistId: uidLinkPricelistId);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetPriceListByItem()
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetPriceListByItem();
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPricelistByItemData(int pricelistMasterId, Guid uidPriceBasedID, bool isNotAllItemsFixedPer)
        {
            return HandleException(() =>
            {
                // Integer master id, base Guid and flag are forwarded by name; the link-by-items
                // action below takes the same three values under capitalised names.
                return _invPriceListsService.GetInvPricelistByItemData(pricelistMasterId: pricelistMasterId, uidPriceBasedID: uidPriceBasedID, isNotAllItemsFixedPer: isNotAllItemsFixedPer);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAllInvPriceList(string strPartNumber)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetAllInvPriceList(strPartNumber: strPartNumber);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPricelistLinkByItems(int PricelistMasterId, Guid uidPriceBaseId, bool IsNotAllItemsFixedPer)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetInvPricelistLinkByItems(PricelistMasterId: PricelistMasterId, uidPriceBaseId: uidPriceBaseId, IsNotAllItemsFixedPer: IsNotAllItemsFixedPer);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeletePriceListData(Guid uidPriceBasedID)
        {
            return HandleException(() =>
            {
                // Removes data keyed by the price-base Guid alone, unlike DeletePriceLists above,
                // which uses the name string.
                return _invPriceListsService.DeletePriceListData(uidPriceBasedID: uidPriceBasedID);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvBasePricelistData(string strPricelist, DateTime startDate, DateTime endDate)
        {
            return HandleException(() =>
            {
                // Both dates are bound from the query and passed on with no check that startDate
                // comes before endDate.
                return _invPriceListsService.GetInvBasePricelistData(strPricelist: strPricelist, startDate: startDate, endDate: endDate);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage SelectIntPriceListType(Guid uidPriceBaseId)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.SelectIntPriceListType(uidPriceBaseId: uidPriceBaseId);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetRecordCount(Guid uidPriceBaseId, string strPriceList)
        {
            return HandleException(() =>
            {
                // The count is keyed by both the Guid and the price list name.
                return _invPriceListsService.GetRecordCount(uidPriceBaseId: uidPriceBaseId, strPriceList: strPriceList);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeletePriceListItemsAndItemsMasterData(int intMasterId)
        {
            return HandleException(() =>
            {
                // Keyed by the integer master id, not by the Guid.
                return _invPriceListsService.DeletePriceListItemsAndItemsMasterData(intMasterId: intMasterId);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetLinkToOtherPricelistForCategoryRecordCount(int intPricelistMasterId)
        {
            return HandleException(() =>
            {
                return _invPriceListsService.GetLinkToOtherPricelistForCategoryRecordCount(intPricelistMasterId: intPricelistMasterId);
            });
        }

        /// <summary>
        /// The price list links and markups below take the service's arguments in its own order.
        /// </summary>
        public HttpResponseMessage DeleteLinkToOtherPriceListCategory(int intPricelistMasterId)
        {
            // From here on the actions use an expression lambda instead of a block lambda, which
            // behaves the same; these first three carry no verb attribute.
            return HandleException(() => this._invPriceListsService.DeleteLinkToOtherPriceListCategory(intPricelistMasterId));
        }

        public HttpResponseMessage DeleteLinkToOtherPricelistItems(int intMasterId)
        {
            return HandleException(() => this._invPriceListsService.DeleteLinkToOtherPricelistItems(intMasterId));
        }

        public HttpResponseMessage GetLinkToOtherPricelistForItemsRecordCount(int intMasterId)
        {
            return HandleException(() => this._invPriceListsService.GetLinkToOtherPricelistForItemsRecordCount(intMasterId));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage InsertLinkToOtherPricelistCategory(ArrayList paramList)
        {
            // Layout: [0] int master id, [1] string, [2] string, [3] decimal, [4] string. For a
            // null element, Convert gives 0, an empty string or 0m. A list with fewer than five
            // elements makes the ArrayList indexer throw ArgumentOutOfRangeException inside the
            // lambda. For example, [12, "A", "B", 5.5, "X"] becomes (12, "A", "B", 5.5m, "X").
            return HandleException(() => this._invPriceListsService.InsertLinkToOtherPricelistCategory(Convert.ToInt32(paramList[0]), Convert.ToString(paramList[1]), Convert.ToString(paramList[2]), Convert.ToDecimal(paramList[3]), Convert.ToString(paramList[4])));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage InsertLinkToOtherPricelistItems(ArrayList paramList)
        {
            // Reads the same five-element layout as the category insert above, in the same order.
            return HandleException(() => this._invPriceListsService.InsertLinkToOtherPricelistItems(Convert.ToInt32(paramList[0]), Convert.ToString(paramList[1]), Convert.ToString(paramList[2]), Convert.ToDecimal(paramList[3]), Convert.ToString(paramList[4])));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage InsertUpdateInvAndInvPriceTable(ArrayList paramList)
        {
            // Element 0 becomes a string and element 1 a boolean. Convert.ToBoolean accepts a bool
            // or the text "True" or "False" in any letter case, throws FormatException for other
            // text, and gives false for null.
            return HandleException(() => this._invPriceListsService.InsertUpdateInvAndInvPriceTable(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1])));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage InsertUpdateMarkupOnCostByCategory(ArrayList paramList)
        {
            // Layout: [0] bool, [1] string, [2] decimal, [3] Guid, [4] string, [5] string. Element
            // 3 goes through Convert.ToString and then Guid.Parse, so a null or malformed value
            // throws FormatException.
            return HandleException(() => this._invPriceListsService.InsertUpdateMarkupOnCostByCategory(Convert.ToBoolean(paramList[0]), Convert.ToString(paramList[1]), Convert.ToDecimal(paramList[2]), Guid.Parse(Convert.ToString(paramList[3])), Convert.ToString(paramList[4]), Convert.ToString(paramList[5])));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage InsertUpdatePriceListMaster(ArrayList paramList)
        {
            // This is the longest layout, with seven elements: [0] Guid, [1] string, [2] int, [3]
            // int, [4] string, [5] decimal, [6] string; all seven indexes must be present.
            return HandleException(() => this._invPriceListsService.InsertUpdatePriceListMaster(Guid.Parse(Convert.ToString(paramList[0])), Convert.ToString(paramList[1]), Convert.ToInt32(paramList[2]), Convert.ToInt32(paramList[3]), Convert.ToString(paramList[4]), Convert.ToDecimal(paramList[5]), Convert.ToString(paramList[6])));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage InsertUpdatePricelistsCatBuyout(ArrayList paramList)
        {
            // Here the Guid is at index 1 after a leading boolean: [0] bool, [1] Guid, [2]–[4]
            // strings, [5] decimal.
            return HandleException(() => this._invPriceListsService.InsertUpdatePricelistsCatBuyout(Convert.ToBoolean(paramList[0]), Guid.Parse(Convert.ToString(paramList[1])), Convert.ToString(paramList[2]), Convert.ToString(paramList[3]), Convert.ToString(paramList[4]), Convert.ToDecimal(paramList[5])));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage InvPriceListInsertUpdateQuery(ArrayList paramList)
        {
            // Element 0 must be JSON text for InvPriceListHelperDataEntity, and elements 1 to 4
            // are four booleans read in order, so at least five elements are required.
            return HandleException(() => this._invPriceListsService.InvPriceListInsertUpdateQuery(JsonConvert.DeserializeObject<InvPriceListHelperDataEntity>(Convert.ToString(paramList[0])), Convert.ToBoolean(paramList[1]), Convert.ToBoolean(paramList[2]), Convert.ToBoolean(paramList[3]), Convert.ToBoolean(paramList[4])));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateMarkupOnCostByCategory(ArrayList paramList)
        {
            // A two-element layout: [0] Guid parsed from text, [1] string.
            return HandleException(() => this._invPriceListsService.UpdateMarkupOnCostByCategory(Guid.Parse(Convert.ToString(paramList[0])), Convert.ToString(paramList[1])));
        }


        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvPriceListsAllDataCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Unlike GetInvPriceListsAllData, which reads its search text from the query, this
                // count reads it from element 0 of the posted list.
                string searchText = Convert.ToString(paramList[0]);
                return _invPriceListsService.GetInvPriceListsAllDataCount(SearchText: searchText);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertUpdatePriceListProcess(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The same helper entity used by InvPriceListInsertUpdateQuery, but deserialized
                // here with no boolean flags.
                InvPriceListHelperDataEntity invData = JsonConvert.DeserializeObject<InvPriceListHelperDataEntity>(Convert.ToString(paramList[0]));
                return _invPriceListsService.InsertUpdatePriceListProcess(invData);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvPriceListsByDateList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strPriceList = Convert.ToString(paramList[0]);
                // The date stays as text and is not parsed here, so how its format is read is left
                // to the service.
                string strDate = Convert.ToString(paramList[1]);
                return _invPriceListsService.GetInvPriceListsByDateList(strPriceList, strDate);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvPriceListsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string pricelist = Convert.ToString(paramList[0]);
                // This action takes the price list name first and the Guid second, which is the
                // reverse of the Guid-first order used by the actions below.
                Guid uidPriceBasedID = Guid.Parse(Convert.ToString(paramList[1]));
                return _invPriceListsService.GetInvPriceListsData(pricelist, uidPriceBasedID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvPriceListCatBuyOut(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Guid uidPriceBasedID = Guid.Parse(Convert.ToString(paramList[0]));
                // The category text is forwarded as is; only element 0 is validated, by
                // Guid.Parse.
                string Category = Convert.ToString(paramList[1]);
                return _invPriceListsService.GetInvPriceListCatBuyOut(uidPriceBasedID, Category);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvSpecialPricing(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same Guid-first order as the action above; a null element throws FormatException.
                Guid uidPriceBasedID = Guid.Parse(Convert.ToString(paramList[0]));
                string pricelist = Convert.ToString(paramList[1]);
                return _invPriceListsService.GetInvSpecialPricing(uidPriceBasedID, pricelist);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvPriceListCashOnTenderData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same Guid-first, two-element layout as the special-pricing action above.
                Guid uidPriceBasedID = Guid.Parse(Convert.ToString(paramList[0]));
                string pricelist = Convert.ToString(paramList[1]);
                return _invPriceListsService.GetInvPriceListCashOnTenderData(uidPriceBasedID, pricelist);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertInvPriceData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Insert and update both deserialize element 0 to InvPriceListsEntity, so the client has
                // to send the same shape to both.
                InvPriceListsEntity priceData = JsonConvert.DeserializeObject<InvPriceListsEntity>(Convert.ToString(paramList[0]));
                return _invPriceListsService.InsertInvPriceData(priceData);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateInvPricelistsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                InvPriceListsEntity priceData = JsonConvert.DeserializeObject<InvPriceListsEntity>(Convert.ToString(paramList[0]));
                // Element 1 is the rate-update flag; a null element gives false, while a missing
                // element throws ArgumentOutOfRangeException before the service is called.
                bool blnIsRateUpdate = Convert.ToBoolean(paramList[1]);
                return _invPriceListsService.UpdateInvPricelistsData(priceData, blnIsRateUpdate);
            });
        }
    }


}
