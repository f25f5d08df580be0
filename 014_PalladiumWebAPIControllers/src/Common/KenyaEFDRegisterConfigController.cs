/*
 * Reads and saves the Kenya EFD register settings through a KenyaEFDRegisterConfigService created
 * in the constructor. The GET returns the current settings. The POST takes the settings as a JSON
 * string in the first ArrayList element, deserializes it into an EFDRegisterConfigKenyaEntity and
 * hands it to one add-or-update service call. Both actions run inside the inherited
 * HandleException.
 */
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Common
{
    public class KenyaEFDRegisterConfigController : ApiController
    {
        #region Field
        private KenyaEFDRegisterConfigService _kenyaEFDRegisterConfigService;

        #endregion

        #region Constructor

        public KenyaEFDRegisterConfigController()
        {
            _kenyaEFDRegisterConfigService = new KenyaEFDRegisterConfigService();
        }
        #endregion

        #region HTTPGET


        [HttpGet]
        public HttpResponseMessage GetEFDRegisterKenyaSettings()
        {
            return HandleException(() =>
            {
                return _kenyaEFDRegisterConfigService.GetEFDRegisterKenyaSettings();
            });
        }
        #endregion

        #region HTTPPost
        [HttpPost]
        public HttpResponseMessage AddUpdateEFDRegisterConfigKenya(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only paramList[0] is read, through Convert.ToString and then Json.NET. An empty
                // body array fails at the index before the service is reached.
                EFDRegisterConfigKenyaEntity regmodel = JsonConvert.DeserializeObject<EFDRegisterConfigKenyaEntity>(Convert.ToString(paramList[0]));
                return _kenyaEFDRegisterConfigService.AddUpdateEFDRegisterConfigKenya(regmodel);
            });
        }
        #endregion
    }
}
