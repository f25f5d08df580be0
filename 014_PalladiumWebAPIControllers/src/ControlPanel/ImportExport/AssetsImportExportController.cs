#region NameSpaces

using Palladium.BusinessService.ControlPanel;
using Palladium.Common.Services;
using Palladium.Entities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;

#endregion NameSpaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    /// <summary>
    /// Web API endpoints for exporting and importing assets through AssetsImpExpService.
    /// </summary>
    public class AssetsImportExportController : WebAPI.Controllers.Common.ApiController
    {
        #region Constructors

        #region Fields

        /// <summary>
        /// Assets Import Service -Private Filed
        /// </summary>
        private readonly AssetsImpExpService _assetsImpExpService;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetsImportExportController" /> class.
        /// </summary>
        public AssetsImportExportController()
        {
            // Web API builds a new controller for each request, so each request gets its own
            // service instance.
            _assetsImpExpService = new AssetsImpExpService();
        }

        #endregion Constructors

        #region HTTP Get Request

        /// <summary>
        /// Return assets list while export
        /// </summary>
        /// <returns>Assets Entities</returns>
        public HttpResponseMessage GetAssets()
        {
            return HandleException(() => _assetsImpExpService.GetAssets());
        }

        #endregion HTTP Get Request

        #region HTTP Post Request

        /// <summary>
        /// Import Assets List
        /// </summary>
        /// <param name="assetsEntities">assetsEntities</param>
        [HttpPost]
        public HttpResponseMessage ImportAssets(ObservableCollection<AssetsEntity> assetsEntities)
        {
            // Only this collection overload is reachable over HTTP, because the single-entity
            // overload below is NonAction.
            return HandleException(() => _assetsImpExpService.ImportAssets(assetsEntities));
        }

        /// <summary>
        /// Import Assets
        /// </summary>
        /// <param name="assets">assets</param>
        [NonAction]
        [HttpPost]
        public HttpResponseMessage ImportAssets(AssetsEntity assets)
        {
            // NonAction keeps Web API from routing here, so the two ImportAssets overloads never
            // compete for the same request.
            return HandleException(() => _assetsImpExpService.ImportAssets(assets));
        }

        #endregion HTTP Post Request
    }
}
