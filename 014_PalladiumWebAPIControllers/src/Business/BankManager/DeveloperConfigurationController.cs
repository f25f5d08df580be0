/*
 * Lets a client read the developer configuration list, ask whether a user exists, and post an
 * updated Yodlee user. Each action hands one DeveloperConfigurationService call, as a delegate, to
 * the inherited HandleException and returns its response. CheckUserExists takes no arguments, so
 * the service alone decides which user is checked.
 */
using System.Collections;
using System.Web.Mvc;
using System.Net.Http;
using Palladium.Entities;
using Palladium.Entities.YodleeEntities;
using Palladium.Entities.Yodlee;
using Palladium.Entities.Business;
using Palladium.BusinessService.Yodlee;
using Newtonsoft.Json;
using System;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class DeveloperConfigurationController : Common.ApiController
    {
        DeveloperConfigurationService _developerConfigurationService;

        public DeveloperConfigurationController()
        {
            _developerConfigurationService = new DeveloperConfigurationService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetDeveloperConfigurationList()
        {
            return HandleException(() => _developerConfigurationService.GetDeveloperConfigurationList());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage CheckUserExists()
        {
            return HandleException(() => _developerConfigurationService.CheckUserExists());
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateYodleeUser(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first list element is the posted YodleeUserEntity.
                YodleeUserEntity YodleeUserEntities = JsonConvert.DeserializeObject<YodleeUserEntity>(Convert.ToString(paramList[0]));
                // The element is passed through Convert.ToString before parsing, so it must reach
                // the deserializer as JSON text for one YodleeUserEntity.
                return _developerConfigurationService.UpdateYodleeUser(YodleeUserEntities);
            });
        }
    }
}
