/*
 * Provides two POST actions for the multi-level marketing report, both delegating to one
 * RptMultiLevelMarketingService created in the constructor. The grid action unpacks an XML string,
 * a decimal entity code and four inclusion flags. The report action takes only the entity code, as
 * a string.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using PC = Palladium.Common;
using PB = Palladium.Model;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptMultiLevelMarketingController : ApiController
    {
        RptMultiLevelMarketingService _RptMultiLevelMarketingService;
        public RptMultiLevelMarketingController()
        {
            _RptMultiLevelMarketingService = new RptMultiLevelMarketingService();
        }
        [HttpPost]
        public HttpResponseMessage RptMultiLevelMarketingGird(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var xmlSales = Convert.ToString(paramList[0]);
                // The entity code is a decimal here but a string in
                // RptARMultiLevelMarketingReport1, so the same value travels in two types; a null
                // entry gives 0.
                var EntCode = Convert.ToDecimal(paramList[1]);
                // Indexes 2 to 5 are Boolean flags in fixed order, and a string other than a
                // true/false spelling throws FormatException.
                var IsIncludeZero = Convert.ToBoolean(paramList[2]);
                var Isinclucdeinactive = Convert.ToBoolean(paramList[3]);
                var IsIncludedown = Convert.ToBoolean(paramList[4]);
                var IncludedownInactive = Convert.ToBoolean(paramList[5]);
                return _RptMultiLevelMarketingService.RptMultiLevelMarketingGird(xmlSales, EntCode, IsIncludeZero, Isinclucdeinactive, IsIncludedown, IncludedownInactive);

            });
        }
        [HttpPost]
        public HttpResponseMessage RptARMultiLevelMarketingReport1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var EntCode = Convert.ToString(paramList[0]);

                return _RptMultiLevelMarketingService.RptARMultiLevelMarketingReport1(EntCode);

            });
        }
    }
}
