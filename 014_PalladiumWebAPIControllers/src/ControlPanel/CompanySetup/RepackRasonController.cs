/*
 * Manages repack reason records through listing, single lookup, add, edit and delete, forwarding
 * each action to a RepackReasonService and running the call inside the inherited HandleException
 * helper.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...
    using Palladium.BusinessService.ControlPanel;
    using Palladium.Entities;
    using Palladium.WebAPI.Controllers.Common;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Web.Http;

    #endregion ...
    public class RepackRasonController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private...

        private readonly RepackReasonService _repackReasonService;

        #endregion

        #region constructors

        public RepackRasonController()
        {
            _repackReasonService = new RepackReasonService();
        }

        #endregion

        #region GET

        /// <summary>
        /// The action names differ from the service's: this one calls GetAllRepackReasonReasons,
        /// while the single lookup, add and edit call the Repackaging-named methods.
        /// </summary>
        public HttpResponseMessage GetAllRepackReasons()
        {
            return HandleException<IEnumerable<RepackReasonEntity>>(() =>
            {
                return _repackReasonService.GetAllRepackReasonReasons();
            });
        }

        /// <summary>
        /// The code string is a simple parameter, so it binds from the URI.
        /// </summary>
        public HttpResponseMessage GetRepackReason(string RepackagingReasonCode)
        {
            return HandleException<RepackReasonEntity>(() =>
            {
                return _repackReasonService.GetRepackagingReason(RepackagingReasonCode);
            });
        }
        #endregion
        #region POST,PUT

        /// <summary>
        /// Add and Edit are not verb prefixes, so both actions answer POST and bind the entity from
        /// the JSON body.
        /// </summary>
        public HttpResponseMessage AddRepackReason(RepackReasonEntity repackReasonEntity)
        {
            return HandleException<string>(() =>
            {
                return _repackReasonService.AddRepackagingReason(repackReasonEntity);
            });
        }

        public HttpResponseMessage EditRepackReason(RepackReasonEntity repackReasonEntity)
        {
            return HandleException<string>(() =>
            {
                return _repackReasonService.EditRepackagingReason(repackReasonEntity);
            });
        }
        #endregion
        #region DELETE

        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE; the payload is the service's boolean.
        /// </summary>
        public HttpResponseMessage DeleteRepackReason(string id)
        {
            return HandleException<bool>(() =>
            {
                return _repackReasonService.DeleteRepackReason(id);
            });
        }
        #endregion
    }
}
