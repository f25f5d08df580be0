/*
 * Exposes user administration over HTTP: listing and counting users, reading a user's history,
 * dates and locations, maintaining GL account security and BI access rights, and saving, editing
 * and deleting users. Every action delegates to one UserService built in the constructor and
 * returns the response from the base HandleException wrapper. Several actions bind simple query
 * values, while many POST actions read positional values out of an ArrayList body. Callers must
 * therefore send entries in the exact order each action indexes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Http;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    public class UserController : Common.ApiController
    {
        /// <summary>
        /// Built once per controller instance with fixed constructor arguments and shared by every
        /// action.
        /// </summary>
        private readonly UserService _userService;
        public UserController()
        {
            _userService = new UserService("", false);
        }

        [HttpGet]
        public HttpResponseMessage GetAllUsersList()
        {
            return HandleException(() =>
            {
                return _userService.GetAllUsersList();
            });
        }

        /// <summary>
        /// The paging and filter values pass straight to the service; no range check on pageNumber
        /// or pageSize happens here.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetUsersListData(int pageNumber, int pageSize, string searchText, bool isLockedUser)
        {
            return HandleException(() =>
            {
                return _userService.GetUsersListData(pageNumber, pageSize, searchText, isLockedUser);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetUsersListDataCount(string SearchText, bool isActiveUser)
        {
            return HandleException(() =>
            {
                return _userService.GetUsersListDataCount(SearchText, isActiveUser);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetOfflineTerminalAssignedUser(int offlineTerminalId)
        {
            return HandleException(() =>
            {
                return _userService.GetOfflineTerminalAssignedUser(offlineTerminalId);

            });

        }

        [HttpGet]
        public HttpResponseMessage GetLocationNameADO()
        {
            return HandleException(() =>
            {
                return _userService.GetLocationNameADO();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetUserCountADO()
        {
            return HandleException(() =>
            {
                return _userService.GetUserCountADO();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendorDescription(string vendorName)
        {
            return HandleException(() =>
            {
                return _userService.GetVendorDescription(vendorName);
            });
        }

        /// <summary>
        /// The value is bound from id but passed to the service's ADO variant,
        /// GetUserDataByUserNameADO, as the user name.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetUserDataByUserName(string id)
        {
            return HandleException(() =>
            {
                return _userService.GetUserDataByUserNameADO(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetSalesPersonsList()
        {
            return HandleException(() =>
            {
                return _userService.GetSalesPersonsList();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSecuredAccountsGLNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToString maps a null first entry to an empty string, so the service
                // receives an empty string rather than null; the same holds in
                // GetPasswordChangeDate, GetDefaultLocationList and GetUserLoginHistory.
                string GLSegmentCode = Convert.ToString(paramList[0]);
                return _userService.GetSecuredAccountsGLNumber(GLSegmentCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPasswordChangeDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strUserName = Convert.ToString(paramList[0]);
                return _userService.GetPasswordChangeDate(strUserName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllActiveDepartments()
        {
            return HandleException(() =>
            {
                return _userService.GetAllActiveDepartments();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetGLSecurityAccountsList()
        {
            return HandleException(() =>
            {
                return _userService.GetGLSecurityAccountsList();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetDefaultLocationList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strUserName = Convert.ToString(paramList[0]);
                return _userService.GetDefaultLocationList(strUserName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetUserLoginHistory(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strUserName = Convert.ToString(paramList[0]);
                return _userService.GetUserLoginHistory(strUserName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetUserStatastics(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Entries 0 and 1 are unboxed with direct casts, so they must already be DateTime
                // values; a null entry throws NullReferenceException, and a date held as text
                // throws InvalidCastException. Entry 2 must be a string or null.
                DateTime LockedDateFilter = (DateTime)paramList[0];
                DateTime ExpiredDateFilter = (DateTime)paramList[1];
                string strSearchText = (string)paramList[2];
                                
                List<UserStatasticsEntity> lstStasticsEntities = new List<UserStatasticsEntity>(_userService.GetUserStatastics(LockedDateFilter, ExpiredDateFilter, strSearchText));
                return _userService.GetUserStatastics(LockedDateFilter, ExpiredDateFilter, strSearchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSegmentCodes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt32 accepts a number or numeric text, so a long 7 or the text "7"
                // both give 7. Null gives 0, non-numeric text throws FormatException, and values
                // beyond the Int32 range throw OverflowException.
                int strSegmentId = Convert.ToInt32(paramList[0]);
                List<GLSegmentSetupEntity> lstGLSegmentSetupEntities = new List<GLSegmentSetupEntity>(_userService.GetSegmentCodes(strSegmentId));
                return _userService.GetSegmentCodes(strSegmentId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetSegmentsList()
        {
            return HandleException(() =>
            {
                return _userService.GetSegmentsList();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetBITreeView(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A direct cast, so entry 0 must be a string or null.
                string strLocation = (string)paramList[0];
                return _userService.GetBITreeView(strLocation);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTreeViewDisplayData()
        {
            return HandleException(() =>
            {
                return _userService.GetTreeViewDisplayData();
            });
        }

        /// <summary>
        /// Save and edit both take a UserEntity from the body and differ only in which service
        /// method receives it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveUserDetails(UserEntity userEntity)
        {
            return HandleException(() =>
            {
                return _userService.SaveUserDetails(userEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage EditUserDetails(UserEntity userEntity)
        {
            return HandleException(() =>
            {
                return _userService.EditUserDetails(userEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveBIAccessRights(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Entry 0 must stringify to a JSON array; JArray.Parse throws for an object or
                // scalar, and a null entry throws NullReferenceException before parsing.
                var jsonString = paramList[0].ToString();
                ObservableCollection<TreeViewEntity> treeViewList = JArray.Parse(jsonString).ToObject<ObservableCollection<TreeViewEntity>>();
                // The user ID comes second, after the tree view list, and must be a string or
                // null.
                string strUserId = (string)paramList[1];
                return _userService.SaveBIAccessRights(treeViewList, strUserId);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveAccountsSec(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var jsonString = paramList[0].ToString();
                ObservableCollection<SegmentAccountEntity> treeViewList = JArray.Parse(jsonString).ToObject<ObservableCollection<SegmentAccountEntity>>();
                // The segment code must be a string in position 1, after the account list parsed
                // from position 0.
                string strGLSegmentCode = (string)paramList[1];
                return _userService.SaveAccountsSec(treeViewList, strGLSegmentCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteAccountsSec(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Here the segment code sits at position 0 because the delete takes no list.
                string strGLSegmentCode = (string)paramList[0];
                return _userService.DeleteAccountsSec(strGLSegmentCode);
            });
        }

        /// <summary>
        /// Unlike most actions here it carries no verb attribute; the user to delete is bound from
        /// id.
        /// </summary>
        public HttpResponseMessage DeleteUser(string id)
        {
            return HandleException(() =>
            {
                return _userService.DeleteUser(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveUsersDoc(UserEntity userEntity)
        {
            return HandleException(() =>
            {
                return _userService.SaveUsersDoc(userEntity);
            });

        }

        public HttpResponseMessage GetLocationName()
        {
            return HandleException(() =>
            {
                return _userService.GetLocationName();
            });

        }

        /// <summary>
        /// The UserEntity parameter is named id, but it is the full entity, not an identifier, that
        /// reaches UpdateUserEditData.
        /// </summary>
        public HttpResponseMessage UpdateUserEditData(UserEntity id)
        {
            return HandleException(() =>
            {
                return _userService.UpdateUserEditData(id);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetAuthorizationUsersList()
        {
            return HandleException(() =>
            {
                return _userService.GetAuthorizationUsersList();
            });
        }

        /// <summary>
        /// The only action in this controller carrying AllowAnonymous, so it skips any Authorize
        /// filter applied to the controller or globally.
        /// </summary>
        [HttpGet]
        [AllowAnonymous]
        public HttpResponseMessage GetUserCount()
        {
            return HandleException(() =>
            {
                return _userService.GetUserCount();
            });
        }

        /// <summary>
        /// The flag goes to the service unchanged, and the service decides which sessions it
        /// counts.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetUserSessionCount(bool isOfflinePOSOnly)
        {
            return HandleException(() =>
            {
                return _userService.GetUserSessionCount(isOfflinePOSOnly);
            });
        }

    }

}
