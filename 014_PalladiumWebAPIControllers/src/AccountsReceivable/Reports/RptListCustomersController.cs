/*
 * Serves the customer-list report through two POST actions. One unpacks seven positional
 * parameters and passes them to RptListCustomersService; the other reads no input and returns that
 * service's LoadReportData result. Both run their work inside HandleException and share the
 * service created in the constructor.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using PC = Palladium.Common;
using PB = Palladium.Model;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptListCustomersController : ApiController
    {
        RptListCustomersService _rptListCustomersService;
        public RptListCustomersController()
        {
            _rptListCustomersService = new RptListCustomersService();
        }

        [HttpPost]
        public HttpResponseMessage GetRptListCustomersReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {

                var includeZero = Convert.ToBoolean(paramList[0]);
                var includeInactive = Convert.ToBoolean(paramList[1]);
                var printDecimalPlaces = Convert.ToBoolean(paramList[2]);
                var printColumnHeadingText = Convert.ToBoolean(paramList[3]);
                // Unlike the print flags before it, index 4 is read as a string, not a Boolean.
                var printFilterHeadingText = Convert.ToString(paramList[4]);
                var salesPerson = Convert.ToString(paramList[5]);
                // The cast accepts any integer, including one that is not a defined
                // RptListFilterItemsEnum member, and a null entry gives 0.
                var filters = (RptListFilterItemsEnum)Convert.ToInt32(paramList[6]);

                return _rptListCustomersService.GetRptListCustomersReportData(includeZero, includeInactive, printDecimalPlaces, printColumnHeadingText, printFilterHeadingText, salesPerson, filters);
            });
        }

        /// <summary>
        /// Takes no parameters, so no request body is read.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage LoadReportData()
        {
            return HandleException(() =>
            {
                return _rptListCustomersService.LoadReportData();
            });
        }
    }
}
