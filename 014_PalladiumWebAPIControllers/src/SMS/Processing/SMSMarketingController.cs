/*
 * Serves SMS marketing lookups and customer selection. The price-list, option-field and field-data
 * actions forward straight to the controller's SMSMarketingService. GetMarketingCustomers first
 * unpacks a positional argument list, then calls the service. Every service call runs inside the
 * inherited HandleException helper, which returns the HttpResponseMessage.
 */
using Palladium.BusinessService.SMS;
using Palladium.Common;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.SMS.Processing
{
    public class SMSMarketingController : ApiController
    {
        private readonly SMSMarketingService _smsMarketingService;
        
        public SMSMarketingController()
        {
            _smsMarketingService = new SMSMarketingService();
        }

        public HttpResponseMessage GetPriceLists()
        {
            return HandleException(() => _smsMarketingService.GetPriceLists());
        }

        public HttpResponseMessage GetRecOptionFields()
        {
            return HandleException(() => _smsMarketingService.GetRecOptionFields());
        }

        public HttpResponseMessage GetFieldData(int id)
        {
            return HandleException(() => _smsMarketingService.GetFieldData(id));
        }
        
        [HttpPost]
        public HttpResponseMessage GetMarketingCustomers(ArrayList paramList)
        {
            // paramList is read by position: indexes 0–4 are the five filter flags, 5–6 the
            // currency and price list, 7–8 the date range, 9 the field id and 10 its value. A
            // client must send all eleven entries in this order. This unpacking runs before the
            // lambda, so a short list or an unconvertible entry throws outside HandleException.
            var isAll = Convert.ToBoolean(paramList[0]);
            var isPriceList = Convert.ToBoolean(paramList[1]);
            var isBetween = Convert.ToBoolean(paramList[2]);
            var isBetweenWithout = Convert.ToBoolean(paramList[3]);
            var isOptionalField = Convert.ToBoolean(paramList[4]);

            var homeCurrency = Convert.ToString(paramList[5]);
            var pricelist = Convert.ToString(paramList[6]);
            var startDate = Convert.ToDateTime(paramList[7]);
            var endDate = Convert.ToDateTime(paramList[8]);
            // Convert.ToInt16 limits the field id to -32768..32767 before it widens to int. For
            // example, "7" becomes 7 and a null entry becomes 0.
            int selectedField = Convert.ToInt16(paramList[9]);
            var selectdFieldData = Convert.ToString(paramList[10]);

            
            return HandleException(() => _smsMarketingService.GetMarketingCustomers(isAll, isPriceList, isBetween, isBetweenWithout, isOptionalField, homeCurrency, pricelist, startDate
       ,
       endDate
       ,
       selectedField
       ,
       selectdFieldData));
        }

    }
}
