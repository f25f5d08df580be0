/*
 * Gives HTTP access to collection-letter data by forwarding each request to one
 * CollectionLettersService, with HandleException in the base class building the response.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    public class CollectionLettersController : ApiController
    {
        private CollectionLettersService _collectionLettersService;

        public CollectionLettersController()
        {
            this._collectionLettersService = new CollectionLettersService();
        }

        [HttpGet]
        public HttpResponseMessage GetRecPeriod()
        {
            return this.HandleException(() => this._collectionLettersService.GetRecPeriod());
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerList()
        {
            return this.HandleException(() => this._collectionLettersService.GetCustomerList());
        }

        /// <summary>
        /// Position 1 is cast directly to DateTime, not converted, so it must already be a boxed
        /// DateTime; a string or null there throws.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCustomerCollectionLettersData(ArrayList paramList)
        {
            return this.HandleException(()
                => this._collectionLettersService.GetCustomerCollectionLettersData(paramList[0].ToString(), (DateTime)paramList[1]));
        }

        /// <summary>
        /// A simple DateTime parameter is bound from the URI by default, even though the action
        /// only accepts POST.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCollectionLettersList(DateTime asAtDate)
        {
            return this.HandleException(() => this._collectionLettersService.GetCollectionLettersList(asAtDate));
        }
    }
}
