/*
 * Handles point-of-sale profiles and their items, including paged searching, item and image
 * lookups, setting a default profile, a usage check against drawers, creation from a two-part
 * body, and deletion. Each action passes its arguments to a ProfileService built in the
 * constructor and wraps the call in the inherited HandleException. Only AddProfiles does work of
 * its own, splitting its ArrayList body into a profile and its item list before making a single
 * service call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;


namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class ProfileController : ApiController
    {
        private readonly ProfileService _profileService;
        public ProfileController()
        {
            _profileService = new ProfileService();
        }
        /// <summary>
        /// pageNumber, pageSize and searchText come from the query string and reach the service
        /// unchanged. GetProfileDataCount takes the same search text on its own.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetProfiles(int pageNumber, int pageSize,string searchText)
        {
            return HandleException(() =>
            {
                return _profileService.GetProfiles(pageNumber,pageSize,searchText);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetProfileItems(int profileId)
        {
            return HandleException(() =>
            {
                return _profileService.GetProfileItems(profileId);
            });
        }

        /// <summary>
        /// profileId is an int bound from the URI; the controller passes the question to the
        /// service and does not look at drawers itself.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage IsPOSProfileUseInDrawer(int profileId)
        {
            return HandleException(() =>
            {
                return _profileService.IsPOSProfileUseInDrawer(profileId);
            });
        }

        /// <summary>
        /// The body array needs at least two elements: element 0 is the profile and element 1 is
        /// the JSON list of its items. Both are parsed with Json.NET before a single AddProfile
        /// call, so a one-element array throws on the second index.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage AddProfiles(ArrayList paramList)
        {
            return HandleException(() =>
            {
                ProfileEntity profileHelper = JsonConvert.DeserializeObject<ProfileEntity>(Convert.ToString(paramList[0]));
                List<ProfileItemEntity> profileItems = JsonConvert.DeserializeObject<List<ProfileItemEntity>>(Convert.ToString(paramList[1]));
                return _profileService.AddProfile(profileHelper, profileItems);
            });
        }

        /// <summary>
        /// Uses HTTP DELETE, with ProfileId bound from the URI as an int.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage DeleteProfiles(int ProfileId)
        {
            return HandleException(() =>
            {
                return _profileService.DeleteProfiles(ProfileId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetItemImageByPartName(string partName)
        {
            return HandleException(() =>
            {
                return _profileService.GetItemImageByPartName(partName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetItemDescriptionByPartName(string partName)
        {
            return HandleException(() =>
            {
                return _profileService.GetItemDescriptionByPartName(partName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetProfileImageByProfileId(int profileId)
        {
            return HandleException(() =>
            {
                return _profileService.GetProfileImageByProfileId(profileId);
            });
        }

        [HttpGet]
        public HttpResponseMessage DefaultProfileSet(int profileId)
        {
            return HandleException(() =>
            {
                return _profileService.DefaultProfileSet(profileId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetProfileMenuImgs(int profileId)
        {
            return HandleException(() =>
            {
                return _profileService.GetProfileMenuImgs(profileId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetProfileDataCount(string SearchText)
        {
            return HandleException(() =>
            {
                return _profileService.GetProfileDataCount(SearchText);
            });
        }
    }
}
