/*
 * Exposes delivery advice operations over HTTP by forwarding each action's arguments to one
 * DeliveryAdviceService and returning what HandleException produces from the deferred call.
 * Several reads come in pairs: a GET that takes an id, and a POST that takes an ArrayList whose
 * first element is converted with Convert.ToString and passed as that id. Both members of a pair
 * reach the same service method. POST actions with ArrayList bodies read their elements by
 * position, so clients must send the elements in the order each action reads them. The controller
 * keeps no state beyond the service reference.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using Palladium.Entities;
using Newtonsoft.Json.Linq;
using Palladium.Entities.CommonEntity;

namespace Palladium.WebAPI.Controllers.AccountsReceivable
{
    public class DeliveryAdviceController : Common.ApiController
    {
        /// <summary>
        /// Built once in the constructor and readonly, so every action in a controller instance
        /// calls through this same service object.
        /// </summary>
        private readonly DeliveryAdviceService _deliveryAdviceService;
        public DeliveryAdviceController()
        {
            _deliveryAdviceService = new DeliveryAdviceService();
        }
        [HttpGet]
        public HttpResponseMessage GetOrdDADocIDCount(string id)
        {
            // The service call is wrapped in a lambda so that it runs inside HandleException
            // rather than before it is called.
            return HandleException(() => _deliveryAdviceService.GetOrdDADocIDCount(id));
        }
        [HttpPost]
        public HttpResponseMessage GetOrdDADocIDCount(ArrayList paramList)
        {
            // Convert.ToString turns a null first element into an empty string. An empty list
            // throws when index 0 is read, and because that read happens inside the lambda,
            // HandleException still receives it.
            return HandleException(() => _deliveryAdviceService.GetOrdDADocIDCount(Convert.ToString(paramList[0])));
        }

        [HttpGet]
        public HttpResponseMessage GetJourID(string id)
        {
            return HandleException(() => _deliveryAdviceService.GetJourID(id));
        }

        [HttpGet]
        public HttpResponseMessage GetDimensionProfilesCount()
        {
            return HandleException(() => _deliveryAdviceService.GetDimensionProfilesCount());
        }

        [HttpGet]
        public HttpResponseMessage GetDeliveryAdviceNumber()
        {
            return HandleException(() => _deliveryAdviceService.GetDeliveryAdviceNumber());
        }

        [HttpGet]
        public HttpResponseMessage GetCompanyInformation()
        {
            return HandleException(() => _deliveryAdviceService.GetCompanyInformation());
        }

        [HttpGet]
        public HttpResponseMessage GetSerialLotType()
        {
            return HandleException(() => _deliveryAdviceService.GetSerialLotTypes());
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocDADTData(string id)
        {
            return HandleException(() => _deliveryAdviceService.GetOrderDocDADTData(id));
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocLoadSO(string id, String tempGuid = "")
        {
            // When the query string omits tempGuid it defaults to an empty string, and the POST
            // overload below passes that same empty value, so both overloads make the same service
            // call for the same document number.
            return HandleException(() => _deliveryAdviceService.GetOrderDocLoadSO(id, tempGuid));
        }

        [HttpPost]
        public HttpResponseMessage GetOrderDocLoadSO(ArrayList paramList)
        {
            return HandleException(() => _deliveryAdviceService.GetOrderDocLoadSO(Convert.ToString(paramList[0]), ""));
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocLoadSOMobile(string id, bool id1, string id2 = "")
        {
            // The id1 flag and the optional id2 string are forwarded unchanged; id2 defaults to an
            // empty string like tempGuid in GetOrderDocLoadSO.
            return HandleException(() => _deliveryAdviceService.GetOrderDocLoadSOMobile(id, id1, id2));
        }

        [HttpGet]
        public HttpResponseMessage InvTrackIDCount(string SQDoc)
        {
            return HandleException(() => _deliveryAdviceService.InvTrackIDCount(SQDoc));
        }

        [HttpGet]
        public HttpResponseMessage COGSCount(long SQInvTrackID, string SQNumber, string SQLocation, int SQLineNo, int SQMainLineNo)
        {
            // All five parameters are simple types, so Web API binds them from query-string keys
            // whose names must match these parameter names.
            return HandleException(() => _deliveryAdviceService.COGSCount(SQInvTrackID, SQNumber, SQLocation, SQLineNo, SQMainLineNo));
        }

        [HttpPost]
        public HttpResponseMessage InsertingContraSerialLotNumberTracking(CustomSetDARemoveDocumentEntity customSetDARemoveDocumentEntity)
        {
            return HandleException(() => _deliveryAdviceService.InsertingContraSerialLotNumberTracking(customSetDARemoveDocumentEntity));
        }

        [HttpPost]
        public HttpResponseMessage InvEntriesOperations(CustomSetDARemoveDocumentEntity customSetDARemoveDocumentEntity)
        {
            return HandleException(() => _deliveryAdviceService.InvEntriesOperations(customSetDARemoveDocumentEntity));
        }

        [HttpPost]
        public HttpResponseMessage SaveSalesBOM(List<InvBOMEntity> listBOM, String strDocID, bool isAdjust)
        {
            return HandleException(() => _deliveryAdviceService.SaveSalesBOM(listBOM, strDocID, isAdjust));
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocLoadSOForGRV(string docNumber, string grvDocNumber, string tempGuid)
        {
            return HandleException(() => _deliveryAdviceService.GetOrderDocLoadSOForGRV(docNumber, grvDocNumber, tempGuid));
        }

        [HttpGet]
        public HttpResponseMessage GetPriceListByDocDate(string partNumber, String priceList, DateTime docDate)
        {
            return HandleException(() => _deliveryAdviceService.GetPriceListByDocDate(partNumber, priceList, docDate));
        }

        [HttpGet]
        public HttpResponseMessage GetInvTrackingDTBinData(string docNumber)
        {
            return HandleException(() => _deliveryAdviceService.GetInvTrackingDTBinData(docNumber));
        }

        [HttpPost]
        public HttpResponseMessage UpdateOrderDocDAEmail(string docNumber)
        {
            // docNumber is a simple type, so even on this POST action Web API binds it from the
            // URI rather than from the request body.
            return HandleException(() => _deliveryAdviceService.UpdateOrderDocDAEmail(docNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetInvTypeForBOM(string partNumber, string location)
        {
            return HandleException(() => _deliveryAdviceService.GetInvTypeForBOM(partNumber, location));
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocDADTForLoadSO(string id)
        {
            return HandleException(() => _deliveryAdviceService.GetOrderDocDADTForLoadSO(id));
        }

        [HttpPost]
        public HttpResponseMessage GetOrderDocDADTForLoadSO(ArrayList paramList)
        {
            // POST twin of the GET above; the first body element becomes the document id passed to
            // the service.
            return HandleException(() => _deliveryAdviceService.GetOrderDocDADTForLoadSO(Convert.ToString(paramList[0])));
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocDADTForLoadSOMobile(string id, bool id1)
        {
            return HandleException(() => _deliveryAdviceService.GetOrderDocDADTForLoadSOMobile(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage GetUserData(string id)
        {
            return HandleException(() => _deliveryAdviceService.GetUserData(id));
        }

        [HttpPost]
        public HttpResponseMessage OptDocLinesUpdate(List<OptDocLinesGridDataFillEntity> id)
        {
            return HandleException(() => _deliveryAdviceService.OptDocLinesUpdate(id));
        }

        [HttpGet]
        public HttpResponseMessage GetStockQtyRemaining(string id, string id1)
        {
            return HandleException(() => _deliveryAdviceService.GetStockQtyRemaining(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage GetDataFromInvInvExt(string id, string id1)
        {
            return HandleException(() => _deliveryAdviceService.GetDataFromInvInvExt(id, id1));
        }

        [HttpPost]
        public HttpResponseMessage RemoveDocumentDML(ArrayList paramList)
        {
            // Body elements of an ArrayList arrive from Json.NET as JObject, so the entity is
            // converted explicitly, as ProcessDeliveryAdvice does.
            return HandleException(() => _deliveryAdviceService.RemoveDocumentDML(((JObject)paramList[0]).ToObject<CustomSetDARemoveDocumentEntity>()));
        }

        [HttpGet]
        public HttpResponseMessage GetCOG(string id, string id1)
        {
            return HandleException(() => _deliveryAdviceService.GetCOG(id, id1));
        }

        
        [HttpGet]
        public HttpResponseMessage GetOrderDocDADTDataForRecord(string id)
        {
            return HandleException(() => _deliveryAdviceService.GetOrderDocDADTDataForRecord(id));
        }

        [HttpPost]
        public HttpResponseMessage GetOrderDocDADTDataForRecord(ArrayList paramList)
        {
            return HandleException(() => _deliveryAdviceService.GetOrderDocDADTDataForRecord(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage ProcessDeliveryAdvice(ArrayList paramList)
        {

            // The first element arrives as a JObject and is converted to DAHelperEntity here,
            // before HandleException is entered, so a failed cast or conversion at this step does
            // not pass through HandleException.
            var daHelperEntity = ((JObject)paramList[0]).ToObject<DAHelperEntity>();

            return HandleException(() => _deliveryAdviceService.ProcessDeliveryAdvice(daHelperEntity));
        }

        [HttpGet]
        public HttpResponseMessage NavigateDeliveryAdviceByCustomer(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Elements are read in the order customer number, current document number, then
                // direction. For example, ["C100", "DA0005", true] passes customer "C100", current
                // document "DA0005" and isPrev true. The direct string casts throw
                // InvalidCastException if an element is not a string, while Convert.ToBoolean
                // accepts a bool or the text "true"/"false".
                string customerNumber = (string)paramList[0];
                string currentOrdDocNumber = (string)paramList[1];
                bool isPrev = Convert.ToBoolean(paramList[2]);

                return _deliveryAdviceService.NavigateDocumentNumberByCustomer(customerNumber, currentOrdDocNumber, isPrev);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetJournalId(string id)
        {
            return HandleException(() => _deliveryAdviceService.GetJournalId(id));
        }

        [HttpGet]
        public HttpResponseMessage GetPickTicketsBinData(string id, string id1, string id2, string id3)
        {
            return HandleException(() => _deliveryAdviceService.GetPickTicketsBinData(id, id1, id2, id3));
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocDADTBin(string id)
        {
            return HandleException(() =>
            {
                // The block-bodied lambda behaves the same as the expression-bodied form used by
                // the other actions.
                return _deliveryAdviceService.GetOrderDocDADTBin(id);
            });
        }

        /// <summary>
        /// This action has no verb attribute and its name does not start with an HTTP verb, so Web
        /// API's naming convention makes it respond to POST.
        /// </summary>
        public HttpResponseMessage UpdateOrderDocDAPrint(string id)
        {
            return HandleException(() =>
            {
                return _deliveryAdviceService.UpdateOrderDocDAPrint(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage CheckForSOOpen(string id)
        {
            return HandleException(() => _deliveryAdviceService.CheckForSOOpen(id));
        }

        [HttpPost]
        public HttpResponseMessage CheckForSOOpen(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // POST twin of the GET CheckForSOOpen; as in the other pairs, the first body
                // element is converted with Convert.ToString and used as the id.
                return _deliveryAdviceService.CheckForSOOpen(Convert.ToString(paramList[0]));
            });
        }

        [HttpGet]
        public HttpResponseMessage NavigateDeliveryAdviceByNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The element order here differs from NavigateDeliveryAdviceByCustomer: the
                // direction comes second and the current document number third. For example,
                // ["DA", "false", "DA0005"] gives docCategory "DA", isPrev false and current
                // document "DA0005".
                string docCategory = (string)paramList[0];
                bool isPrev = Convert.ToBoolean(paramList[1]);
                string currentOrdDocNumber = (string)paramList[2];

                return _deliveryAdviceService.NavigateDocumentNumberByNumber(docCategory, isPrev, currentOrdDocNumber);
            });
        }
    }
}
