/*
 * Backs the customer sales-trends report with POST actions. Each action unpacks a positional
 * ArrayList and forwards the typed values to one RptSalesTrendsCSetService method inside a
 * HandleException lambda. The customer-info action has the widest layout: eight inclusion flags,
 * two date ranges and a customer selection. The other actions take a date range, customer
 * identifiers, both of these, or a single flag. The only state the controller keeps is the service
 * instance built in its constructor.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities;
using System.Web.Mvc;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptSalesTrendsCSetController : ApiController
    {
        private RptSalesTrendsCSetService _rptSalesTrendsCSetService;

        public RptSalesTrendsCSetController()
        {
            _rptSalesTrendsCSetService = new RptSalesTrendsCSetService();

        }

        [HttpPost]
        public HttpResponseMessage GetCustomerInfo(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions 0 to 7 are the eight inclusion flags, in the order the service
                // receives them. Each must be a bool or "True"/"False" text, and a null entry
                // counts as false.
                var Inc_Asale = Convert.ToBoolean(paramList[0]);
                var Inc_tx_sale = Convert.ToBoolean(paramList[1]);
                var Inc_FOC = Convert.ToBoolean(paramList[2]);
                var Inc_DE = Convert.ToBoolean(paramList[3]);
                var Inc_O = Convert.ToBoolean(paramList[4]);
                var Inc_S = Convert.ToBoolean(paramList[5]);
                var Inc_jn = Convert.ToBoolean(paramList[6]);
                var Inc_cr = Convert.ToBoolean(paramList[7]);

                // Positions 8 to 11 form two start/end date pairs, s_da/e_da and then
                // o_s_da/o_e_da. They are forwarded without checking that a start precedes its
                // end.
                var s_da = Convert.ToDateTime(paramList[8]);
                var e_da = Convert.ToDateTime(paramList[9]);
                var o_s_da = Convert.ToDateTime(paramList[10]);
                var o_e_da = Convert.ToDateTime(paramList[11]);

                // The list therefore needs fourteen entries; a shorter one makes ArrayList throw
                // ArgumentOutOfRangeException inside the lambda.
                var CustomerType = Convert.ToBoolean(paramList[12]);
                var CustomerOIDs = Convert.ToString(paramList[13]);

                return _rptSalesTrendsCSetService.GetCustomerInfo(Inc_Asale, Inc_tx_sale, Inc_FOC, Inc_DE, Inc_O, Inc_S, Inc_jn, Inc_cr, s_da, e_da, o_s_da, o_e_da, CustomerType, CustomerOIDs);
            });
        }

        [HttpPost]
        public HttpResponseMessage getTotalSalesValue(ArrayList paramList)
        {
            return HandleException(() =>
            {

                // Both dates are read by position and handed on unchecked, so an empty or reversed
                // range reaches the service as sent.
                var StartDate = Convert.ToDateTime(paramList[0]);
                var EndDate = Convert.ToDateTime(paramList[1]);


                return _rptSalesTrendsCSetService.getTotalSalesValue(StartDate, EndDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage getTotalCustomerValue(ArrayList paramList)
        {
            return HandleException(() =>
            {

                var StartDate = Convert.ToDateTime(paramList[0]);
                var EndDate = Convert.ToDateTime(paramList[1]);
                // Position 2 becomes the service's customer argument, and a null entry arrives
                // there as an empty string.
                var CustomerId = Convert.ToString(paramList[2]);


                return _rptSalesTrendsCSetService.getTotalCustomerValue(StartDate, EndDate,CustomerId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerCurrency(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only position 0 is read; any further entries are ignored.
                var CustomerOIDs = Convert.ToString(paramList[0]);
               

                return _rptSalesTrendsCSetService.GetCustomerCurrency(CustomerOIDs);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSalesGetSalesTrndsByCustomeroptFormatReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var StartDate = Convert.ToDateTime(paramList[0]);
                var EndDate = Convert.ToDateTime(paramList[1]);
                var CustomerOIDs = Convert.ToString(paramList[2]);


                return _rptSalesTrendsCSetService.GetSalesGetSalesTrndsByCustomeroptFormatReportData(StartDate, EndDate, CustomerOIDs);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {

                var CustomerOIDs = Convert.ToString(paramList[0]);

                return _rptSalesTrendsCSetService.GetCustomerListReportData(CustomerOIDs);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCompanyImages(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This flag is the only argument passed to GetCompanyImages.
                var grpbyCus = Convert.ToBoolean(paramList[0]);

               

                return _rptSalesTrendsCSetService.GetCompanyImages(grpbyCus);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSalesGetSalesTrndsByCustomeroptFormatRReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same three-position layout as
                // GetSalesGetSalesTrndsByCustomeroptFormatReportData but calls the service's
                // R-suffixed variant.
                var StartDate = Convert.ToDateTime(paramList[0]);
                var EndDate = Convert.ToDateTime(paramList[1]);
                var CustomerOIDs = Convert.ToString(paramList[2]);


                return _rptSalesTrendsCSetService.GetSalesGetSalesTrndsByCustomeroptFormatRReportData(StartDate, EndDate, CustomerOIDs);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSalesGetSalesTrndsByCustomeroptFormatRReportData1(ArrayList paramList)
        {
            return HandleException(() =>
            {
   
                // Takes only the customer OIDs at position 0, with no date range.
                var CustomerOIDs = Convert.ToString(paramList[0]);


                return _rptSalesTrendsCSetService.GetSalesGetSalesTrndsByCustomeroptFormatRReportData1(CustomerOIDs);
            });
        }

    }
}
