/*
 * Fetches journal-entry wizard data in one POST action. It unpacks a four-element positional
 * ArrayList and calls a JournalEntWizardService created with the controller. The result comes back
 * through HandleException.
 */
namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    using Palladium.BusinessService.GeneralLedger.Processing;
    using System;
    using System.Net.Http;
    using System.Web.Mvc;
    using Palladium.WebAPI.Controllers.Common;
    using System.Collections;
    public class JournalEntWizardController : ApiController
    {

        #region " Intialisation "
        private JournalEntWizardService _journalEntWizardService;
        /// <summary>
        /// Initializes a new instance of the JournalEntWizardController class.
        /// </summary>
        public JournalEntWizardController()
        {
            _journalEntWizardService = new JournalEntWizardService();
        }
        #endregion
        #region " Public Methods "
        /// <summary>
        /// GetJournalEntWizardData
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetJournalEntWizardData(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                string journalNumber = Convert.ToString(paramList[0]);
                // Convert.ToDateTime parses text with the server's current culture, so a day/month
                // string can be read as month/day on another locale. A null element gives
                // DateTime.MinValue.
                var fromDate= Convert.ToDateTime(paramList[1]);
                var toDate= Convert.ToDateTime(paramList[2]);
                // Element 3 stays text; a null element becomes an empty string.
                string departmentInPeriod = Convert.ToString(paramList[3]);
                return this._journalEntWizardService.GetJournalEntWizardData(journalNumber, fromDate, toDate, departmentInPeriod);
            });
        }
        #endregion
    }
}
