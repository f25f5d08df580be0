/*
 * Lists, deletes, adds and edits requisition reasons through RequisitionReasonService, wrapping
 * each call in the base class's HandleException. Add and edit take a positional ArrayList whose
 * element 0 must be a JSON object describing the reason entity.
 */
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class RequisitionRasonController : ApiController
    {
        /// <summary>
        /// Set once in the constructor and used by all four actions.
        /// </summary>
        private RequisitionReasonService _requisitionReasonService;

        public RequisitionRasonController()
        {
            _requisitionReasonService = new RequisitionReasonService();
        }
        
        [HttpGet]
        public HttpResponseMessage GetAllRequisitionReasonReasons()
        {
            return base.HandleException(() =>
            {
                return _requisitionReasonService.GetAllRequisitionReasonReasons();
            });

        }
        [HttpGet]
        public HttpResponseMessage DeleteRequisitionReason(string requisitionReasonCode)
        {
            return base.HandleException(() =>
            {
                return _requisitionReasonService.DeleteRequisitionReason(requisitionReasonCode);
            });

        }
       
        [HttpPost]
        public HttpResponseMessage AddRequisitionReason(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                // The JObject cast fails for a JSON array or string in element 0. A null element
                // passes the cast but throws when ToObject is called on it. Either failure happens
                // inside the HandleException wrapper.
                RequisitionReasonEntity requisitionReasonEntity = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<RequisitionReasonEntity>();
                return _requisitionReasonService.AddRequisitionReason(requisitionReasonEntity);
            });
        }
        [HttpPost]
        public HttpResponseMessage EditRequisitionReason(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                // Edit unpacks the same shape as add and hands the entity to the service with no
                // check here.
                RequisitionReasonEntity requisitionReasonEntity = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<RequisitionReasonEntity>();
                return _requisitionReasonService.EditRequisitionReason(requisitionReasonEntity);
            });
        }
    }
}
