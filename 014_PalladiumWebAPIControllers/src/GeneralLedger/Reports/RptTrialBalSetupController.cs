/*
 * Serves trial-balance setup report queries through an RptTrialBalSetupService created with the
 * controller. Both POST actions read two sub-center flags, a consolidated flag and a center GUID
 * from slots 0 to 3, and the second also reads an end date from slot 4. Parsing happens inside
 * HandleException, so a bad GUID or date fails within it.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;
using Palladium.Model;
using Palladium.BusinessService.GeneralLedger.Reports;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptTrialBalSetupController : Common.ApiController
    {
        /// <summary>
        /// Created in the constructor and used by both actions.
        /// </summary>
        private Palladium.BusinessService.GeneralLedger.Reports.RptTrialBalSetupService _rptTrialBalSetupService;

        public RptTrialBalSetupController()
        {
            _rptTrialBalSetupService = new Palladium.BusinessService.GeneralLedger.Reports.RptTrialBalSetupService();
        }

        #region DataFetch




        [HttpPost]
        public HttpResponseMessage ucRptTrialBalLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Boolean Includesubcentres = (Convert.ToBoolean(paramList[0]));
                Boolean JournalIncludesubcentres = (Convert.ToBoolean(paramList[1]));
                Boolean consolidated = (Convert.ToBoolean(paramList[2]));
                // Guid.Parse throws FormatException when slot 3 is not GUID text.
                Guid guidcenters = Guid.Parse(Convert.ToString(paramList[3]));
                return _rptTrialBalSetupService.ucRptTrialBalLoadQuery_1(Includesubcentres, JournalIncludesubcentres, consolidated, guidcenters);
            });

        }
        [HttpPost]
        public HttpResponseMessage ucRptTrialBalLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Boolean Includesubcentres = (Convert.ToBoolean(paramList[0]));
                Boolean JournalIncludesubcentres = (Convert.ToBoolean(paramList[1]));
                Boolean consolidated = (Convert.ToBoolean(paramList[2]));
                Guid guidcenters = Guid.Parse(Convert.ToString(paramList[3]));
                // The end date is the only addition over ucRptTrialBalLoadQuery_1.
                // Convert.ToDateTime reads date text in the current culture.
                DateTime enddate = (Convert.ToDateTime(paramList[4]));
                return _rptTrialBalSetupService.ucRptTrialBalLoadQuery_2(Includesubcentres, JournalIncludesubcentres, consolidated, guidcenters, enddate);
            });

        }
        #endregion

    }
}
