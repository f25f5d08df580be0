/*
 * Handles workshop owner records: listing, paged search with counts, deletion, country lookups,
 * and add or update. Each GET action is forwarded to an OwnersService made in the constructor. All
 * values come from named parameters rather than a positional list, and every service call runs in
 * a delegate passed to the inherited HandleException.
 */
using Palladium.BusinessService.Workshop;
using Palladium.Entities;
using Palladium.Entities.Workshop;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class OwnersController : Common.ApiController
    {
        private OwnersService _ownersService;
        
        public OwnersController()
        {
            _ownersService = new BusinessService.Workshop.OwnersService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllOwners()
        {
            return  HandleException<IEnumerable<OwnerEntity>>(() =>
            {
                return _ownersService.GetAllOwners();
            });
        }

        /// <summary>
        /// Arguments reach the service as page size, page index, then search text.
        /// GetOwnersListData below takes page number before page size, so a client must not swap
        /// the two routes without reordering.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOwnersList(int PageSize, int PageIndex, string SearchText)
        {
            return HandleException<IEnumerable<OwnerEntity>>(() =>
            {
                return _ownersService.GetOwnersList(PageSize, PageIndex, SearchText);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOwnersListCount(string SearchText)
        {
            return HandleException<int>(() =>
            {
                return _ownersService.GetOwnersListCount(SearchText);
            });
        }
        /// <summary>
        /// Here the page number comes first and the page size second, which is the reverse of
        /// GetOwnersList above.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOwnersListData(int pageNumber, int pageSize, string searchText)
        {
            return HandleException<IEnumerable<OwnerEntity>>(() =>
            {
                return _ownersService.GetOwnersListData(pageNumber, pageSize, searchText);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetOwnersListDataCount(string SearchText)
        {
            return HandleException<int>(() =>
            {
                return _ownersService.GetOwnersListDataCount(SearchText);
            });
        }
        /// <summary>
        /// The owner is identified by name alone, and the service's string reply is returned as the
        /// result.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteOwner(string ownername)
        {
            return HandleException<string>(() =>
            {
                return _ownersService.DeleteOwner(ownername);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetCountryList()
        {
            return HandleException<IEnumerable<CountryEntity>>(() =>
            {
                return _ownersService.GetCountryList();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCountryCode(string CountryDisplayName)
        {
            return HandleException<string>(() =>
            {
                return _ownersService.GetCountryCode(CountryDisplayName);
            });
        }
        /// <summary>
        /// The entity, the isEdit flag and oldOwnername all go to the service unchanged; this
        /// action does no checking of its own.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage AddUpdateOwners(OwnerEntity owner, bool isEdit, string oldOwnername)
        {
            return HandleException<string>(() =>
            {
                return _ownersService.AddUpdateOwners(owner, isEdit ,oldOwnername);
            });
        }

    }
}
