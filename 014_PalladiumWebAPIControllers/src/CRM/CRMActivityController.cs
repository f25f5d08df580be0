/*
 * Serves two CRM activity calls by forwarding each one to a CRMActivityService created with the
 * controller.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.CRM
{
    /// <summary>
    /// The two activity routes the client calls under "CRMActivity" rather than "CRMActvity"
    /// (SharedURL.GetActivityGroupUsers, SharedURL.DeleteCRMActivitiesUserFields).
    /// </summary>
    public class CRMActivityController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// It is initialised inline, so each controller instance gets its own service.
        /// </summary>
        private readonly Palladium.BusinessService.CRM.CRMActivityService _cRMActivityService = new Palladium.BusinessService.CRM.CRMActivityService();

        [HttpGet]
        public HttpResponseMessage GetActivityGroupUsers(string activityGroupName)
        {
            // The explicit type argument fixes the lambda's result as a sequence of strings.
            return this.HandleException<IEnumerable<string>>(() =>
                 _cRMActivityService.GetActivityGroupUsers(activityGroupName));
        }

        [HttpGet]
        public HttpResponseMessage DeleteCRMActivitiesUserFields(long fieldId, long activityId)
        {
            // fieldId and activityId are longs taken from the query string, and the service's
            // string result is returned.
            return this.HandleException<string>(() =>
                 _cRMActivityService.DeleteCRMActivitiesUserFields(fieldId, activityId));
        }
    }
}
