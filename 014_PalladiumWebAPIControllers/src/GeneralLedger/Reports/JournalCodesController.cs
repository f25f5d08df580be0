/*
 * Exposes the journal codes report data as a single POST action through a JournalCodesService
 * created in the constructor, with the call wrapped in the inherited HandleException helper.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class JournalCodesController : ApiController
    {
        /// <summary>
        /// Only the constructor assigns this field, and the single action uses it.
        /// </summary>
        private JournalCodesService _journalCodesService;
        public JournalCodesController()
        {
            this._journalCodesService = new JournalCodesService();

        }

        #region v2
        [HttpPost]
        public HttpResponseMessage GetJournalCodesReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call takes no arguments.
                return this._journalCodesService.GetJournalCodesReportData();
            });
        }
        #endregion



    }
}
