/*
 * Manages custom import layouts: listing them, reading one layout's mappings, adding a layout and
 * deleting one. Reads and deletes are keyed by layout name. Each action passes one
 * CustomLayoutService call as a delegate to the inherited HandleException and returns its
 * HttpResponseMessage.
 */
using System.Web.Mvc;
using System.Net.Http;
using Palladium.Entities;
using Palladium.Entities.Business;
using Palladium.BusinessService.Business.BankManager;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class CustomLayoutController : Common.ApiController
    {
        CustomLayoutService _customLayoutService;

        public CustomLayoutController()
        {
            _customLayoutService = new CustomLayoutService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetImportLayouts()
        {
            return HandleException(() => _customLayoutService.GetImportLayouts());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetImportLayoutMappings(string LayoutName)
        {
            return HandleException(() => _customLayoutService.GetImportLayoutMappings(LayoutName));

        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage AddCustomLayout(Palladium.Entities.Business.ImportLayoutEntity importLayoutEntity)
        {
            // The whole entity goes to the service unchanged; this action does no checks of its
            // own on its fields.
            return HandleException(() => _customLayoutService.AddCustomLayout(importLayoutEntity));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteImportLayout(string LayoutName)
        {
            return HandleException(() => _customLayoutService.DeleteImportLayout(LayoutName));
        }
    }
}
