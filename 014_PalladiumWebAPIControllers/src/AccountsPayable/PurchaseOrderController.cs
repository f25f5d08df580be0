using System.Net.Http;
using System.Web;
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;
using Palladium.Common;

namespace Palladium.WebAPI.Controllers.AccountsPayable
{
    /// <summary>
    /// Thin Web API wrapper over the purchase order services. Every action passes its service call
    /// to HandleException as a delegate, so the call runs inside the base controller instead of
    /// here.
    /// </summary>
    public class PurchaseOrderController : ApiController
    {
        /// <summary>
        /// Defines GoodsReceivingService service
        /// </summary>
        private readonly GoodsReceivingService _objGoodsReceivingService;

        private readonly PurchaseOrderService _objPurchaseOrderService;

        /// <summary>
        /// A public constructor of the web  GoodsReceivingService. 
        /// </summary>
        public PurchaseOrderController()
        {
            // Both services are built for each controller instance. Web API creates one controller
            // per request, so no service instance is shared between requests.
            _objGoodsReceivingService = new GoodsReceivingService();
            _objPurchaseOrderService = new PurchaseOrderService();
        }

        /// <summary>
        /// Function to Get PurchaseOrder Header and Item Details.
        /// </summary>
        /// <returns>Returns PurchaseOrder Header and Item Details</returns>
        [HttpGet]
        public HttpResponseMessage GetPurchaseOrderDocData(string id)
        {
            // The document is read through GoodsReceivingService, not PurchaseOrderService.
            // Changing the service here changes which layer answers this read.
            return HandleException(() => _objGoodsReceivingService.GetPurchaseOrderDocData(id));
        }

        /// <summary>
        /// Function to Add or Edit PurchaseOrder Header and Item Details.
        /// </summary>
        public HttpResponseMessage AddEditOrder(PurchaseOrderDocEntity purchaseOrderDocEntity)
        {
            return HandleException(() => _objPurchaseOrderService.AddEditOrder(purchaseOrderDocEntity));
        }

        /// <summary>
        /// Function to Get All Docs For Approval.
        /// </summary>
        public HttpResponseMessage GetAllDocsForApproval(string id)
        {
            return HandleException(() => _objPurchaseOrderService.GetAllDocsForApproval(id));
        }

        /// <summary>
        /// Function to Get All Docs For Approval.
        /// </summary>
        public HttpResponseMessage GetAllDocsForApprovalMultiLevel(string id)
        {
            // Takes the same id as GetAllDocsForApproval but is served by the service's
            // multi-level approval query.
            return HandleException(() => _objPurchaseOrderService.GetAllDocsForApprovalMultiLevel(id));
        }

        /// <summary>
        /// Function to Get ApproverList by Doc Number.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetApproverListbyDocNumber(string id)
        {
            return HandleException(() => _objPurchaseOrderService.GetApproverListbyDocNumber(id));
        }

        /// <summary>
        /// Function to Decline Purchase Requisition Dta
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeclinePurchaseRequisition(ApproveRejectPOTrackingEntity approveRejectPOTrackingEntity)
        {
            // The request body is bound straight to the tracking entity and passed on unchanged.
            return HandleException(() => _objPurchaseOrderService.DeclinePurchaseRequisition(approveRejectPOTrackingEntity));
        }

        /// <summary>
        /// Function to Update Approver Status
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateApproverStatus(PQApprovalsUserTracking pqApprovalsUserTracking)
        {
            return HandleException(() => _objPurchaseOrderService.UpdateApproverStatus(pqApprovalsUserTracking));
        }

        /// <summary>
        /// API Function to Raise Purchase Order Approve Notification
        /// </summary>
        [HttpPost]
        public HttpResponseMessage POApproveNotificationRaise(AuthorizeApproveRejectEntity authorizeApproveRejectEntity)
        {
            return HandleException(() => _objPurchaseOrderService.POApproveNotificationRaise(authorizeApproveRejectEntity));
        }
        /// <summary>
        /// Function to Get Approvals Doc Limit Details By DocNumber
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetApprovalsDocLimitDetailsByDocNumber(string id)
        {
            return HandleException(() => _objPurchaseOrderService.GetApprovalsDocLimitDetailsByDocNumber(id));
        }

        /// <summary>
        /// Function to Send Consecutive Notification To Approver
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SendConsecutiveNotificationToApprover(PQNotificationData pQNotificationData)
        {
            return HandleException(() => _objPurchaseOrderService.SendConsecutiveNotificationToApprover(pQNotificationData));
        }
    }
}
