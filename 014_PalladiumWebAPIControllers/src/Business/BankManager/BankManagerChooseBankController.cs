/*
 * Returns whatever BankManagerChooseBankService.GetBMImoprtLayout yields, wrapped by
 * HandleException from Common.ApiController; the service is built once in the constructor and the
 * only action takes no input.
 */
using Palladium.BusinessService.Business.BankManager;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class BankManagerChooseBankController : Common.ApiController
    {
        BankManagerChooseBankService _bankManagerChooseBankService;
        public BankManagerChooseBankController()
        {
            _bankManagerChooseBankService = new BankManagerChooseBankService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMImoprtLayout()
        {
            return HandleException(() => { return _bankManagerChooseBankService.GetBMImoprtLayout(); });
        }

    }
}
