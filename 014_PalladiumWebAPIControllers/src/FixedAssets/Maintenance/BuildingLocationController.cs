/*
 * Handles building-location maintenance through one BuildingLocationService created in the
 * constructor, wrapping each service call in the inherited HandleException. Only
 * GetBuildingLocationCount has an explicit verb; the other actions take theirs from Web API naming
 * conventions.
 */
using Palladium.BusinessService.FixedAssets;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.FixedAssets.Maintenance
{
    public class BuildingLocationController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly BuildingLocationService _buildingLocationService;

        public BuildingLocationController()
        {
            _buildingLocationService = new BuildingLocationService();
        }

        public HttpResponseMessage GetBuildingLocation()
        {
            return HandleException(() =>
            {
                // Both service arguments are 0, so callers of this action cannot narrow the list.
                return _buildingLocationService.GetBuildingLocation(0, 0);
            });
        }

        /// <summary>
        /// Add is not a verb prefix and there is no attribute, so Web API exposes this action as
        /// POST with the entity read from the body.
        /// </summary>
        public HttpResponseMessage AddBuildingLocation(BuildingLocationEntity buildingLocationService)
        {
            return HandleException(() =>
            {
                return _buildingLocationService.AddBuildingLocation(buildingLocationService);
            });
        }

        /// <summary>
        /// The Delete prefix makes this a DELETE, and the long id must bind from the route or the
        /// query string.
        /// </summary>
        public HttpResponseMessage DeleteBuildingLocation(long id)
        {
            return HandleException(() =>
            {
                return  _buildingLocationService.DeleteBuildingLocation(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetBuildingLocationCount()
        {
            return HandleException(() =>
            {
                return _buildingLocationService.GetBuildingLocationCount();
            });
        }
    }
}
