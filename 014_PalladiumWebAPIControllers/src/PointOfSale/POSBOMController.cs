/*
 * Serves point-of-sale bill-of-materials lookups and saves by passing each action's arguments to
 * one POSBOMService built in the constructor. Every call runs inside the base class
 * HandleException, whose response is returned.
 */
using Palladium.BusinessService;
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class POSBOMController : ApiController
    {
        private readonly POSBOMService _pOSBOMService;

        public POSBOMController()
        {
            _pOSBOMService = new POSBOMService();

        }

        [HttpGet]
        public HttpResponseMessage GetItemBOM(System.DateTime docDate, string partNumber = "", string location = "",
            string docId = "", string docType = "", int lineNo = 0)
        {
            return HandleException<IEnumerable<InvBOMEntity>>(() =>
            {
                return _pOSBOMService.GetItemBOM(docDate, partNumber, location, docId, docType, lineNo, 0, 0, "");
            });
        }

        public HttpResponseMessage GetSerialTypeForBOM(string id)
        {
            return HandleException<bool>(() =>
            {
                return _pOSBOMService.GetSerialTypeForBOM(id);
            });

        }



        public HttpResponseMessage GetInventoryDataForBOM(string id)
        {
            return HandleException<InvEntity>(() =>
            {
                return _pOSBOMService.GetInventoryDataForBOM(id);
            });

        }
        
        public HttpResponseMessage GetBOMGPCalc(string partNumber,string barCode, string locName, int GPCalcLPP)
        {
            return HandleException<InvBOMEntity>(() =>
            {
                return _pOSBOMService.GetBOMGPCalc(partNumber, barCode, locName, GPCalcLPP);
            });
        }

        /// <summary>
        /// listBOM is bound from the body; transactionType is a string here, unlike the byte that
        /// SalesBOMController.SaveSalesBOM accepts.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveSalesBOM(List<InvBOMEntity> listBOM, string transactionType)
        {
            return HandleException<bool>(() =>
            {
                return _pOSBOMService.SaveSalesBOM(listBOM, transactionType);
            });
        }

        /// <summary>
        /// Although the action is posted, partNumber is a simple type, so Web API binds it from the
        /// query string by default rather than from the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetBOMIsSumComp(string partNumber)
        {
            return HandleException<bool>(() =>
            {
                return _pOSBOMService.GetBOMIsSumComp(partNumber); 
            });
        }



    }
}
