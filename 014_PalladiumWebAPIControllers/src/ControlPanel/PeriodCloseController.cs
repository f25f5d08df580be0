/*
 * Closes an accounting period and lists companies by forwarding to one PeriodCloseService created
 * with the controller; HandleException turns each service result into the response.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    public class PeriodCloseController : Common.ApiController
    {
        private readonly PeriodCloseService _periodCloseService;

        public PeriodCloseController()
        {
            _periodCloseService = new PeriodCloseService();
        }

        /// <summary>
        /// Element 0 is the period start and element 1 the period end, both unboxed as DateTime.
        /// Their order is not checked here, so swapped dates reach the service as given.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateCompanyOnClosePeriod(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                DateTime PeriodFromDate = (DateTime)paramList[0];
                DateTime PeriodToDate = (DateTime)paramList[1];
                return _periodCloseService.UpdateCompanyOnClosePeriod(PeriodFromDate, PeriodToDate);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllCompanies()
        {
            return this.HandleException<IEnumerable<CompanyEntity>>(() =>
            {
                return _periodCloseService.GetAllCompanies();
            });
        }
    }
}
