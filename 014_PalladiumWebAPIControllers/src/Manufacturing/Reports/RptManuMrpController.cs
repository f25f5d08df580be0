/*
 * Exposes the manufacturing MRP report operations over HTTP. These cover building the MRP grid for
 * a part number under a report ID, summarising components, and fetching the report, its alternate
 * report and its components by that ID. They also list sales and purchase lines for a part up to a
 * required-by date. Several actions take only a report ID string and forward it unchanged, so the
 * service, not this controller, links those calls. Each action unpacks an ArrayList by position
 * and delegates to one RptManuMrpService inside HandleException.
 */
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Collections;
using NorreLio.Obberen.Common.Settings;

using Palladium.Entities.Manufacturing;
using Palladium.BusinessService.Manufacturing;

namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptManuMrpController : ApiController
    {

        private RptManuMrpService _RptManuMrpService;
        public RptManuMrpController()
        {
            _RptManuMrpService = new RptManuMrpService();

        }

        [HttpPost]
        public HttpResponseMessage MrpGrid(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A null element becomes an empty string, not null, before it reaches the service;
                // this holds for the report ID at index 2 as well.
                string PartNumber = Convert.ToString(paramList[0]);
                bool isPurchaseOrderSales = Convert.ToBoolean(paramList[1]);
                string reportID = Convert.ToString(paramList[2]);
                bool isexcludeStock = Convert.ToBoolean(paramList[3]);

                return _RptManuMrpService.MrpGrid(PartNumber, isPurchaseOrderSales, reportID, isexcludeStock);
            });
        }

        [HttpPost]
        public HttpResponseMessage SetSummaryOfComponents(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string _reportID = Convert.ToString(paramList[0]);
                bool chkManufactureSummaryExcludeStockCheck = Convert.ToBoolean(paramList[1]);
                return _RptManuMrpService.SetSummaryOfComponents(_reportID, chkManufactureSummaryExcludeStockCheck);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetelseReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // GetelseReport, GetReport and GetComponents read only element 0 and ignore any
                // further entries in the list.
                string _reportID = Convert.ToString(paramList[0]);
                return _RptManuMrpService.GetelseReport(_reportID);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string _reportID = Convert.ToString(paramList[0]);
                return _RptManuMrpService.GetReport(_reportID);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetComponents(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string _reportID = Convert.ToString(paramList[0]);
                return _RptManuMrpService.GetComponents(_reportID);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSaleslist_partnumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string _partnumer = Convert.ToString(paramList[0]);
                // A null date element converts to DateTime.MinValue, which the service then
                // receives as the required-by limit.
                DateTime DTRequireTo = Convert.ToDateTime(paramList[1]);
                return _RptManuMrpService.GetSaleslist_partnumber(_partnumer, DTRequireTo);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPurchaselist_partnumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string _partnumer = Convert.ToString(paramList[0]);
                // Uses the same element layout as GetSaleslist_partnumber, part number first and
                // required-by date second, so one list can serve both calls.
                DateTime DTRequireTo = Convert.ToDateTime(paramList[1]);
                return _RptManuMrpService.GetPurchaselist_partnumber(_partnumer, DTRequireTo);
            });
        }
    }
}
