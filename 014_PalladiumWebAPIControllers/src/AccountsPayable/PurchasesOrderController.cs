/*
 * Serves purchase-order, approval and notification requests by spreading them across four services
 * that the constructor creates. PurchasesOrderService handles lookups and approval amounts,
 * PurchaseOrderService handles order editing and the approval workflow, GoodsReceivingService
 * supplies order document data, and PurchasesService returns approval limits by group and
 * requisition users. Each action calls one service method inside the inherited HandleException.
 * POST actions that take an ArrayList read values by position from a JSON array body. Two of them
 * read the array before entering HandleException, so their parsing errors are raised outside it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;

using Newtonsoft.Json.Linq;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers.AccountsPayable
{
    public class PurchasesOrderController : Common.ApiController
    {
        /// <summary>
        /// These fields are not readonly but are assigned only in the constructor, so each
        /// controller instance gets its own set.
        /// </summary>
        PurchaseOrderService _objPurchaseOrderService;
        PurchasesOrderService _purchasesOrderService;
        GoodsReceivingService _objGoodsReceivingService;

        private readonly PurchasesService _purchasesService;

        public PurchasesOrderController()
        {
            _purchasesOrderService = new PurchasesOrderService();
            _objPurchaseOrderService = new PurchaseOrderService();
            _objGoodsReceivingService = new GoodsReceivingService();
            _purchasesService = new PurchasesService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllCategories()
        {
            return HandleException(() =>
            {
                return _purchasesOrderService.GetAllCategories();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllVendors()
        {
            return HandleException(() =>
            {
                return _purchasesOrderService.GetAllVendors();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllPricelists()
        {
            return HandleException(() =>
            {
                return _purchasesOrderService.GetAllPricelists();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAllLocations(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 is the location option. A JSON null becomes an empty string, while an
                // empty array throws from the indexer inside HandleException.
                string option = Convert.ToString(paramList[0]);
                return _purchasesOrderService.GetAllLocations(option);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPurchaseOrderDetails(ArrayList paramList)
        {

            return HandleException(() =>
            {
                // The body must be an array of four elements in this order: plHeaderId, vendor
                // name, expected date, location, for example ["12","VendorA","","Main"].
                // expectedDate stays a string, so the service decides how to read it. Fewer than
                // four elements makes the indexer throw.
                string plHeaderId = Convert.ToString(paramList[0]);
                string vendorName = Convert.ToString(paramList[1]);
                string expectedDate = Convert.ToString(paramList[2]);
                string location = Convert.ToString(paramList[3]);

                return _purchasesOrderService.GetPurchaseOrderDetails(plHeaderId, vendorName, expectedDate, location);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseOrderDocData(string id)
        {
            return HandleException(() =>
            {
                return _objGoodsReceivingService.GetPurchaseOrderDocData(id);
            });
        }

        /// <summary>
        /// Performs the same lookup as GetPurchaseOrderDocData, but as a POST that takes the order
        /// id as element 0 of a JSON array body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchaseOrderDocDataMobile(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _objGoodsReceivingService.GetPurchaseOrderDocData(System.Convert.ToString(paramList[0]));
            });
        }

        /// <summary>
        /// This action has no verb attribute and no verb prefix, so Web API's convention treats it
        /// as POST and binds the entity from the body.
        /// </summary>
        public HttpResponseMessage AddEditOrder(PurchaseOrderDocEntity purchaseOrderDocEntity)
        {
            return HandleException(() =>
                                 {
                                     return _objPurchaseOrderService.AddEditOrder(purchaseOrderDocEntity);
                                 });
        }

        /// <summary>
        /// Its Get prefix makes this a GET action, while the ArrayList overload below answers POST.
        /// </summary>
        public HttpResponseMessage GetAllDocsForApproval(string id)
        {
            return HandleException(() =>
                                 {
                                     return _objPurchaseOrderService.GetAllDocsForApproval(id);
                                 });
        }

        [HttpPost]
        public HttpResponseMessage GetAllDocsForApproval(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.GetAllDocsForApproval(System.Convert.ToString(paramList[0]));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAllDocsForApprovalMultiLevel(ArrayList paramList)
        {
            // Element 0 is the username. This parsing runs before HandleException, so a bad value
            // raises outside the wrapper.
            string username = System.Convert.ToString(paramList[0]);

            bool isApprovePO = false;
            bool isApproveInvReq = false;
            bool isApproveCreditrequest = false;
            bool isApproveJournalEntryRequest = false;

            // The four flags are read only when the array has more than one element, so a
            // one-element body leaves all four false, and a body of two to four elements throws
            // from the indexer. Example: ["user1", true, false, false, true] sets isApprovePO and
            // isApproveJournalEntryRequest to true and the other two to false. A value
            // Convert.ToBoolean cannot read, such as "yes", throws a FormatException.
            if (paramList.Count > 1)
            {
                isApprovePO = System.Convert.ToBoolean(paramList[1]);
                isApproveInvReq = System.Convert.ToBoolean(paramList[2]);
                isApproveCreditrequest = System.Convert.ToBoolean(paramList[3]);
                isApproveJournalEntryRequest = System.Convert.ToBoolean(paramList[4]);
            }

            return HandleException(() =>
            {
                // ToList enumerates the service result inside the lambda, so any deferred work
                // runs while still wrapped and the response carries a materialized list.
                return _objPurchaseOrderService.GetAllDocsForApprovalMultiLevel(username, isApprovePO, isApproveInvReq, isApproveCreditrequest, isApproveJournalEntryRequest).ToList();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetApproverListbyDocNumber(string id)
        {
            return HandleException(() =>
                                 {
                                     return _objPurchaseOrderService.GetApproverListbyDocNumber(id);
                                 });
        }

        [HttpPost]
        public HttpResponseMessage GetApproverListbyDocNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.GetApproverListbyDocNumber(System.Convert.ToString(paramList[0]));
            });
        }

        [HttpPost]
        public HttpResponseMessage DeclinePurchaseRequisition(ApproveRejectPOTrackingEntity approveRejectPOTrackingEntity)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.DeclinePurchaseRequisition(approveRejectPOTrackingEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateApproverStatus(PQApprovalsUserTracking pqApprovalsUserTracking)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.UpdateApproverStatus(pqApprovalsUserTracking);
            });
        }

        [HttpPost]
        public HttpResponseMessage POApproveNotificationRaise(AuthorizeApproveRejectEntity authorizeApproveRejectEntity)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.POApproveNotificationRaise(authorizeApproveRejectEntity);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetApprovalsDocLimitDetailsByDocNumber(string id)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.GetApprovalsDocLimitDetailsByDocNumber(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetApprovalsDocLimitDetailsByDocNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.GetApprovalsDocLimitDetailsByDocNumber(System.Convert.ToString(paramList[0]));
            });
        }

        [HttpPost]
        public HttpResponseMessage SendConsecutiveNotificationToApprover(PQNotificationData pQNotificationData)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.SendConsecutiveNotificationToApprover(pQNotificationData);
            });
        }

        [HttpPost]
        public HttpResponseMessage SendNotificationToApprover(ArrayList paramList)
        {
            // Element 0 must be a JSON object and element 1 a JSON array. Json.NET leaves them as
            // JObject and JArray inside the ArrayList, so they are converted to the typed entities
            // here. A wrong shape throws an InvalidCastException before HandleException runs.
            var pQNotificationData = ((JObject)paramList[0]).ToObject<PQNotificationData>();
            var pOApprovalsDocLimitEntities = ((JArray)paramList[1]).ToObject<List<POApprovalsDocLimitEntity>>();

            return HandleException(() =>
            {
                return _objPurchaseOrderService.SendNotificationToApprover(pQNotificationData, pOApprovalsDocLimitEntities);
            });
        }

        [HttpPost]
        public HttpResponseMessage SendNotificationToCreator(PQNotificationData pQNotificationData)
        {
            return HandleException(() =>
            {
                return _objPurchaseOrderService.SendNotificationToCreator(pQNotificationData);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetApprovalsDocLimitByApprovalGroupID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt32 accepts a JSON number or a numeric string such as "3". A
                // non-numeric string throws a FormatException inside HandleException.
                return _purchasesService.GetApprovalsDocLimitByApprovalGroupID(Convert.ToInt32(paramList[0]));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetApprovalPurchases(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToDecimal turns "1500.50" into 1500.50m, and string parsing follows the
                // server's current culture. Unlike the neighbouring actions, this amount goes to
                // PurchasesOrderService rather than PurchasesService.
                return _purchasesOrderService.GetApprovalPurchases(Convert.ToDecimal(paramList[0]));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRequsitionUser(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 is passed to the service as a string, and a number in the array is
                // converted to its text form.
                return _purchasesService.GetRequsitionUser(Convert.ToString(paramList[0]));
            });
        }

    }
}
