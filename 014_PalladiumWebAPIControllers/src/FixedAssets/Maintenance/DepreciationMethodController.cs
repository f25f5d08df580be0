/*
 * Lists, counts, saves and deletes depreciation methods by passing each request to one
 * DepreciationMethodService, with every call wrapped in the inherited HandleException. No action
 * has a verb attribute, so GET and DELETE follow the method-name prefixes and
 * SaveDepreciationMethod defaults to POST.
 */
using Palladium.BusinessService.FixedAssets;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using Palladium.Entities.CommonEntity;

namespace Palladium.WebAPI.Controllers.FixedAssets.Maintenance
{
    public class DepreciationMethodController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly DepreciationMethodService _depreciationMethodService;

        public DepreciationMethodController()
        {
            _depreciationMethodService = new DepreciationMethodService();
        }
        public HttpResponseMessage GetDepreciationMethod(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() => _depreciationMethodService.GetDepreciationMethod(isActive,pageNumber, pageSize,searchText));
        }

        /// <summary>
        /// Web API lets only one parameter read the body, so the method's own fields bind from the
        /// query string and the list of year rows from the body. Both are saved in a single service
        /// call.
        /// </summary>
        public HttpResponseMessage SaveDepreciationMethod([FromUri] DepreciationMethodEntity depreciationMethod, [FromBody] ObservableCollection<DepreciationMethodYearEntity> yearData)
        {
            return HandleException(() => _depreciationMethodService.SaveDepreciationMethod(depreciationMethod, yearData));
        }

        public HttpResponseMessage DeleteDepreciationMethod(string id)
        {
            return HandleException(() => _depreciationMethodService.DeleteDepreciationMethod(id));
        }

        /// <summary>
        /// Counts with the same isActive and search-text filter as GetDepreciationMethod, but
        /// without paging.
        /// </summary>
        public HttpResponseMessage GetDepreciationMethodCount(bool isActive, string SearchText)
        {
            return HandleException(() => _depreciationMethodService.GetDepreciationMethodCount(isActive, SearchText));
        }
    }
}
