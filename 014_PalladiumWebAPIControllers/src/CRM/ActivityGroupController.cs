using Palladium.BusinessService.CRM;
using Palladium.Common;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.CRM
{
    public class ActivityGroupController : ApiController
    {
        private ActivityGroupService _activityGroupService;

        public ActivityGroupController()
        {
            _activityGroupService = new ActivityGroupService();
        }

        /// <summary>
        /// This  API method to  Get the list of Activity Group data
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityGroupList()
        {
            return HandleException(() =>
            {
                return _activityGroupService.GetActivityGroupList();
            });
        }

        /// <summary>
        /// Gets the activity group data based on the group name
        /// </summary>
        /// <returns></returns>

        [HttpPost]
        public HttpResponseMessage GetActivityGroupListByName(ActivityGroupEntity activityGroupEntity)
        {
            return HandleException(() =>
            {
                return _activityGroupService.GetActivityGroupListByName(activityGroupEntity);
            });
        }

        /// <summary>
        ///  Inserts ActivityGroup
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage InsertActivityGroup(ActivityGroupEntity activityGroupEntity)
        {
            return HandleException(() =>
            {
                return _activityGroupService.InsertActivityGroup(activityGroupEntity);
            });
        }

        /// <summary>
        ///  Fetches ActivityGroup for screen
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetActivityGroupPaginationList(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() =>
            {
                return _activityGroupService.GetActivityGroupPaginationList(isActive, pageNumber, pageSize, searchText);
            });
        }

        /// <summary>
        /// Gets the activity group list for sales screen
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetActivitySalesGroupbyUser(bool isAdmin, string userName)
        {
            return HandleException(() =>
            {
                isAdmin = CallerIsAdmin;
                return _activityGroupService.GetActivitySalesGroupbyUser(isAdmin, isAdmin ? userName : CallerUserName);
            });
        }

        /// <summary>
        ///  Fetches CRM User Fields based on Activity Group
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCRMActivityGroupUserFields(string activityGroupName)
        {
            return HandleException(() =>
            {
                return _activityGroupService.GetCRMActivityGroupUserFields(activityGroupName);
            });
        }

        /// <summary>
        ///  Fetches ActivityGroup Count
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetActivityGroupDataCount(bool isActive, string SearchText)
        {
            return HandleException(() =>
            {
               return _activityGroupService.GetActivityGroupDataCount(isActive, SearchText);
            });
        }


        /// <summary>
        ///  Updates ActivityGroup Description
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateActivityGroupName(ActivityGroupEntity activityGroupEntity)
        {
            return HandleException(() =>
            {
                return _activityGroupService.UpdateActivityGroupName(activityGroupEntity);
            });
        }


        /// <summary>
        ///  Deletes User Field 
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage DeleteUserFieldsItemType(long fieldId, string activityGroupName)
        {
            return HandleException(() =>
            {
                return _activityGroupService.DeleteUserFieldsItemType(fieldId, activityGroupName); 
            });
        }

        /// <summary>
        ///  Saves User field
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SaveUserFieldsItemType(string userName, List<CRMItemTypeOptFieldsEntity> optFieldsList, string activityGroupName)
        {
            return HandleException(() =>
            {
                return _activityGroupService.SaveUserFieldsItemType(userName, optFieldsList, activityGroupName);
            });
        }

        /// <summary>
        ///  Updates ActivityGroup Name and Description
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateActivityGroup(ActivityGroupEntity activityGroupEntity)
        {
            return HandleException(() =>
            {
                return _activityGroupService.UpdateActivityGroup(activityGroupEntity);
            });
        }

        /// <summary>
        ///  Deletes ActivityGroup
        /// </summary>
        
        [HttpPost]
        public HttpResponseMessage DeleteActivityGroup(ActivityGroupEntity activityGroupEntity)
        {
            return HandleException(() =>
            {
                return _activityGroupService.DeleteActivityGroup(activityGroupEntity);
            });
        }

        /// <summary>
        /// Gets the list of sales user
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetUserListCRM()
        {
            return HandleException(() =>
            {
                return _activityGroupService.GetUserList();
            });
        }

        /// <summary>
        /// Gets the user name from activity group user tbl ---> for user filtration in sales screen
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetUserNameCRM(string actvityGroupName)
        {
            return HandleException(() =>
            {
                return _activityGroupService.GetUserName(actvityGroupName);
            });
        }

        /// <summary>
        /// Gets the list of users without access to the activity group
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetUserNoAccessList(string actvityGroupName)
        {
            return HandleException(() =>
            {
                return _activityGroupService.GetUserNoAccessList(actvityGroupName);
            });
        }

        /// <summary>
        /// Removes the list of sales user from the activity group
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage DeleteActivityGroupUsers(string actvityGroupName)
        {
            return HandleException(() =>
            {
                return _activityGroupService.DeleteActivityGroupUsers(actvityGroupName);
            });
        }


        /// <summary>
        /// Adds users to a particular activity group
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage InsertToActivityGroupUsers(IEnumerable<ActivityGroupUserEntity> activityGroupUserEntities)
        {
            return HandleException(() =>
            {
                return _activityGroupService.InsertToActivityGroupUsers(activityGroupUserEntities);
            });
        }

        /// <summary>
        /// Gets the list of activities for the activity group
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityListByGroupName(string actvityGroupName)
        {
            return HandleException(() =>
            {
                return _activityGroupService.GetActivityListByGroupName(actvityGroupName);
            });
        }


        /// <summary>
        /// Gets the list of activity groups based on a person login
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActivityGroupbyUser(bool isAdmin, string userName)
        {
            return HandleException(() =>
            {
                isAdmin = CallerIsAdmin;
                return _activityGroupService.GetActivityGroupbyUser(isAdmin, isAdmin ? userName : CallerUserName);
            });
        }


        /// <summary>
        /// Gets the list of activity groups based on a person login
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetActivityGroupbyUser(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isAdmin = CallerIsAdmin;
                string userName = isAdmin ? (string)paramList[1] : CallerUserName;
                return _activityGroupService.GetActivityGroupbyUser(isAdmin, userName);
            });
        }
    }
}
