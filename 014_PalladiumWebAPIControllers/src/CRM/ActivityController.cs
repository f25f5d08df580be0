using Palladium.BusinessService.CRM;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.CRM
{
    public class ActivityController : ApiController
    {
        private ActivityService _activityService;

        /// <summary>
        /// Creates the activity service
        /// </summary>
        public ActivityController()
        {
            _activityService = new ActivityService();
        }

        /// <summary>
        /// Gets the activity list
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityList()
        {
            return HandleException(() =>
           {
               return _activityService.GetActivityList();
           });
        }

        /// <summary>
        /// Gets the activity list based on user role
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityListbyUser(bool isAdmin, string userName)
        {
            return HandleException(() =>
            {
                isAdmin = CallerIsAdmin;
                return _activityService.GetActivityListbyUser(isAdmin, isAdmin ? userName : CallerUserName);
            });

        }


        /// <summary>
        /// Gets the activity data based on the activity name
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetActivityListByName(ActivityEntity activityEntity)
        {
            return HandleException(() =>
            {
                return _activityService.GetActivityListByName(activityEntity);
            }); 
        }     
      
        /// <summary>
        /// Validation alert -Activity is getting used by other item type... Unable to Delete
        /// </summary>
        /// <returns></returns>  
        [HttpPost]
        public HttpResponseMessage CheckIsActivityinUse(ArrayList paramList)
        {
            string activityName = (string)paramList[0];
            string activityGroupName = (string)paramList[1];
            return HandleException(() =>
            {
                return _activityService.CheckIsActivityinUse(activityName, activityGroupName);
            });
        }

        /// <summary>
        /// Adds new activity data 
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage InsertActivity(ActivityEntity activityEntity)
        {
            return HandleException(() =>
            {
                return _activityService.InsertActivity(activityEntity);
            });
        }

        /// <summary>
        /// Updates activity data
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateActivity(ActivityEntity activityEntity)
        {
            return HandleException(() =>
            {
                 return _activityService.UpdateActivity(activityEntity);
            });
        }

        /// <summary>
        /// Deletes activity data
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage DeleteActivity(ActivityEntity activityEntity)
        {
            return HandleException(() =>
            {
               return _activityService.DeleteActivity(activityEntity);
            });
        }

        /// <summary>
        ///  Filters activity list by activity group i.e. uploaded in group level user field screen
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityListByGroupName(string activityGroupName)
        {
            return HandleException(() =>
            {
                return _activityService.GetActivityListByGroupName(activityGroupName);
            });
        }

        /// <summary>
        /// Gets the activity list based on user role
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetActivityListbyUser(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isAdmin = CallerIsAdmin;
                string userName = isAdmin ? (string)paramList[1] : CallerUserName;
                return _activityService.GetActivityListbyUser(isAdmin, userName);
            });
        }
    }
}
