/*
 * Serves the customer price-list report over HTTP. Every action hands a delegate to
 * HandleException and returns its result as the response. The delegate calls the one
 * RptCustPricelistSetupService that the constructor creates. Most actions pass their query values
 * straight to the service. The report-data action instead unpacks a positional ArrayList body and
 * converts each slot to the type the service takes. Because that body is read by index, the client
 * must send its twelve values in exactly the order they are read, and inserting a value would
 * shift every later slot.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using Newtonsoft.Json;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustPricelistSetupController : ApiController
    {
        /// <summary>
        /// Created once in the constructor and shared by every action; no action reassigns it, so
        /// all calls on one controller instance go to the same service object.
        /// </summary>
        readonly RptCustPricelistSetupService _rptCustPricelistSetupService;

        public RptCustPricelistSetupController()
        {
            _rptCustPricelistSetupService = new RptCustPricelistSetupService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetPricelist()
        {
            return HandleException(() => _rptCustPricelistSetupService.GetPricelist());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetPriceListByCust(string customerName)
        {
            return HandleException(() => _rptCustPricelistSetupService.GetPriceListByCust(customerName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetPriceListsByDate(string SelectedIncDescList)
        {
            // The query key clients must use is SelectedIncDescList, while the service method
            // called is GetPriceListByDate; renaming this parameter changes the key the request
            // has to carry.
            return HandleException(() => _rptCustPricelistSetupService.GetPriceListByDate(SelectedIncDescList));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustomerInfoByUsername(bool isShowCustInactiveChecked, string searchTextCustomer, string userName)
        {
            // The three values are forwarded in the order the service declares them; the inactive
            // flag comes first here, unlike the item lookups below, where the user name is last
            // after two flags.
            return HandleException(() => _rptCustPricelistSetupService.GetCustomerInfoByUsername(isShowCustInactiveChecked, searchTextCustomer, userName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAllItem(bool blnBPToolsMode, bool shortDesc, string userName)
        {
            return HandleException(() => _rptCustPricelistSetupService.GetAllItem(blnBPToolsMode, shortDesc, userName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetItemsByCategory(bool isShowCustInactiveChecked, bool blnBPToolsMode, string userName)
        {
            return HandleException(() => _rptCustPricelistSetupService.GetItemsByCategory(isShowCustInactiveChecked, blnBPToolsMode, userName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetItem(bool blnBPToolsMode, bool shortDesc, string userName)
        {
            return HandleException(() => _rptCustPricelistSetupService.GetItem(blnBPToolsMode, shortDesc, userName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetItemService(bool blnBPToolsMode, bool shortDesc, string userName)
        {
            return HandleException(() => _rptCustPricelistSetupService.GetItemService(blnBPToolsMode, shortDesc, userName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetItemBuyOut(bool blnBPToolsMode, bool shortDesc, string userName)
        {
            return HandleException(() => _rptCustPricelistSetupService.GetItemBuyOut(blnBPToolsMode, shortDesc, userName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetPricelistByUID(Guid uid)
        {
            return HandleException(() => _rptCustPricelistSetupService.GetPricelistByUID(uid));
        }

        [System.Web.Mvc.HttpPost]
        [System.Web.Http.ActionName("GetCustPricelistReportData")]
        public HttpResponseMessage GetPricelistByUID(ArrayList arrayPara)
        {
            // All conversions run inside the delegate, so a missing slot or an unparsable value is
            // raised within HandleException rather than before it is called.
            return HandleException(() =>
            {
                // Slots 0 and 1 are turned back into text with Convert.ToString and deserialized
                // as JSON, so each must carry a JSON array of inventory objects rather than a
                // plain value.
                var selectedEntities = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(arrayPara[0]));
                var inventoryEntities = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(arrayPara[1]));
                var custList = Convert.ToString(arrayPara[2]);
                var strCustomer = Convert.ToString(arrayPara[3]);
                // Convert.ToBoolean accepts a real boolean or the text true or false in any letter
                // case; text such as 1 throws FormatException.
                var blnService = Convert.ToBoolean(arrayPara[4]);
                var blnGroup = Convert.ToBoolean(arrayPara[5]);
                var blnActivePrice = Convert.ToBoolean(arrayPara[6]);
                var blnInactiveCustomers = Convert.ToBoolean(arrayPara[7]);
                var blnStar1item = Convert.ToBoolean(arrayPara[8]);
                var blnStar1service = Convert.ToBoolean(arrayPara[9]);
                var blnALLITEMS = Convert.ToBoolean(arrayPara[10]);
                // Guid.Parse throws FormatException unless slot 11 holds a well-formed GUID
                // string, so every report request must include a price-list uid in that position.
                var pricelistedituid = Guid.Parse(Convert.ToString(arrayPara[11]));

                return _rptCustPricelistSetupService.GetCustPricelistReportData(
                    selectedEntities, inventoryEntities, custList, strCustomer,
                    blnService, blnGroup, blnActivePrice, blnInactiveCustomers,
                    blnStar1item, blnStar1service, blnALLITEMS, pricelistedituid);
            });
        }
    }
}
