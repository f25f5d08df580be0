/*
 * Exposes drawer-drop operations over HTTP by passing each action's arguments unchanged to one
 * POSDrawerDropService created per controller instance. Every action wraps its service call in a
 * lambda handed to the inherited HandleException, and the HttpResponseMessage that HandleException
 * returns is what the client receives. Nothing is kept between requests beyond the service
 * reference set in the constructor.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class POSDrawerDropController : ApiController
    {
        private readonly POSDrawerDropService _pOSDrawerDropService;
        public POSDrawerDropController()
        {
            _pOSDrawerDropService = new POSDrawerDropService();
        }

        [HttpGet]
        public HttpResponseMessage GetPOSDrawers()
        {
            return HandleException(() =>
            {
                return _pOSDrawerDropService.GetPOSDrawers();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTenderTypesBySeesionID(string id1)
        {
            return HandleException(() =>
            {
                return _pOSDrawerDropService.GetTenderTypesBySeesionID(id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCashSaleVal(string id1, string id2)
        {
            return HandleException(() =>
            {
                return _pOSDrawerDropService.GetCashSaleVal(id1, id2);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTotalPOSDrsCash(string id1, string id2)
        {
            return HandleException(() =>
            {
                return _pOSDrawerDropService.GetTotalPOSDrsCash(id1, id2);
            });
        }

        /// <summary>
        /// This is a POST action, but all four parameters are simple types, so Web API binds them
        /// from the URI rather than the request body; id1 is bound as a decimal and id2 as a Guid.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateDrawerTables(decimal id1, Guid id2, string id3, string id4)
        {
            return   HandleException(() =>
            {
                return _pOSDrawerDropService.UpdateDrawerTables(id1, id2, id3, id4);
            });
        }
    }
}
