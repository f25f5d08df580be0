/*
 * Exposes the MRP report screens over POST: part-number lookups, the component grid and summary,
 * the report itself, the MRP grid, and sales and purchase lists for a chart. Every action reads a
 * positional ArrayList whose index 0 is the part number and converts any further elements. It then
 * calls the same-named method on a RptMrpReportService kept in a field, and HandleException
 * produces the HttpResponseMessage. The service instance is the only thing the actions share.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Entities;

using System;
using System.Collections;
using System.Net.Http;
using System.Web;
using Test = Palladium.WebAPI.Controllers;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Inventory.Reports;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptMrpReportController : ApiController
    {
        /// <summary>
        /// Created by the constructor under its fully qualified name; every action on this
        /// controller goes through it.
        /// </summary>
        private Palladium.BusinessService.Inventory.RptMrpReportService _RptMrpReportService;

        public RptMrpReportController()
        {
            _RptMrpReportService = new Palladium.BusinessService.Inventory.RptMrpReportService();
        }

        //Mrpreports Partnumber Dropdwonlist
        #region Mrpreports Partnumber Dropdwonlist
        [HttpPost]
        public HttpResponseMessage GetelseReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only index 0 is read and any extra elements are ignored; a null part number
                // reaches the service as an empty string.
                var partnumber = Convert.ToString(paramList[0]);

                return _RptMrpReportService.GetelseReport(partnumber);
            });
        }
        #endregion
        #region  Costetype grid
        [HttpPost]
        public HttpResponseMessage GetComponents(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string partnumber = Convert.ToString(paramList[0]);
                return _RptMrpReportService.GetComponents(partnumber);
            });
        }
        #endregion

        #region Getdatagrid onchange
        [HttpPost]
        public HttpResponseMessage SetSummaryOfComponents(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string partnumber = Convert.ToString(paramList[0]);
                // NManuIsMe is passed through unchanged at index 1. The same flag sits at index 3
                // in MrpGrid, so clients must place it differently for the two calls.
                bool NManuIsMe = Convert.ToBoolean(paramList[1]);
                return _RptMrpReportService.SetSummaryOfComponents(partnumber, NManuIsMe);
            });
        }
        #endregion
        #region Mrpreports
        [HttpPost]
        public HttpResponseMessage GetReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var partNumber = Convert.ToString(paramList[0]);
                // chkSlsDem at index 1 is a bool; text other than "True" or "False" throws
                // FormatException inside the lambda.
                var chkSlsDem = Convert.ToBoolean(paramList[1]);


                return _RptMrpReportService.GetReport(partNumber, chkSlsDem);
            });
        }
        #endregion
        #region  Mrp grid
        [HttpPost]
        public HttpResponseMessage MrpGrid(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string partnumber = Convert.ToString(paramList[0]);
                bool chkInclude = Convert.ToBoolean(paramList[1]);
                // LoadingData is kept as text and sits between the two flags, at index 2.
                string LoadingData = Convert.ToString(paramList[2]);
                bool NManuIsMe = Convert.ToBoolean(paramList[3]);
                return _RptMrpReportService.MrpGrid(partnumber, chkInclude, LoadingData, NManuIsMe);
            });
        }
        #endregion


        #region Report chart 
        [HttpPost]
        public HttpResponseMessage GetSaleslist_partnumber(ArrayList paramList)
        {
            return HandleException(() =>
            {

                var partNumber = Convert.ToString(paramList[0]);
                // The date is the second element; a null element becomes DateTime.MinValue, which
                // the service receives as an ordinary date.
                DateTime dt = Convert.ToDateTime(paramList[1]);

                return _RptMrpReportService.GetSaleslist_partnumber(partNumber, dt);
            });
        }
        #endregion
        #region Report chartNotMany
        [HttpPost]
        public HttpResponseMessage GetPurchaselist_partnumber(ArrayList paramList)
        {
            return HandleException(() =>
            {

                // Uses the same two-element layout as the sales list action but calls the purchase
                // list method.
                var partNumber = Convert.ToString(paramList[0]);
                DateTime dt = Convert.ToDateTime(paramList[1]);

                return _RptMrpReportService.GetPurchaselist_partnumber(partNumber, dt);
            });
        }
        #endregion
    }
}
