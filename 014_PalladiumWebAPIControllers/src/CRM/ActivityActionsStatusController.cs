using Palladium.BusinessService.CRM;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.CRM
{
    /// <summary>
    /// API for the ActionStatus Screen
    /// </summary>
    public class ActivityActionsStatusController : ApiController
    {
        /// <summary>
        /// This is built in the constructor, once per controller instance, and so once per request.
        /// </summary>
        private ActivityActionsStatusService _activityActionsStatusService;

        public ActivityActionsStatusController()
        {
            _activityActionsStatusService = new ActivityActionsStatusService();
        }

        /// <summary>
        /// This API method  is used to  Get the list of Activity Actions Status data
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityActionsStatusList()
        {
            return HandleException(() =>
            {
                return _activityActionsStatusService.GetActivityActionsStatusList();
            });
        }

        /// <summary>
        /// This  API method  is for  Get the list of Activity Actions Status data based on Active flag, and also to display the data to the gridview
        /// </summary>
        public HttpResponseMessage ALLGetActivityActionsStatusList(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            // The name does not start with an HTTP verb and there is no verb attribute, so Web API
            // defaults this action to POST. All four parameters are simple types, so they still
            // bind from the query string, not the body.
            return HandleException(() =>
            {
                // Paging and search values go to the service unchecked, so the service decides
                // their valid range.
                return _activityActionsStatusService.ALLGetActivityActionsStatusList(isActive, pageNumber, pageSize, searchText);
            });
        }

        /// <summary>
        /// This  API method  is used to  Get the list of Activity Actions Status data count based on Active flag , and also to display the counts on gridview
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityActionsStatusCount(bool isActive, string SearchText)
        {
            return HandleException(() =>
            {
               // Pass the same isActive and search text as ALLGetActivityActionsStatusList so the
               // count covers the same rows. Query-string binding ignores case, so SearchText and
               // searchText are the same key.
               return _activityActionsStatusService.GetActivityActionsStatusCount(isActive, SearchText);
            });
        }


        /// <summary>
        /// This  API method  is used to  Get the list of Activity Actions Status data based on Action's Status name
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetActivityActionsStatusListByName(ActivityActionsStatusEntity activityActionsStatusEntity)
        {
            return HandleException(() =>
            {
                return _activityActionsStatusService.GetActivityActionsStatusListByName(activityActionsStatusEntity);
            });
        }

        /// <summary>
        /// This API Method is used to check whether the record is unique and based on that Insert the new Action's Status 
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage InsertActivityActionsStatus(ActivityActionsStatusEntity activityActionsStatusEntity)
        {
            return HandleException(() =>
            {
               // The uniqueness check named in the summary is the service's; this action adds no
               // validation.
               return _activityActionsStatusService.InsertActivityActionsStatus(activityActionsStatusEntity);
            });
        }


        /// <summary>
        /// This API Method is used to check whether the record is unique and based on that the Record is to be updated
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateActivityActionsStatus(ActivityActionsStatusEntity activityActionsStatusEntity)
        {
            return HandleException(() =>
            {
                return _activityActionsStatusService.UpdateActivityActionsStatus(activityActionsStatusEntity);
            });
        }

        /// <summary> 
        /// Deletes an Actions Status based on Actions Status Name.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage DeleteActivityActionsStatus(ActivityActionsStatusEntity activityActionsStatusEntity)
        {
            return HandleException(() =>
            {                
                return _activityActionsStatusService.DeleteActivityActionsStatus(activityActionsStatusEntity);                
            });
        }
    }
}
