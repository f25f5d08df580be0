/*
 * Reads history listings and triggers a history update through one HistoryClearService built with
 * the controller, with each action wrapping its service call in HandleException. None of the
 * actions take input, so every result depends only on the service.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    public class HistoryClearController : Common.ApiController
    {
        private readonly HistoryClearService _historyClearService;

        public HistoryClearController()
        {
            _historyClearService = new HistoryClearService();
        }

        public HttpResponseMessage GetFinishEnteringHistoryData()
        {
            return this.HandleException<IEnumerable<FinishHistoryDisplayEntity>>(() =>
            {
                return _historyClearService.GetFinishEnteringHistoryData();
            });
        }

        public HttpResponseMessage GetInventoryClearHistoryData()
        {
            return this.HandleException<IEnumerable<InvClearHistoryEntity>>(() =>
            {
                return _historyClearService.GetInventoryClearHistoryData();
            });
        }

        /// <summary>
        /// Restricted to GET by the attribute; it takes no arguments and returns the service's
        /// string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdateHistory()
        {
            return this.HandleException<string>(() =>
            {
                return _historyClearService.UpdateHistory();
            });
        }

        /// <summary>
        /// Restricted to POST by the attribute although it reads no body, so a client must POST to
        /// receive the default account list.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetDefaultAccounts()
        {

            return this.HandleException<IEnumerable<FinishHistoryGetDefaultAccountsEntity>>(() =>
            {
                return _historyClearService.GetDefaultAccounts();
            });
        }
    }
}
