/*
 * Serves trial-balance and movement report queries through an RptTrialBalMovementService created
 * with the controller. Three of the four actions share a leading slot layout of two sub-center
 * flags, a consolidated flag and a center GUID, and the second movement query adds start and end
 * dates. The FP trial-balance query uses a different layout: a date, extra filter text, a filter
 * name, two flags and a numeric center id. Every action unpacks its ArrayList inside
 * HandleException.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Model;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptTrialBalMovementController : Common.ApiController
    {
        /// <summary>
        /// Created once per controller instance and used by every action.
        /// </summary>
        private Palladium.BusinessService.GeneralLedger.Reports.RptTrialBalMovementService _rptTrialBalMovementService;

        public RptTrialBalMovementController()
        {
            _rptTrialBalMovementService = new Palladium.BusinessService.GeneralLedger.Reports.RptTrialBalMovementService();
        }

        #region DataFetch




        [HttpPost]
        public HttpResponseMessage ucRptTrialBalMovementLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Boolean Includesubcentres = (Convert.ToBoolean(paramList[0]));
                Boolean JournalIncludesubcentres = (Convert.ToBoolean(paramList[1]));
                Boolean consolidated = (Convert.ToBoolean(paramList[2]));
                // Slot 3 must be GUID text, otherwise Guid.Parse throws FormatException.
                Guid guidcenters = Guid.Parse(Convert.ToString(paramList[3]));
                return _rptTrialBalMovementService.ucRptTrialBalMovementLoadQuery_1(Includesubcentres, JournalIncludesubcentres, consolidated, guidcenters);
            });

        }

        [HttpPost]
        public HttpResponseMessage ucRptTrialBalLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Boolean Includesubcentres = (Convert.ToBoolean(paramList[0]));
                Boolean JournalIncludesubcentres = (Convert.ToBoolean(paramList[1]));
                Boolean consolidated = (Convert.ToBoolean(paramList[2]));
                Guid guidcenters = Guid.Parse(Convert.ToString(paramList[3]));
                // Uses the same slot layout as ucRptTrialBalMovementLoadQuery_1, and only the
                // service method differs.
                return _rptTrialBalMovementService.ucRptTrialBalLoadQuery_1(Includesubcentres, JournalIncludesubcentres, consolidated, guidcenters);
            });

        }

        [HttpPost]
        public HttpResponseMessage ucRptFPTrialBalLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DateTime startdate = (Convert.ToDateTime(paramList[0]));
                // extraSQL goes to the service as text exactly as posted.
                string extraSQL = (Convert.ToString(paramList[1]));

                string filterName = (Convert.ToString(paramList[2]));
                Boolean IncludeSubCentres = (Convert.ToBoolean(paramList[3]));
                Boolean JournalIncludeSubCentres = (Convert.ToBoolean(paramList[4]));


                // The centres value here is a 64-bit integer from slot 5, not a GUID as in the
                // other three actions.
                long centres = (Convert.ToInt64(paramList[5]));
                return _rptTrialBalMovementService.ucRptFPTrialBalLoadQuery_2(startdate, extraSQL, filterName, IncludeSubCentres, JournalIncludeSubCentres, centres);
            });

        }

        [HttpPost]
        public HttpResponseMessage ucRptTrialBalMovementLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Boolean includesubcentres = (Convert.ToBoolean(paramList[0]));
                Boolean journalincludesubcentres = (Convert.ToBoolean(paramList[1]));
                Boolean consolidated = (Convert.ToBoolean(paramList[2]));
                Guid guidcenters = Guid.Parse(Convert.ToString(paramList[3]));

                // The dates follow the four shared slots, with slot 4 as the start and slot 5 as
                // the end. Convert.ToDateTime reads date text in the current culture.
                DateTime startdate = (Convert.ToDateTime(paramList[4]));
                DateTime enddate = (Convert.ToDateTime(paramList[5]));

                return _rptTrialBalMovementService.ucRptTrialBalMovementLoadQuery_2(includesubcentres, journalincludesubcentres, consolidated, guidcenters, startdate, enddate);
            });

        }
        #endregion

    }
}
