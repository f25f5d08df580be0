/*
 * Returns every term from TermPickerService through one parameterless action wrapped in the base
 * class's HandleException. It applies no filtering or paging of its own.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.DataConversion
{
    public class TermPickerController:ApiController
    {
        private TermPickerService _termPickerService;


        public TermPickerController()
        {
            _termPickerService = new TermPickerService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllTerms()
        {
            return HandleException(() => _termPickerService.GetAllTerms());
        }
    }
}
