using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    /// <summary>
    /// Exposes status type records; list, add, edit and delete are handed to StatusTypesService.
    /// </summary>
    public class StatusTypesController : ApiController
    {


        private readonly StatusTypesService _statusTypesService;
        /// <summary>
        /// Runs once per request, so every request builds its own StatusTypesService.
        /// </summary>
        public StatusTypesController()
        {
            _statusTypesService = new StatusTypesService();
        }

        /// <summary>
        /// This function is used to Get All Status Types
        /// </summary>
        /// <returns>IEnumerable<StatusTypesEntity></returns>
        public HttpResponseMessage GetAllStatusTypes()
        {
            return HandleException<IEnumerable<StatusTypesEntity>>(() =>
            {
                return _statusTypesService.GetAllStatusTypes();
            });
        }

        /// <summary>
        /// This function is used to Add the Status Types
        /// </summary>
        /// <returns>Status Type ID</returns>
        public HttpResponseMessage AddStatusTypes(StatusTypesEntity statusTypesEntity)
        {
            return HandleException<string>(() =>
            {
                return _statusTypesService.AddStatusTypes(statusTypesEntity);
            });
        }

        /// <summary>
        /// This function is used to Edit the Status Types
        /// </summary>
        /// <returns>Status Type ID</returns>
        public HttpResponseMessage EditStatusTypes(StatusTypesEntity statusTypesEntity)
        {
            return HandleException<string>(() =>
            {
                return _statusTypesService.EditStatusTypes(statusTypesEntity);
            });
        }

        /// <summary>
        /// This function is used to Delete the Status Type
        /// </summary>
        /// <returns>True or False</returns>
        public HttpResponseMessage DeleteStatusType(string id)
        {
            return HandleException<bool>(() =>
            {
                return _statusTypesService.DeleteStatusTypes(id);
            });
        }

        /// <summary>
        /// Reached by GET and returns a fixed text body; it never touches StatusTypesService.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage Get()
        {
            // A new HttpResponseMessage defaults to status 200, so only the content is set here.
            HttpResponseMessage response = new HttpResponseMessage();

            response.Content = new StringContent("GET: Test message");

            return response;
        }
    }
}
