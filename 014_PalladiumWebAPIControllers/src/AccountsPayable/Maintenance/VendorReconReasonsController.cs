/*
 * Maintains vendor reconciliation reasons through a paged list, a matching total count, a save, an
 * id count and a delete by id. Every action is a GET that forwards its arguments to one
 * VendorReconReasonsService and returns the result through HandleException. The list and the count
 * take the same active flag and search text, so callers pair them when paging.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Maintenance
{
    public class VendorReconReasonsController : ApiController
    {
        VendorReconReasonsService _vendorReconReasonsService;

        public VendorReconReasonsController()
        {
            _vendorReconReasonsService = new VendorReconReasonsService();
        }

        /// <summary>
        /// Parameters left out of the request fall back to these defaults: inactive false, page 1,
        /// 10 rows per page and an empty search.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendorReconReasonsData(bool IsActive = false, int pageNumber = 1, int pageSize = 10,string SearchText="")
        {
            return HandleException(() =>
            {
                IEnumerable<VenReconReasonsEntity> vendorCategoryEntities;

                vendorCategoryEntities = _vendorReconReasonsService.GetVendorReconReasonsData(IsActive,pageNumber,pageSize,SearchText);

                return vendorCategoryEntities;
            });
        }

        /// <summary>
        /// Unlike the list action, this action declares no defaults, so isActive and SearchText
        /// must be supplied.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendorReconcilingItemCount(bool isActive,string SearchText)
        {
            return HandleException(() =>
            {
                int count;

                count = _vendorReconReasonsService.GetVendorReconcilingItemCount(isActive, SearchText);

                return count;
            });
        }

        /// <summary>
        /// The whole entity is handed to the service. Success or failure reaches the caller only
        /// through the returned message.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveVendorReconReasonsData(VenReconReasonsEntity venReconReasonsEntity)
        {
            return HandleException(() =>
            {
                string message;

                message = _vendorReconReasonsService.SaveVendorReconReasonsData(venReconReasonsEntity);

                return message;
            });
        }

        /// <summary>
        /// Returns the service's int count for a single Id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCountOfID(long Id)
        {
            return HandleException(() =>
            {
                int count;

                count = _vendorReconReasonsService.GetCountOfID(Id);

                return count;

            });
        }

        /// <summary>
        /// Deletes by Id, with the result reported as a message string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteVendorReconReasonsDataById(long Id)
        {
            return HandleException(() =>
            {
                string message;

                message=_vendorReconReasonsService.DeleteVendorReconReasonsDataById(Id);

                return message;
            });
        }
    }
}
