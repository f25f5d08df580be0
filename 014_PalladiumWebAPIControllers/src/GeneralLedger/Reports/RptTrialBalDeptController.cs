/*
 * Serves the department trial-balance report through RptTrialBalDeptServices, created with the
 * controller. One POST action unpacks seven positional values into typed filters for the load
 * query. The other takes no values from its list and calls the service's on-loaded logic. Both run
 * inside HandleException.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;
using Palladium.Model;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptTrialBalDeptController : Common.ApiController
    {
        private Palladium.BusinessService.GeneralLedger.RptTrialBalDeptServices _rptTrialBalDeptServices;

        public RptTrialBalDeptController()
        {
            _rptTrialBalDeptServices = new Palladium.BusinessService.GeneralLedger.RptTrialBalDeptServices();
        }

        #region DataFetch




        [HttpPost]
        public HttpResponseMessage ucRptTrialBalDeptLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The order is fixed: currency filter text, center GUID, two sub-center flags,
                // consolidated flag, start date, then a decimal ledger value. A slot 1 that is not
                // a GUID throws FormatException.
                string _WHERECourrency = Convert.ToString(paramList[0]);
                Guid _Centers = Guid.Parse(Convert.ToString(paramList[1]));
                bool _IncludeSubCentres = (Convert.ToBoolean(paramList[2]));
                bool _JournalIncludeSubCentres = (Convert.ToBoolean(paramList[3]));
                bool _Consolidated = (Convert.ToBoolean(paramList[4]));
                DateTime _StartDate = (Convert.ToDateTime(paramList[5]));
                decimal _LedgerStatutoryComp = (Convert.ToDecimal(paramList[6]));
                return _rptTrialBalDeptServices.ucRptTrialBalDeptLoadQuery_1(_WHERECourrency, _Centers, _IncludeSubCentres, _JournalIncludeSubCentres, _Consolidated, _StartDate, _LedgerStatutoryComp);
            });

        }

        #endregion


        #region BusinessLogic
        [HttpPost]
        public HttpResponseMessage SPRptBusinessLogicOnLoaded_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call takes no arguments, so the posted list does not affect the
                // result.
                return _rptTrialBalDeptServices.SPRptBusinessLogicOnLoaded_1();
            });

        }

        #endregion

    }
}
