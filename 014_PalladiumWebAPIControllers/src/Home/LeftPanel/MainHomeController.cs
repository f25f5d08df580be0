/*
 * Supplies home dashboard figures through a MainHomeService created in the constructor. Each
 * figure is offered in two forms: a GET whose arguments are bound by the framework, and a POST
 * that reads the same kind of values from positional ArrayList elements. All service calls run
 * inside the inherited HandleException helper. The POST actions use Convert, so strings and null
 * elements are converted instead of being rejected by a cast.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using Palladium.Common;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.Home;
using System.Collections;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;

namespace Palladium.WebAPI.Controllers.Home.LeftPanel
{
    public class MainHomeController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Marked readonly and set once in the constructor.
        /// </summary>
        private readonly MainHomeService _mainHomeService;

        #region v2
        public MainHomeController()
        {
            this._mainHomeService = new MainHomeService();
        }

        /// <summary>
        /// The parameters named id, id1 and id2 are bound by name and passed on in this order: a
        /// string, then two dates.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSalesPurchaseDocumentsCount(string id, DateTime id1, DateTime id2)
        {
            return HandleException(() =>
            {
                return this._mainHomeService.GetSalesPurchaseDocumentsCount(id, id1, id2);
            });
        }

        /// <summary>
        /// The order differs from GetSalesPurchaseDocumentsCount: the two dates come first and the
        /// string last.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetLostSalesData(DateTime id, DateTime id1, string id2)
        {
            return HandleException(() =>
            {
                return this._mainHomeService.GetLostSalesData(id, id1, id2);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPerformanceIndicatorData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Both dates go through Convert.ToDateTime, so a parseable date string is accepted
                // and a null element becomes DateTime.MinValue.
                DateTime startDate = Convert.ToDateTime(paramList[0]);
                DateTime endDate = Convert.ToDateTime(paramList[1]);
                string id = Convert.ToString(paramList[2]);
                return this._mainHomeService.GetPerformanceIndicatorData(startDate, endDate, id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSalesPurchaseDocumentsCountADO(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions match the GET GetSalesPurchaseDocumentsCount: the string first, then
                // the first and last day.
                string targetDocDate = Convert.ToString(paramList[0]);
                DateTime firstDay = Convert.ToDateTime(paramList[1]);
                DateTime endDay = Convert.ToDateTime(paramList[2]);
                return this._mainHomeService.GetSalesPurchaseDocumentsCountADO(targetDocDate, firstDay, endDay);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetLostSalesDataADO(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions match the GET GetLostSalesData: the two dates first, then the string
                // id.
                DateTime firstDay = Convert.ToDateTime(paramList[0]);
                DateTime endDay = Convert.ToDateTime(paramList[1]);
                string id = Convert.ToString(paramList[2]);
                return this._mainHomeService.GetLostSalesDataADO(firstDay, endDay, id);
            });
        }
        #endregion
    }
}
