/*
 * Provides list, add, edit and delete actions for provinces, each passing its argument straight to
 * a ProvinceService built in the constructor and wrapped by HandleException.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class ProvinceController : Common.ApiController
    {
        private readonly ProvinceService _provinceService;

        private ProvinceController()
        {
            _provinceService = new ProvinceService();
        }
        public System.Net.Http.HttpResponseMessage GetAllProvinces()
        {
            return HandleException(() => _provinceService.GetAllProvinces());
        }

        /// <summary>
        /// There are no verb attributes in this controller. Under Web API's naming convention,
        /// AddProvince and EditProvince have no Get, Post, Put or Delete prefix, so they default to
        /// POST, and the entity is read from the request body.
        /// </summary>
        public System.Net.Http.HttpResponseMessage AddProvince(ProvinceEntity provinceEntity)
        {
            return HandleException(() => _provinceService.AddProvince(provinceEntity));
        }
        public System.Net.Http.HttpResponseMessage EditProvince(ProvinceEntity ProvinceEntity)
        {
            return HandleException(() => _provinceService.EditProvince(ProvinceEntity));
        }

        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE, with id bound from the URL.
        /// </summary>
        public System.Net.Http.HttpResponseMessage DeleteProvince(string id)
        {
            return HandleException(() => _provinceService.DeleteProvince(id));
        }
    }
}
