/*
 * Serves the GL account legend: the current legend, its segment list and all legend rows. It also
 * saves a legend collection together with a defined-flag through AccountsGLLegendService. Each
 * action only forwards its arguments, wrapped in the base class's HandleException.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.ObjectModel;
using System.Net.Http;
using HttpGetAttribute = System.Web.Http.HttpGetAttribute;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class AccountsGLLegendController : ApiController
    {
        private AccountsGLLegendService _accountsGLLegendService;


        public AccountsGLLegendController()
        {
            // The service is built with a false constructor flag, and every action in this
            // controller uses that one instance.
            _accountsGLLegendService = new AccountsGLLegendService(false);
        }

        [HttpGet]
        public HttpResponseMessage GetAccountLegend()
        {
            return HandleException(() => _accountsGLLegendService.GetAccountLegend());
        }

        [HttpGet]
        public HttpResponseMessage GetSegmentsList()
        {
            return HandleException(() => _accountsGLLegendService.GetSegmentsList());
        }

        [HttpGet]
        public HttpResponseMessage GetAllAccountsLegend()
        {
            return HandleException(() => _accountsGLLegendService.GetAllAccountsLegend());
        }

        [HttpGet]
        public HttpResponseMessage UpdateAccountsLegend(ObservableCollection<AccountsLegendEntity> accountLegendList, bool IsLegendDefinedChecked)
        {
            // The whole edited collection is written in one call along with
            // IsLegendDefinedChecked, and both are passed through unchanged.
            return HandleException(() => _accountsGLLegendService.UpdateAccountsLegend(accountLegendList, IsLegendDefinedChecked));
        }
    }
}
