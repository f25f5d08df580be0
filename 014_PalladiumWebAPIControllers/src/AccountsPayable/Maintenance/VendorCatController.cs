/*
 * Serves vendor categories and the per-user security entries attached to them. Each GET action
 * forwards its query values unchanged to a single VendorCatService and returns the service's
 * result through HandleException. The controller holds no state between requests. The paged list
 * and the count share the same isActive and search filter, so a client must pass matching
 * arguments to both. Security entries are deleted by category or saved one user at a time, as
 * separate requests. Nothing here ties those requests together, so their order is up to the
 * caller.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Maintenance
{
    public class VendorCatController : ApiController
    {
        /// <summary>
        /// Created in the constructor and used by every action in this controller.
        /// </summary>
        VendorCatService _vendorCatService;

        public VendorCatController()
        {
            _vendorCatService = new VendorCatService();
        }

        /// <summary>
        /// The flag is passed through as-is, and the service decides what inactive categories mean.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendorCategories(bool ShowInactive)
        {
            return HandleException(() =>
            {
                IEnumerable<VendorCategoryEntity> vendorCategoryEntities;

                vendorCategoryEntities = _vendorCatService.GetVendorCategories(ShowInactive);

                return vendorCategoryEntities;
            });
        }

        /// <summary>
        /// Paging values are not validated here, so zero or negative pageNumber and pageSize reach
        /// the service unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendorCategoriesData(bool isActive,int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() =>
            {
                IEnumerable<VendorCategoryEntity> vendorCategoryEntities;

                vendorCategoryEntities = _vendorCatService.GetVendorCategoriesData(isActive, pageNumber, pageSize, searchText);

                return vendorCategoryEntities;
            });
        }

        /// <summary>
        /// The initial 0 is always overwritten by the service result. A client computes the page
        /// count from this total, for example 23 matches with pageSize 10 gives pages 1 to 3.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendorCategoriesDataCount(bool isActive,string SearchText)
        {
            return HandleException(() =>
            {
                int count = 0;

                count = _vendorCatService.GetVendorCategoriesDataCount(isActive, SearchText);

                return count;
            });
        }

        /// <summary>
        /// Returns a single entity. What comes back when no category matches is decided by the
        /// service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendorCatByCatName(string VendorCategory)
        {
            return HandleException(() =>
            {
                VendorCategoryEntity vendorCategoryEntity;

                vendorCategoryEntity = _vendorCatService.GetVendorCatByCatName(VendorCategory);

                return vendorCategoryEntity;
            });
        }

        /// <summary>
        /// The entity, the IsEdit flag and OldName are forwarded together. The outcome reaches the
        /// caller only as the service's message string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveVendorCategory(VendorCategoryEntity vendorCategoryEntity,bool IsEdit,string OldName)
        {
            return HandleException(() =>
            {
               string message;

                message = _vendorCatService.SaveVendorCategory(vendorCategoryEntity, IsEdit, OldName);

                return message;
            });
        }

        /// <summary>
        /// The result is the service's string, not a boolean, so callers must read its content to
        /// learn the outcome.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteVendorCategory(string selectedVendorCategory)
        {
            return HandleException(() =>
            {
               string deleteResult;

                deleteResult = _vendorCatService.DeleteVendorCategory(selectedVendorCategory);

                return deleteResult;
            });
        }

        /// <summary>
        /// Takes no parameters and returns plain strings, not entities.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetUserDetails()
        {
            return HandleException(() =>
            {
                IEnumerable<string> userDetails;

                userDetails = _vendorCatService.GetUserDetails();

                return userDetails; 
            });
        }


        /// <summary>
        /// This lookup and GetUserDataByCat take the same argument but call different service
        /// methods. Any difference between their results comes from the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetUserDataByCatName(string CatName)
        {
            return HandleException(() =>
            {
                IEnumerable<string> userDataByCatName;

                userDataByCatName = _vendorCatService.GetUserDataByCatName(CatName);

                return userDataByCatName;
            });
        }

        [HttpGet]
        public HttpResponseMessage GetUserDataByCat(string CatName)
        {
            return HandleException(() =>
            {
                IEnumerable<string> userList;

                userList = _vendorCatService.GetUserDataByCat(CatName);

                return userList;
            });
        }

        /// <summary>
        /// Removes the security entries for one category name.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteVendorCatSecDataByCatName(string CatName)
        {
            return HandleException(() =>
            {
                string message;

                message = _vendorCatService.DeleteVendorCatSecDataByCatName(CatName);

                return message;
            });
        }

        /// <summary>
        /// Saves one category and user pair per call, so several users need several requests.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveVendorCatSecData(string CatName, string UserName)
        {
            return HandleException(() =>
            {
                string message;

                message=_vendorCatService.SaveVendorCatSecData(CatName, UserName);

                return message;
            });
        }

        /// <summary>
        /// The date range is forwarded unchecked, so an end date earlier than the start date
        /// reaches the service as given.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SelectJournalDateForVendorCategories(string CatName,DateTime startDate,DateTime endDate)
        {
            return HandleException(() =>
            {
                IEnumerable<DisplayTrendsEntity> orderList;

                orderList =_vendorCatService.SelectJournalDateForVendorCategories(CatName, startDate, endDate);

                return orderList;
            });
        }


    }
}
