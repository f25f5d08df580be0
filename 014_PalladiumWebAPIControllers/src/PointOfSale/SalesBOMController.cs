/*
 * Serves sales bill-of-materials lookups, price list lookups and saves, forwarding each action to
 * one SalesBOMService built in the constructor and running the call inside the base class
 * HandleException. Several POST actions take an untyped ArrayList and read arguments by position
 * with Convert methods, so callers must send values in the exact order each action reads them.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class SalesBOMController : ApiController
    {
        private readonly SalesBOMService _salesBOMService;

        public SalesBOMController()
        {
            _salesBOMService = new SalesBOMService();

        }

        /// <summary>
        /// Reads nine elements in order: date, part number, location, document id, document type,
        /// line number, GPCalcLPP, GPCalcInvLevel and price list. The conversions run before
        /// HandleException, so a short list or an unconvertible value throws outside it. A null
        /// element converts to an empty string, 0 or DateTime.MinValue depending on its slot; for
        /// example, element 5 holding "3" gives lineNo 3.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetItemSalesBOM(ArrayList paramList)
        {
            var docDate = Convert.ToDateTime(paramList[0]);
            var partNumber = Convert.ToString(paramList[1]);
            var location = Convert.ToString(paramList[2]);
            var docId = Convert.ToString(paramList[3]);
            var docType = Convert.ToString(paramList[4]);
            var lineNo = Convert.ToInt32(paramList[5]);
            var GPCalcLPP = Convert.ToInt32(paramList[6]);
            var GPCalcInvLevel = Convert.ToInt32(paramList[7]);
            var pricelist = Convert.ToString(paramList[8]);


            return HandleException<IEnumerable<InvBOMEntity>>(() =>
            {
                return _salesBOMService.GetItemBOM(docDate, partNumber, location, docId, docType,
                    lineNo, GPCalcLPP, GPCalcInvLevel, pricelist);
            });
        }





        [HttpGet]
        public HttpResponseMessage WinSalesBOMLoad(string SQPartNumber, string SQstrLocName)
        {
            return HandleException<IEnumerable<InvBOMEntity>>(() =>
            {
                return _salesBOMService.WinSalesBOMLoad(SQPartNumber, SQstrLocName);
            });
        }

        public HttpResponseMessage GetSerialTypeForBOM(string id)
        {
            return HandleException<bool>(() =>
            {
                return _salesBOMService.GetSerialTypeForBOM(id);
            });

        }



        public HttpResponseMessage GetInventoryDataForBOM(string id)
        {
            return HandleException<InvEntity>(() =>
            {
                return _salesBOMService.GetInventoryDataForBOM(id);
            });

        }

        public HttpResponseMessage GetBOMGPCalc(string partNumber, string barCode, string locName, int GPCalcLPP)
        {
            return HandleException<InvBOMEntity>(() =>
            {
                return _salesBOMService.GetBOMGPCalc(partNumber, barCode, locName, GPCalcLPP);
            });
        }

        /// <summary>
        /// listBOM comes from the body, while transactionType, strDocID and isAdjust are simple
        /// types bound from the query string; transactionType must fit a byte, 0 to 255.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveSalesBOM(List<InvBOMEntity> listBOM, byte transactionType, string strDocID, bool isAdjust)
        {
            return HandleException<bool>(() =>
            {
                return _salesBOMService.SaveSalesBOM(listBOM, transactionType, strDocID, isAdjust);
            });
        }

        /// <summary>
        /// Element 0 is read inside the lambda, so an empty list fails within HandleException
        /// rather than before it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetBOMIsSumComp(ArrayList paramList)
        {
            return HandleException<bool>(() =>
            {
            
                return _salesBOMService.GetBOMIsSumComp(Convert.ToString(paramList[0])); ;
            });
        }

        /// <summary>
        /// Expects four elements: strings at positions 0, 1 and 3 and a value convertible to
        /// DateTime at position 2, all passed to GetPriceListByDocDate in that order.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPriceListByDocDateSalesBOM(ArrayList paramList)
        {
            return HandleException<IEnumerable<PriceListByStartEndDateEntity>>(() =>
            {
                
                return _salesBOMService.GetPriceListByDocDate(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]),
                    Convert.ToDateTime(paramList[2]), Convert.ToString(paramList[3])); ;
            });
        }







        [HttpGet]
        public HttpResponseMessage GetInvTypeForBOM(string partNumber, string location)
        {
            return HandleException<InvEntity>(() =>
            {
                return _salesBOMService.GetInvTypeForBOM(partNumber, location);
            });
        }
       







    }
}
