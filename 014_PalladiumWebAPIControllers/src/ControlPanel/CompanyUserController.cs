/*
 * Lists company users and the database name and passes process-kill requests on, each through one
 * CompanyUserService created with the controller and wrapped in HandleException to produce the
 * response.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    public class CompanyUserController : Common.ApiController
    {
        private readonly CompanyUserService _companyUserService;

        public CompanyUserController()
        {
            _companyUserService = new CompanyUserService();
        }

        public HttpResponseMessage GetAllCompanyUsers()
        {
            return this.HandleException<IEnumerable<CompanyUserEntity>>(() =>
            {
                return _companyUserService.GetAllCompanyUsers();
            });
        }

        public HttpResponseMessage GetDatabaseName()
        {
            return this.HandleException<string>(() =>
            {
                return _companyUserService.GetDatabaseName();
            });
        }

        /// <summary>
        /// The id string is passed unchanged to the service, with no parsing or check here.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage KillProcess(string id)
        {
            return this.HandleException<string>(() =>
            {
                return _companyUserService.KillProcess(id);
            });
        }
        /// <summary>
        /// The database name comes from the request and is forwarded as given; the service's string
        /// result becomes the response.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage KillAllSleepingProcess(string DatabaseName)
        {
            return this.HandleException<string>(() =>
            {
                return _companyUserService.KillAllSleepingProcess(DatabaseName);
            });
        }
    }
}
