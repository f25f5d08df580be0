/*
 * Maintains value-based pricing records by forwarding each action to one
 * InvValueBasedPricingsService instance and returning what HandleException builds from that call.
 * GET actions bind their values directly: paged listing, deletes by name or by Guid, copy and
 * single-record lookup. POST actions unpack a positional ArrayList in a fixed order, converting
 * elements to bool, string, Guid or DateTime, or deserializing JSON arrays of
 * ValueBasedPricingDTEntity. The position of every element is part of the request contract: a
 * value sent at the wrong index is converted as the wrong field or throws during conversion.
 */
using Palladium.BusinessService.Inventory;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvValueBasePricingsController : ApiController
    {

        /// <summary>
        /// Created in the constructor and shared by every action of this controller instance.
        /// </summary>
        InvValueBasedPricingsService _invValueBasedPricingsService;



        public InvValueBasePricingsController()
        {
            _invValueBasedPricingsService = new InvValueBasedPricingsService();
        }


        [HttpGet]
        public HttpResponseMessage GettblValueBasedData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            // Paging and filtering values go to the service unchanged; the controller does not
            // check pageNumber or pageSize for zero or negative values.
            return HandleException(() =>
            {
                return (_invValueBasedPricingsService.GettblValueBasedData(isActive, pageNumber, pageSize, searchText));
            });
        }

        [HttpGet]
        public HttpResponseMessage DeletetblValueBasedData(string valueBased)
        {
            return HandleException(() =>
            {
                return _invValueBasedPricingsService.DeletetblValueBasedData(valueBased);
            });
        }


        [HttpGet]
        public HttpResponseMessage DeletetblValueBasedAddEditData(Guid uidValueBasedId)
        {
            return HandleException(() =>
            {
                // Deletes by Guid identifier, whereas DeletetblValueBasedData above deletes by the
                // valueBased string.
                return _invValueBasedPricingsService.DeletetblValueBasedAddEditData(uidValueBasedId);
            });
        }

        [HttpGet]
        public HttpResponseMessage InvValueBasedPricingCopyData(ObservableCollection<ValueBasedEntity> valueBasedEntities, string valuBased)
        {
            return HandleException(() =>
            {
                return _invValueBasedPricingsService.InvValueBasedPricingCopyData(valueBasedEntities, valuBased);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetValueBasedData(string valueBased)
        {
            return HandleException(() =>
            {
                return (_invValueBasedPricingsService.GetValueBasedData(valueBased));
            });
        }



        [HttpPost]
        public HttpResponseMessage GetValueBasedDataCount(System.Collections.ArrayList paramList)
        {
            // Takes the same active flag and search text as GettblValueBasedData, without the
            // paging values. A null element 0 converts to false, and a null element 1 converts to
            // an empty string.
            return HandleException(() =>
            {
                var Isactive = Convert.ToBoolean(paramList[0]);
                var searchtext = Convert.ToString(paramList[1]);
                return (_invValueBasedPricingsService.GetValueBasedDataCount(Isactive, searchtext));
            });
        }


        [HttpPost]
        public HttpResponseMessage GettblValueBasedDetails(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var valueBased = Convert.ToString(paramList[0]);
                return (_invValueBasedPricingsService.GettblValueBasedDetails(valueBased));
            });
        }


        [HttpPost]
        public HttpResponseMessage GettblValueBasedDataSearch(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var searchText = Convert.ToString(paramList[0]);
                return (_invValueBasedPricingsService.GettblValueBasedDataSearch(searchText));
            });
        }



        [HttpPost]
        public HttpResponseMessage GetInvValueBasedPricingRefreshSubData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var searchTextForType = Convert.ToString(paramList[0]);
                var name = Convert.ToString(paramList[1]);
                return (_invValueBasedPricingsService.GetInvValueBasedPricingRefreshSubData(searchTextForType, name));
            });
        }


        [HttpPost]
        public HttpResponseMessage GetInvValueBasedPricingAddRefreshData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Guid.Parse throws FormatException when the text is not a GUID. A null element
                // becomes an empty string and fails the same way, so this endpoint always needs a
                // valid identifier.
                var uidValueBasedId = Guid.Parse(Convert.ToString(paramList[0]));
                return (_invValueBasedPricingsService.GetInvValueBasedPricingAddRefreshData(uidValueBasedId));
            });
        }


        [HttpPost]
        public HttpResponseMessage GetInvValueBasedPricingAddRefreshDataByCategory(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var category = Convert.ToString(paramList[0]);
                return (_invValueBasedPricingsService.GetInvValueBasedPricingAddRefreshDataByCategory(category));
            });
        }



        [HttpPost]
        public HttpResponseMessage InsertValueBasedData(System.Collections.ArrayList paramList)
        {
            // Expects five elements: the name and description as text at 0 and 1, then three flags
            // at 2 to 4. For example, ["VB1", "Bulk", true, false, false] sets only the mark-up
            // flag.
            return HandleException(() =>
            {
                var valueBased = Convert.ToString(paramList[0]);
                var description = Convert.ToString(paramList[1]);
                var isMarkUpVal = Convert.ToBoolean(paramList[2]);
                var isDiscountVal = Convert.ToBoolean(paramList[3]);
                var isMatrix = Convert.ToBoolean(paramList[4]);
                return (_invValueBasedPricingsService.InsertValueBasedData(valueBased, description, isMarkUpVal,
                    isDiscountVal, isMatrix));
            });
        }


        [HttpPost]
        public HttpResponseMessage UpdateValueBasedData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Expects eleven elements, 0 to 10. Unlike InsertValueBasedData, the record
                // identifier is the last element (10), not the first, and element 0 is a flag
                // rather than a name. Elements 5 to 8 are four more flags, and 9 is the price
                // calculation text. A body with ten elements throws at index 10.
                var isPricingBasedVal = Convert.ToBoolean(paramList[0]);
                var description = Convert.ToString(paramList[1]);
                var isMarkUpVal = Convert.ToBoolean(paramList[2]);
                var isDiscountVal = Convert.ToBoolean(paramList[3]);
                var isMatrix = Convert.ToBoolean(paramList[4]);
                var isPriRegularSetPricesNoMatrix = Convert.ToBoolean(paramList[5]);
                var isPriRegularSetPricesWithMatrix = Convert.ToBoolean(paramList[6]);
                var isPriAdjustUsingSameCalcSource = Convert.ToBoolean(paramList[7]);
                var isPriAdjustUsingSameCalcSourceDiffUOM = Convert.ToBoolean(paramList[8]);
                var priceMethodCalc = Convert.ToString(paramList[9]);
                var valueBasedId = Convert.ToString(paramList[10]);
                return (_invValueBasedPricingsService.UpdateValueBasedData(isPricingBasedVal, description, isMarkUpVal,
                    isDiscountVal, isMatrix, isPriRegularSetPricesNoMatrix, isPriRegularSetPricesWithMatrix,
                    isPriAdjustUsingSameCalcSource, isPriAdjustUsingSameCalcSourceDiffUOM, priceMethodCalc, valueBasedId));
            });
        }


        [HttpPost]
        public HttpResponseMessage InvValueBasedSavePricingData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var uidValueBasedId = Guid.Parse(Convert.ToString(paramList[0]));
                var cValueBasedPricingID = Convert.ToString(paramList[1]);
                // Convert.ToDateTime parses text using the current culture and turns a null
                // element into DateTime.MinValue, so an omitted date reaches the service as that
                // minimum value rather than failing.
                var dEffectiveDate = Convert.ToDateTime(paramList[2]);
                var dExpirationDate = Convert.ToDateTime(paramList[3]);
                var IsDefault = Convert.ToBoolean(paramList[4]);
                return (_invValueBasedPricingsService.InvValueBasedSavePricingData(uidValueBasedId, cValueBasedPricingID, dEffectiveDate,
                    dExpirationDate, IsDefault));
            });
        }


        [HttpPost]
        public HttpResponseMessage InvValueBasedSavePricingDTData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Elements 0 to 2 are three JSON arrays deserialized to the same element type, in
                // the fixed order matrix rows, inclusions, exclusions. The Guid at index 3 must
                // parse or the whole call throws before the service runs, and the identifiers and
                // updatedBy follow at 4 to 6.
                var matrixDTEntities = JsonConvert.DeserializeObject<ObservableCollection<ValueBasedPricingDTEntity>>(Convert.ToString(paramList[0]));
                var inventoryInclusionEntities = JsonConvert.DeserializeObject<ObservableCollection<ValueBasedPricingDTEntity>>(Convert.ToString(paramList[1]));
                var inventoryExclusionsEntities = JsonConvert.DeserializeObject<ObservableCollection<ValueBasedPricingDTEntity>>(Convert.ToString(paramList[2]));
                var uidValueBasedPricingId = Guid.Parse(Convert.ToString(paramList[3]));
                var cValueBasedId = Convert.ToString(paramList[4]);
                var cValueBasedPricingID = Convert.ToString(paramList[5]);
                var updatedBy = Convert.ToString(paramList[6]);
                return (_invValueBasedPricingsService.InvValueBasedSavePricingDTData(matrixDTEntities,
                    inventoryInclusionEntities, inventoryExclusionsEntities, uidValueBasedPricingId, cValueBasedId,
                     cValueBasedPricingID, updatedBy));
            });
        }
    }
}
