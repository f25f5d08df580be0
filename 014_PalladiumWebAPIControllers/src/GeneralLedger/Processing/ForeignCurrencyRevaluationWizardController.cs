/*
 * Forwards foreign currency revaluation requests to a ForeignCurrencyRevaluationWizardService that
 * the controller creates in its constructor. Each action reads any inputs by position from a
 * posted ArrayList and wraps the service call in the inherited HandleException lambda.
 */
using Palladium.BusinessService.GeneralLedger.Processing;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class ForeignCurrencyRevaluationWizardController : ApiController
    {
        private ForeignCurrencyRevaluationWizardService _foreignCurrencyRevaluationWizardService;

        public ForeignCurrencyRevaluationWizardController()
        {
            _foreignCurrencyRevaluationWizardService = new ForeignCurrencyRevaluationWizardService();
        }

        [HttpPost]
        public HttpResponseMessage GetCurrencyRateExc(ArrayList paramList)
        {
            // The currency string is element 0; the date at element 1 goes through
            // Convert.ToDateTime, which parses strings with the current culture.
            return HandleException(() => _foreignCurrencyRevaluationWizardService.GetCurrencyRateExc(Convert.ToString(paramList[0]), Convert.ToDateTime(paramList[1])));
        }

        [HttpPost]
        public HttpResponseMessage FetchCompanyData(ArrayList paramList)
        {
            return HandleException(() => _foreignCurrencyRevaluationWizardService.FetchCompanyData());
        }

        [HttpPost]
        public HttpResponseMessage GetForeignRevaluationDetails(ArrayList paramList)
        {
            // Five elements: two strings, a date, another string, then a flag at position 4.
            return HandleException(() => _foreignCurrencyRevaluationWizardService.GetForeignRevaluationDetails(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToDateTime(paramList[2]), Convert.ToString(paramList[3]), Convert.ToBoolean(paramList[4])));
        }
    }
}
