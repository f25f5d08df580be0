/*
 * Returns price and unit-of-measure data for a sales price picker by forwarding to a
 * SalesPricePickerService created in the constructor. Besides the plain queries, two actions page
 * through results using a page index, page size and search text taken from the request list. The
 * mobile price query exists both as a GET taking an id and as a POST taking the id as the first
 * list entry.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class SalesPricePickerController : Common.ApiController
    {
        private readonly SalesPricePickerService _salesPricePickerService;

        public SalesPricePickerController()
        {
            _salesPricePickerService = new SalesPricePickerService();
        }

        [HttpGet]
        public HttpResponseMessage GetSalesPriceDataMobile(string id)
        {
            return HandleException<IEnumerable<Entities.InvPriceEntity>>(() =>
            {
                return _salesPricePickerService.GetSalesPriceDataMobile(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSalesPriceDataMobile(ArrayList paramList)
        {
            return HandleException<IEnumerable<Entities.InvPriceEntity>>(() =>
            {
                // Converted, so a null first entry reaches the service as an empty string rather
                // than null.
                return _salesPricePickerService.GetSalesPriceDataMobile(Convert.ToString(paramList[0]));
            });
        }
        [HttpPost]
        public HttpResponseMessage GetSalesPriceData(ArrayList paramList)
        {
            // These values are unpacked before HandleException runs, so a missing entry or an
            // unparsable date throws outside the lambda. Convert.ToDateTime parses strings with
            // the current culture.
            string customerName = Convert.ToString(paramList[0]);
            DateTime date = Convert.ToDateTime(paramList[1]);

            return HandleException<IEnumerable<Entities.InvPriceEntity>>(() =>
            {
                return _salesPricePickerService.GetSalesPriceData(customerName,date);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPriceListByPaging(ArrayList paramList)
        {
            return HandleException<IEnumerable<Entities.InvPriceEntity>>(() =>
            {
                string customerName = Convert.ToString(paramList[0]);
                // Converted, so "2" and "50" arrive as 2 and 50, and a null index or size becomes
                // 0. The values go to the service unchanged, with no range check here.
                int pageIndex = Convert.ToInt32(paramList[1]);
                int PageSize = Convert.ToInt32(paramList[2]);
                string searchText = Convert.ToString(paramList[3]);
                return _salesPricePickerService.GetPriceListByPaging(customerName, pageIndex, PageSize, searchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetUOMBaceUnitPriceData(ArrayList paramList)
        {
            // Part number comes first and customer account second; both are read outside the
            // lambda, so a short list throws before HandleException is reached.
            string PartNumber = Convert.ToString(paramList[0]);
            string CustAccountNumber = Convert.ToString(paramList[1]);

            return HandleException<IEnumerable<Entities.UOMEntity>>(() =>
            {
                return _salesPricePickerService.GetUOMBaceUnitPriceData(PartNumber, CustAccountNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetUOMListByPaging(ArrayList paramList)
        {
            // Reads five positional entries before HandleException. Entries 2 and 3 are the page
            // index and size, converted the same way as in GetPriceListByPaging.
            string partNumber = Convert.ToString(paramList[0]);
            string fromUnit = Convert.ToString(paramList[1]);
            int pageIndex = Convert.ToInt32(paramList[2]);
            int PageSize = Convert.ToInt32(paramList[3]);
            string searchText = Convert.ToString(paramList[4]);

            return HandleException<IEnumerable<Entities.UOMEntity>>(() =>
            {
                return _salesPricePickerService.GetUOMListByPaging(partNumber,
                    fromUnit,  pageIndex, PageSize, searchText);
            });
        }
    }
}
