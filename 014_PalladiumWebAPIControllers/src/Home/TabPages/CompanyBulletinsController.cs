/*
 * Exposes company bulletin and notification operations as Web API actions backed by a single
 * bulletin service. The save and update actions receive an ArrayList whose first entry is JSON
 * text, which they deserialize with Json.NET into the matching entity before calling the service.
 * Read actions pass ids or names straight through. GetBulletinList replaces the client's admin
 * flag and owner name with the caller's identity from the base class.
 */
using System.Net.Http;
using Palladium.BusinessService.Home;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using Palladium.Entities;
using System.Web.Http;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Home.TabPages
{
    public class CompanyBulletinsController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Created once in the constructor and used by every action in the class.
        /// </summary>
        private readonly CompanyBulletinsService _companyBulletinsService;

        public CompanyBulletinsController()
        {
            _companyBulletinsService = new CompanyBulletinsService();
        }

        /// <summary>
        /// Only paramList[0] is read. It is turned into text and then parsed as a serialized
        /// CompanyBulletinsEntity, so the client sends the entity as a JSON string inside an array.
        /// Any further entries are ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveBulletin(ArrayList paramList)
        {  
            return HandleException(() =>
            {
                CompanyBulletinsEntity companyBulletinsEntity = JsonConvert.DeserializeObject<CompanyBulletinsEntity>(System.Convert.ToString(paramList[0]));
                return _companyBulletinsService.SaveBulletin(companyBulletinsEntity);
            });

        }

        [HttpPost]
        public HttpResponseMessage UpdateBulletin(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same pattern as SaveBulletin: the first entry must hold the whole
                // bulletin as JSON text.
                CompanyBulletinsEntity companyBulletinsEntity = JsonConvert.DeserializeObject<CompanyBulletinsEntity>(System.Convert.ToString(paramList[0]));
                return _companyBulletinsService.UpdateBulletin(companyBulletinsEntity);
            });

        }

        [HttpPost]
        public HttpResponseMessage UpdateNotificationDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Here the JSON in the first entry is parsed as a
                // CompanyBulletinsNotificationsEntity rather than a bulletin.
                CompanyBulletinsNotificationsEntity companyBulletinsEntity = JsonConvert.DeserializeObject<CompanyBulletinsNotificationsEntity>(System.Convert.ToString(paramList[0]));
                return _companyBulletinsService.UpdateNotificationDetails(companyBulletinsEntity);
            });

        }

        /// <summary>
        /// This method has no verb attribute, so Web API's naming convention maps its Delete prefix
        /// to HTTP DELETE. The id is bound from the URI.
        /// </summary>
        public HttpResponseMessage DeleteBulletin(long id)
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.DeleteBulletin(id);
            });

        }

        /// <summary>
        /// Also has no verb attribute, and the Get prefix maps it to HTTP GET.
        /// </summary>
        public HttpResponseMessage GetBulletin()
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.GetBulletin();
            });

        }

        [HttpGet]
        public HttpResponseMessage GetBulletinUserByID(long bulletinId)
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.GetBulletinUserByID(bulletinId);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetNotificationByUser(string id)
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.GetNotificationByUser(id);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetBulletinReadUnreadUserList(long bulletinId)
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.GetBulletinReadUnreadUserList(bulletinId);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetNotificationByUserADO(string userName)
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.GetNotificationByUserADO(userName);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetUserList()
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.GetUserList();
            });

        }

        [HttpGet]
        public HttpResponseMessage GetCRMGroupUserList(string activityGroupName)
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.GetCRMGroupUserList(activityGroupName);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetNotificationListByUser(string ownerName)
        {
            return HandleException(() =>
            {
                return _companyBulletinsService.GetNotificationListByUser(ownerName);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetBulletinList(bool isInactive, bool isAdmin, string ownerName)
        {
            return HandleException(() =>
            {
                // The client-supplied isAdmin is overwritten, so only CallerIsAdmin decides the
                // scope of the list.
                isAdmin = CallerIsAdmin;
                // For an admin caller, the requested ownerName is used. For anyone else, ownerName
                // is ignored and the caller's own name is sent. For example, a non-admin asking
                // for another owner's bulletins still receives a list keyed to their own name.
                return _companyBulletinsService.GetBulletinList(isInactive, isAdmin, isAdmin ? ownerName : CallerUserName);
            });
        }
    }
}
