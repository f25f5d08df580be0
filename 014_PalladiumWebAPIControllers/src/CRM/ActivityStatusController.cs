using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.CRM;
using Palladium.Entities;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.CRM
{
    /// <summary>
    /// HTTP front for ActivityStatusService. The list and count actions are explicit GETs, and
    /// every change goes through POST with the entity in the body.
    /// </summary>
    public class ActivityStatusController : ApiController
    {
       /// <summary>
       /// This field is public, unlike the service fields of the other controllers. Code holding
       /// the controller can read or replace it after construction.
       /// </summary>
       public ActivityStatusService _activityStatusService;

        public ActivityStatusController()
        {
            // Web API creates a controller for each request, so this service lives for one
            // request.
            _activityStatusService = new ActivityStatusService();
        }

        /// <summary>
        /// This API method is used to  Get the list of Activity Status data
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityStatusList()
        {
            return HandleException(() =>
            {
                return _activityStatusService.GetActivityStatusList();
            });
        }

        /// <summary>
        /// This  API method  is used to  Get the list of Activity Status data based on Status name
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetActivityStatusListByName(ActivityStatusEntity activityStatusEntity)
        {
            return HandleException(() =>
            {
                return _activityStatusService.GetActivityStatusListByName(activityStatusEntity);
            });
        }

        /// <summary>
        /// This API method  is for  Get the list of Activity Status data based on Active flag, and also to display the data to the gridview
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetActivityStatusPaginationList(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() =>
            {
                // The four simple parameters bind from the query string. The service decides
                // paging range and how an empty search is treated.
                return _activityStatusService.GetActivityStatusPaginationList(isActive, pageNumber, pageSize, searchText);
            });
        }

        /// <summary>
        /// This API method  is used to  Get the list of Activity Status data count based on Active flag , and also to display the counts on gridview
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetActivityStatusDataCount(bool isActive, string SearchText)
        {
            return HandleException(() =>
            {
                // Send the same isActive and search text as GetActivityStatusPaginationList so the
                // count describes the same rows.
                return _activityStatusService.GetActivityStatusDataCount(isActive, SearchText);
            });
        }

        /// <summary>
        /// This API Method is used to check whether the record is unique and based on that Insert the new Activity Status 
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage InsertActivityStatus(ActivityStatusEntity activityStatusEntity)
        {
            return HandleException(() =>
            {
                // Any uniqueness check is done by the service. This action only forwards the
                // body-bound entity.
                return _activityStatusService.InsertActivityStatus(activityStatusEntity);
            });
        }

        /// <summary>
        /// This API Method is used to check whether the record is unique and based on that the Record is to be updated
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateActivityStatus(ActivityStatusEntity activityStatusEntity)
        {
            return HandleException(() =>
            {
                return _activityStatusService.UpdateActivityStatus(activityStatusEntity);
            });
        }

        /// <summary> 
        /// Deletes an Activity Status based on Status Name.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage DeleteActivityStatus(ActivityStatusEntity activityStatusEntity)
        {
            return HandleException(() =>
            {
                return _activityStatusService.DeleteActivityStatus(activityStatusEntity);
            });
        }
    }
}
