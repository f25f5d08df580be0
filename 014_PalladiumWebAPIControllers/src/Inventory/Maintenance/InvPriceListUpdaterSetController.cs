/*
 * Exposes price-list maintenance as HTTP actions over one InvPricelistUpdaterSetService, created
 * with a false constructor argument. Parameterless GET actions return lookup data directly. POST
 * actions unpack a positional ArrayList by index and convert each slot to the type the service
 * method expects. Every call runs inside HandleException, and several actions carry a price-list
 * GUID and a date range together, so slot positions are part of the client contract.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.CommonEntity;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvPriceListUpdaterSetController : ApiController
    {
        InvPricelistUpdaterSetService _invPricelistUpdaterSetService;
        public InvPriceListUpdaterSetController()
        {
            // The boolean argument is fixed at false for every controller instance.
            _invPricelistUpdaterSetService = new InvPricelistUpdaterSetService(false);
        }

        [HttpGet]
        public HttpResponseMessage GetCoOptsDetails()
        {
            return HandleException(() => _invPricelistUpdaterSetService.GetCoOptsDetails());
        }

        /// <summary>
        /// Under Web API action selection, ActionName replaces the method name, so clients request
        /// GetInvCategoryist rather than GetInvCategoryList.
        /// </summary>
        [HttpGet]
        [System.Web.Http.ActionName("GetInvCategoryist")]
        public HttpResponseMessage GetInvCategoryList()
        {
            return HandleException(() => _invPricelistUpdaterSetService.GetInvCategoryList());
        }

        [HttpGet]
        public HttpResponseMessage GetAllPriceList()
        {
            return HandleException(() => _invPricelistUpdaterSetService.GetAllPriceList());
        }


        /// <summary>
        /// Slot 0 is the include-inactive flag and slot 1 the search text; no date value is read by
        /// this action.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPriceListsByDate(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool includesInactiveCheckBox = Convert.ToBoolean(paramList[0]);
                string searchText = Convert.ToString(paramList[1]);
                return _invPricelistUpdaterSetService.GetPriceListsByDate(includesInactiveCheckBox, searchText);
            });
        }


        /// <summary>
        /// Six slots in order: price-list text, base price GUID, description, from date, to date
        /// and include-inactive flag.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetFlxSellingCopyList(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string SQstrPriceList = Convert.ToString(paramList[0]);
                // Guid.Parse throws FormatException for anything not in GUID form. That includes a
                // null slot, because Convert.ToString has already turned it into an empty string.
                Guid PriceBasedID = Guid.Parse(Convert.ToString(paramList[1]));
                string PriceDescription = Convert.ToString(paramList[2]);
                DateTime FromDate = Convert.ToDateTime(paramList[3]);
                DateTime ToDate = Convert.ToDateTime(paramList[4]);
                bool includesInactiveCheckBox = Convert.ToBoolean(paramList[5]);
                return _invPricelistUpdaterSetService.GetFlxSellingCopyList(SQstrPriceList, PriceBasedID, PriceDescription, FromDate, ToDate, includesInactiveCheckBox);
            });
        }

        /// <summary>
        /// Slot 3 is the destination list and slot 4 the source. Swapping them only swaps the two
        /// values given to the service; nothing here can detect it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetFlxPLSellingCopyList(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string invCatList = Convert.ToString(paramList[0]);
                DateTime fromDate = Convert.ToDateTime(paramList[1]);
                DateTime toDate = Convert.ToDateTime(paramList[2]);
                string DestinationPricelist = Convert.ToString(paramList[3]);
                string SourcePricelist = Convert.ToString(paramList[4]);


                return _invPricelistUpdaterSetService.GetFlxPLSellingCopyList(invCatList, fromDate,  toDate,  DestinationPricelist,  SourcePricelist);
            });
        }

        /// <summary>
        /// Slots 0 to 2 are decimals (a null slot becomes 0), slots 3 and 4 are column names as
        /// text, and slot 5 is the category.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateInvPriceData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToDecimal parses text with the current culture, so "1,5" reads as 1.5
                // where comma is the decimal mark but as 15 where comma is a group separator.
                decimal purCost = Convert.ToDecimal(paramList[0]);
                decimal maxDisc = Convert.ToDecimal(paramList[1]);
                decimal minSell = Convert.ToDecimal(paramList[2]);
                string priceCol = Convert.ToString(paramList[3]);
                string listPriceCol = Convert.ToString(paramList[4]);

                string invCategory = Convert.ToString(paramList[5]);

                return _invPricelistUpdaterSetService.UpdateInvPriceData(purCost, maxDisc, minSell, priceCol, listPriceCol, invCategory);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPriceListDataForUpdatePriceList(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string SQListPriceCol= Convert.ToString(paramList[0]);

                return _invPricelistUpdaterSetService.GetPriceListDataForUpdatePriceList(SQListPriceCol);
            });
        }

        /// <summary>
        /// Slot 1 must be GUID text or Guid.Parse throws. Slot 3 becomes the decimal price.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateInvPriceBasedOnPricelistTracking(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PriceDescription = Convert.ToString(paramList[0]);
                Guid PriceBasedID = Guid.Parse(Convert.ToString(paramList[1]));
                string PriceList = Convert.ToString(paramList[2]);
                decimal Price = Convert.ToDecimal(paramList[3]);

                return _invPricelistUpdaterSetService.UpdateInvPriceBasedOnPricelistTracking(PriceDescription, PriceBasedID,PriceList,Price);
            });
        }

        /// <summary>
        /// Slot 0 is the entity as JSON text, deserialized with Json.NET; slot 1 is the check-state
        /// flag.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPricelistsLinkDetails(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                PricelistDetailsEntity pricelistDetailsDataEntity = JsonConvert.DeserializeObject<PricelistDetailsEntity>(Convert.ToString(paramList[0]));
                bool chkState = Convert.ToBoolean(paramList[1]);

                return _invPricelistUpdaterSetService.GetPricelistsLinkDetails(pricelistDetailsDataEntity, chkState);
            });
        }

        [HttpPost]
      
        public HttpResponseMessage GetPriceDataForPriceList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string priceList = Convert.ToString(paramList[0]);

                return _invPricelistUpdaterSetService.GetPriceDataForPriceList(priceList);
            });
        }

        /// <summary>
        /// Slot 0 is the effective date and slot 1 the expiry date. A null slot becomes
        /// DateTime.MinValue, so a missing bound reaches the service as the earliest representable
        /// date.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPriceListsByDateByDate(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                DateTime effectiveDate = Convert.ToDateTime(paramList[0]);
                DateTime expDate = Convert.ToDateTime(paramList[1]);

                return _invPricelistUpdaterSetService.GetPriceListsByDateByDate(effectiveDate, expDate);
            });
        }
    }
}
