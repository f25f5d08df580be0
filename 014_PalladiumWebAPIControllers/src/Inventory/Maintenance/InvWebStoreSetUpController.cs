/*
 * Reads inventory items for web store setup and writes edited items back. InvWebStoreSetUpService
 * does the work behind both actions, and HandleException produces each response.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json.Linq;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvWebStoreSetUpController : ApiController
    {
        InvWebStoreSetUpService _invWebStoreSetUpService;

        public InvWebStoreSetUpController()
        {
            _invWebStoreSetUpService = new InvWebStoreSetUpService();
        }

        [HttpGet]
        public HttpResponseMessage GetInvItems()
        {
            return HandleException(() =>
            {                
               return _invWebStoreSetUpService.GetInvItems();
            });

        }
        [HttpPost]
        public HttpResponseMessage UpdateToInvItem(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must be a JArray, or the cast throws InvalidCastException. ToObject
                // builds one InvWebStoreSetUpEntity per array item, and the whole collection goes
                // to the service in a single call.
                var invWebStoreSetUpEntityArrayList = ((JArray)paramList[0]).ToObject<ObservableCollection<InvWebStoreSetUpEntity>>();

                return _invWebStoreSetUpService.UpdateToInvItem(invWebStoreSetUpEntityArrayList);
            });

        }

    }
}
