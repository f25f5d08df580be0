/*
 * Serves price-check lookups by forwarding each action to a PriceCheckService held in a field set
 * by the constructor. These include customer data and price lists, price rows, stock,
 * descriptions, barcode matches, related-company inventory and image counts. The POST actions
 * unpack a positional ArrayList inside the HandleException lambda and pass the values on
 * unchanged. GetImageCount instead takes its part value as a plain GET argument.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class PriceCheckController : Common.ApiController
    {
        private readonly PriceCheckService _priceCheckService;
        private PriceCheckController()
        {
            _priceCheckService = new PriceCheckService();
        }

        [HttpPost]
        public HttpResponseMessage GetInvCatSecCount(ArrayList paramList)
        {
            return HandleException<int>(() =>
            {
                // Both entries must be strings or null; any other type fails the direct cast with
                // InvalidCastException.
                string SecurityUserID = (string)paramList[0];
                string ERPCategorySecurity = (string)paramList[1];
                return _priceCheckService.GetInvCatSecCount(SecurityUserID, ERPCategorySecurity);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerData(ArrayList paramList)
        {
            return HandleException<CustomerEntity>(() =>
            {
                string AccountNumber = (string)paramList[0];
                return _priceCheckService.GetCustomerData(AccountNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerPricelist(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                string AccountNumber = (string)paramList[0];
                return _priceCheckService.GetCustomerPricelist(AccountNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryPriceData(ArrayList paramList)
        {
            return HandleException<IEnumerable<InvPriceEntity>>(() =>
            {
                string PartNumber = (string)paramList[0];
                string PriceListName = (string)paramList[1];
                // Entries 2 and 3 are converted rather than cast, so the client can send "true"
                // and a date string. Convert.ToDateTime parses strings with the current culture. A
                // null entry yields DateTime.MinValue, which is then passed on as the as-of date.
                bool InclAllPrices = Convert.ToBoolean(paramList[2]);
                DateTime AsOfDate = Convert.ToDateTime(paramList[3]);
                return _priceCheckService.GetInventoryPriceData(PartNumber, PriceListName, InclAllPrices, AsOfDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryStockData(ArrayList paramList)
        {
            return HandleException<IEnumerable<InvExtEntity>>(() =>
            {
                // Entry 0 is the part number and entry 1 the location; both use direct string
                // casts, so numbers sent here throw rather than convert.
                string PartNumber = (string)paramList[0];
                string Location = (string)paramList[1];
                return _priceCheckService.GetInventoryStockData(PartNumber, Location);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryDescription(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                string PartNumber = (string)paramList[0];
                return _priceCheckService.GetInventoryDescription(PartNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryFromBarcode(ArrayList paramList)
        {
            return HandleException<InvEntity>(() =>
            {
                string barcode = (string)paramList[0];
                return _priceCheckService.GetInventoryFromBarcode(barcode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRelatedCompanyInv(ArrayList paramList)
        {
            return HandleException<IEnumerable<InvVendorEntity>>(() =>
            {
                string accountNumber = (string)paramList[0];

                return _priceCheckService.GetRelatedCompanyInv(accountNumber);
            });
        }

      /// <summary>
      /// Unlike the other actions here, this one is a GET and takes the part as a single named
      /// argument rather than a list.
      /// </summary>
      [HttpGet]
      public HttpResponseMessage GetImageCount(string part)
      {
        return HandleException<int>(() =>
        {
          return _priceCheckService.GetImageCount(part);
        });
      }
    }
}
