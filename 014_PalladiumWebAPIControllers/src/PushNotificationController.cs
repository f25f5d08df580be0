/*
 * Two POST endpoints that hand push-notification sends to a PushNotificationService created in the
 * constructor. The iOS action carries AllowAnonymous, so authorization filters are skipped for it,
 * while the Android action forwards the posted AuthorizeApproveRejectEntity to the service.
 */
using System.Collections;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Palladium.BusinessService.PushNotification;
using Palladium.Common;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers
{
    public class PushNotificationController : Common.ApiController
    {
        private readonly PushNotificationService _pushNotificationService;

        public PushNotificationController()
        {
            // Web API creates a controller per request by default, so each request gets its own
            // service instance.
            _pushNotificationService = new PushNotificationService();
        }
        /// <summary>
        /// Call Ios push notification to authrize and approve
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpPost]
        public HttpResponseMessage SendIosPushNotification(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _pushNotificationService.SendIosPushNotification();
            });
        }

        /// <summary>
        /// Call Android push notification to authrize and approve
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SendAndroidPushNotification(AuthorizeApproveRejectEntity authorizeApproveRejectEntity)
        {
            // The service result is returned as the lambda's value, which HandleException turns
            // into the response.
            return HandleException(() =>
            {
                return _pushNotificationService.SendAndroidPushNotification(authorizeApproveRejectEntity);
            });
        }

    }
}
