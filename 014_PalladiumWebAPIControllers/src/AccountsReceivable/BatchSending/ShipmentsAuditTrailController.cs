/*
 * Feeds the shipments audit trail through ShipmentsAuditTrailService. Delivery method and customer
 * lookups use GET, while filtered data, report data and updates use POST. POST bodies are
 * ArrayLists read by position and converted with Convert methods. These map a null slot to false,
 * DateTime.MinValue or an empty string instead of throwing.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.BatchSending
{
    public class ShipmentsAuditTrailController : Common.ApiController
    {
        private readonly ShipmentsAuditTrailService _shipmentsAuditTrailService;

        public ShipmentsAuditTrailController() {
            _shipmentsAuditTrailService = new ShipmentsAuditTrailService();
        }
        [HttpGet]
        public HttpResponseMessage GetDeliveryMethodsCodeList() {
            return HandleException(() =>
           {
               return _shipmentsAuditTrailService.GetDeliveryMethodsCodeList();
           });
        }

        [HttpPost]
        public HttpResponseMessage GetShipmentsAuditTrailData(ArrayList paramList) {
            return HandleException(() =>
           {
               // Reads seven positional slots: booleans at 0, 1, 4 and 5, a date range at 2 and 3,
               // and a string at 6. For example, a slot holding the string "false" converts to
               // false.
               return _shipmentsAuditTrailService.GetShipmentsAuditTrailData(Convert.ToBoolean(paramList[0]), Convert.ToBoolean(paramList[1]), Convert.ToDateTime(paramList[2]), Convert.ToDateTime(paramList[3]), Convert.ToBoolean(paramList[4]), Convert.ToBoolean(paramList[5]), Convert.ToString(paramList[6]));
           });
        }

        [HttpGet]
        public HttpResponseMessage GetAllDeliveryMethods()
        {
        return HandleException(() =>
            {
                return _shipmentsAuditTrailService.GetAllDeliveryMethods();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetAllCustomerInfo()
        {
            return HandleException(() =>
           {
               return _shipmentsAuditTrailService.GetAllCustomerInfo();
           });
        }
        [HttpPost]
        public HttpResponseMessage UpdateShipmentAuditTrailData(ArrayList paramList)
        {
            // Both id lists are parsed before HandleException runs, so a null slot or text that is
            // not a JSON array throws from the action. Slot 0 holds invoice ids and slot 1 holds
            // order ids.
            var jsonObjInvList = JArray.Parse(paramList[0].ToString());
            List<string> invoiceIDList = jsonObjInvList.ToObject<List<string>>();
            var jsonObjOrderList = JArray.Parse(paramList[1].ToString());
            List<string> orderIDList = jsonObjOrderList.ToObject<List<string>>();
            return HandleException(() =>
            {
                return _shipmentsAuditTrailService.UpdateShipmentAuditTrailData(invoiceIDList, orderIDList);
            });
        }

        /// <summary>
        /// This is routed as POST because its list parameter is bound from the request body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetShipmentAuditTrailReportData(ArrayList paramList) {
            return HandleException(() =>
            {
                // Slot 0 is the string, slot 1 the flag, and slots 2 and 3 the dates, the same
                // date positions as in GetShipmentsAuditTrailData.
                return _shipmentsAuditTrailService.GetShipmentAuditTrailReportData(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1]), Convert.ToDateTime(paramList[2]), Convert.ToDateTime(paramList[3]));
            });
        }
    }
}
