/*
 * Forwards vendor reconciliation requests to one VendorReconciliationService created with the
 * controller and returns each result through HandleException. The requests cover reads, saves, an
 * update, a delete, and document search and save. All fifteen actions are marked HttpGet. Their
 * parameters are strings, longs, DateTimes or VendorReconEntity and DocumentEntity objects, and
 * none of them is converted or validated here. Ids, dates and entities therefore reach the service
 * exactly as bound.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class VendorReconciliationController : ApiController
    {
        /// <summary>
        /// Set once in the constructor and used by every action on this instance.
        /// </summary>
        private VendorReconciliationService _vendorReconciliationService;
        public VendorReconciliationController()
        {
            _vendorReconciliationService = new VendorReconciliationService();
        }

        [HttpGet]
        public HttpResponseMessage GetVendorReconREData(string searchVal = "")
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetVendorReconREData(searchVal);
            });
        }
        /// <summary>
        /// SearchValue, Start and End are forwarded in that order, without the two dates being
        /// compared.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendorReconPickerData(string SearchValue, DateTime Start, DateTime End)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetVendorReconPickerData(SearchValue, Start, End);
            });
        }
        /// <summary>
        /// The entity is passed on as bound. SaveVendorReconData below takes the same entity type
        /// but calls a different service method.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveVendorReconREData(VendorReconEntity vendorReconEntity)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.SaveVendorReconREData(vendorReconEntity);
            });
        }
        [HttpGet]
        public HttpResponseMessage SaveVendorReconData(VendorReconEntity vendorReconEntity)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.SaveVendorReconData(vendorReconEntity);
            });
        }
        [HttpGet]
        public HttpResponseMessage UpdateVendorReconREData(string ReName)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.UpdateVendorReconREData(ReName);
            });
        }
        [HttpGet]
        public HttpResponseMessage DeleteVendorReconREData(string strREName)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.DeleteVendorReconREData(strREName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetVendorReconRE(string strVendorNo)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetVendorReconRE(strVendorNo);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetVendorReconDataByVendorNo(string strVendorNo, DateTime dteReconDate)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetVendorReconDataByVendorNo(strVendorNo, dteReconDate);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetVendorReconDTDataByVenReconId(long VenReconID)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetVendorReconDTDataByVenReconId(VenReconID);
            });
        }
        /// <summary>
        /// The reconciliation id is a string here, while GetVendorReconDTDataByVenReconId and
        /// DocumentSearch take it as a long. A value such as "12" is therefore forwarded as text,
        /// with no numeric check.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDocumentCount(string VendorReconId)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetDocumentCount(VendorReconId);
            });
        }
        /// <summary>
        /// Although the action name mentions a vendor id, the value forwarded is the VendorName
        /// parameter.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetEmailAddressByVendorId(string VendorName)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetEmailAddressByVendorId(VendorName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetUserEnteredDetails(long DocId)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetUserEnteredDetails(DocId);
            });
        }
        /// <summary>
        /// Currency and VendorNo are both strings passed positionally, so swapping them in the call
        /// would still compile while sending each value into the wrong service parameter.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSystemBalanceValue(string Currency, string VendorNo, DateTime Recondate)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.GetSystemBalanceValue(Currency, VendorNo, Recondate);
            });
        }

        /// <summary>
        /// DocumentSearch pairs a DocumentEntity with a long VendorReconId, while DocumentSave
        /// below takes the entity alone.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DocumentSearch(DocumentEntity documentEntity, long VendorReconId)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.DocumentSearch(documentEntity, VendorReconId);
            });
        }
        [HttpGet]
        public HttpResponseMessage DocumentSave(DocumentEntity documentEntity)
        {
            return HandleException(() =>
            {
                return _vendorReconciliationService.DocumentSave(documentEntity);
            });
        }
    }
}
