/*
 * Exposes buyer records over HTTP by forwarding each action to one BuyersService and passing the
 * call as a lambda to the inherited HandleException, which returns the HttpResponseMessage.
 * Lookups and deletions are GET actions that take route or query values. Insert and update are
 * POST actions whose body holds two JSON values: a buyer header object first, then an array of
 * detail rows. An update first deletes the rows stored under the posted buyer name, then writes
 * the new data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsPayable
{
    public class BuyersController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private Member

        /// <summary>
        /// Shared by every action on this controller instance.
        /// </summary>
        private readonly BuyersService _BuyersService = new BuyersService();

        #endregion

        [HttpGet]
        public HttpResponseMessage GetCountryList()
        {
            return HandleException(() => { return _BuyersService.GetCountryList(); });
        }
        [HttpGet]
        public HttpResponseMessage GetProvinceList()
        {
            return HandleException(() => { return _BuyersService.GetProvinceList(); });
        }
        [HttpGet]
        public HttpResponseMessage GetBuyersList(Boolean id)
        {
            // The boolean arrives under the route name id and is passed unchanged as the service's
            // only filter.
            return HandleException(() => { return _BuyersService.GetBuyersList(id); });
        }
        [HttpGet]
        public HttpResponseMessage GetBuyersDetails(string id)
        {
            return HandleException(() => { return _BuyersService.GetBuyersDetails(id); });
        }

        [HttpGet]
        public HttpResponseMessage GetBuyersFileDetails(string id)
        {
            return HandleException(() => { return _BuyersService.GetBuyersFileDetails(id); });
        }
        [HttpPost]
        public HttpResponseMessage InsertToBuyers(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The body's first element must be a JSON object. A short or malformed body throws
                // inside the lambda, so HandleException receives the error.
                BuyersEntity _BuyersHeaders = JObject.Parse(paramList[0].ToString()).ToObject<BuyersEntity>();
                // The second element must be a JSON array, or parsing throws before anything is
                // saved.
                IEnumerable<BuyersFEntity> _BuyersDetails = JArray.Parse(paramList[1].ToString()).ToObject<IEnumerable<BuyersFEntity>>();
                return _BuyersService.InsertToBuyers(_BuyersHeaders, _BuyersDetails);
            });
        }
        [HttpPost]
        public HttpResponseMessage UpdateToBuyers(ArrayList paramList)
        {
            return HandleException(() =>
            {
                BuyersEntity _BuyersHeaders = JObject.Parse(paramList[0].ToString()).ToObject<BuyersEntity>();
                IEnumerable<BuyersFEntity> _BuyersDetails = JArray.Parse(paramList[1].ToString()).ToObject<IEnumerable<BuyersFEntity>>();
                // This uses the name from the posted header, so a renamed buyer is matched by its
                // new name, not its stored one.
                _BuyersService.DeleteFileFromTable(_BuyersHeaders.BuyerName);
                return _BuyersService.UpdateToBuyers(_BuyersHeaders, _BuyersDetails);
            });
        }
        [HttpPost]
        public HttpResponseMessage UpdateBuyersF(IEnumerable<BuyersFEntity> BuyersFEntityList)
        {
            return HandleException(() => { return _BuyersService.UpdateBuyersF(BuyersFEntityList); });
        }
         

        [HttpGet]
        public HttpResponseMessage DeleteBuyers(string id)
        {
            return HandleException(() => { return _BuyersService.DeleteBuyers(id); });
        }

        [HttpGet]
        public HttpResponseMessage DeleteFileFromTable(string id)
        {
            return HandleException(() => { return _BuyersService.DeleteFileFromTable(id); });
        }
        [HttpGet]
        public HttpResponseMessage GetCountryCode(string id)
        {
            return HandleException(() => { return _BuyersService.GetCountryCode(id); });
        }
        [HttpGet]
        public HttpResponseMessage GetBuyersDataCount(bool isActive, string SearchText)
        {
            // Both values bind from the query string.
            return HandleException(() => { return _BuyersService.GetBuyersDataCount(isActive, SearchText); });
        }

    }
}
