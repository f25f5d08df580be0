using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    /// <summary>
    /// CRUD endpoints for shipping service types. The entity is bound from the request body.
    /// </summary>
    public class ServiceTypesController : Common.ApiController
    {
        private readonly ServiceTypesService _serviceTypesService;

        public ServiceTypesController()
        {
            _serviceTypesService = new ServiceTypesService();
        }

        public HttpResponseMessage AddServiceTypes(ServiceTypesEntity servicesTypesEntity)
        {
            /// <summary>   Adds servicesTypes. </summary>
            /// <param name="servicesTypesEntity">    ServiceTypesEntity. </param>
            /// <returns>   string. </returns>

            return HandleException(() =>
            {
                return _serviceTypesService.AddServiceTypes(servicesTypesEntity);
            });
        }

        public HttpResponseMessage EditServiceTypes(ServiceTypesEntity servicesTypesEntity)
        {
            /// <summary>   Edits servicesTypes. </summary>
            /// <param name="servicesTypesEntity">    ServiceTypesEntity. </param>
            /// <returns>   string. </returns>

            return HandleException(() =>
            {
                return _serviceTypesService.EditServiceTypes(servicesTypesEntity);
            });
        }

        public HttpResponseMessage DeleteServiceTypes(string id)
        {
            /// <summary>   Deletes the service type described by id. </summary>
            /// <param name="id">   The Id of the service type. </param>
            /// <returns>   A bool. </returns>

            return HandleException(() =>
            {
                return _serviceTypesService.DeleteServiceTypes(id);
            });
        }
    }
}
