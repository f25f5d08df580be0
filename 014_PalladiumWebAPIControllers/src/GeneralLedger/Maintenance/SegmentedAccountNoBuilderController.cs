/*
 * Exposes two lookups used when building segmented account numbers. One takes a segment id and the
 * other an account number string. Each forwards its value to a SegmentedAccountNoBuilderService
 * created with the controller and returns the result through HandleException as an
 * HttpResponseMessage.
 */
namespace Palladium.WebAPI.Controllers.GeneralLedger.Maintenance
{
    using Palladium.BusinessService.GeneralLedger.Maintenance;
    using System.Net.Http;
    using Palladium.WebAPI.Controllers.Common;
    using System.Web.Mvc;

    public class SegmentedAccountNoBuilderController : ApiController
    {
        #region " Intialisation "
        /// <summary>
        /// Set once in the constructor; both actions use this instance.
        /// </summary>
        private SegmentedAccountNoBuilderService _segmentedAccountNoBuilderService;
        /// <summary>
        /// Initializes a new instance of the SegmentedAccountNoBuilderController class.
        /// </summary>
        public SegmentedAccountNoBuilderController()
        {
            _segmentedAccountNoBuilderService = new SegmentedAccountNoBuilderService();
        }
        #endregion
        #region " Public Methods "
        /// <summary>
        /// GetGLSegmentSetupCodeForSegID
        /// </summary>
        /// <param name="segID">int</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetGLSegmentSetupCodeForSegID(int segID)
        {
            // segID is bound as an int and not range-checked here, so zero or negative values
            // reach the service unchanged.
            return this.HandleException(() =>
            {
                return this._segmentedAccountNoBuilderService.GetGLSegmentSetupCodeForSegID(segID);
            });
        }

        /// <summary>
        /// GetAccountsGLNumber
        /// </summary>
        /// <param name="acctNumber">string</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAccountsGLNumber(string acctNumber)
        {
            return this.HandleException(() =>
            {
                // The account number is passed as a raw string; no trimming or formatting is
                // applied here.
                return this._segmentedAccountNoBuilderService.GetAccountsGLNumber(acctNumber);
            });
        }
        #endregion

    }
}
