/*
 * Exposes one POST action that reads a part number and a production quantity by position from an
 * ArrayList. It forwards them through HandleException to
 * InvProductionJobViewComponentService.GetInvBOMDetails.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Assembly
{
    public class InvProductionJobViewComponentController : ApiController
    {
        private InvProductionJobViewComponentService _invProductionJobViewComponentService;

        public InvProductionJobViewComponentController()
        {
            _invProductionJobViewComponentService = new InvProductionJobViewComponentService();
        }

        #region HttpPost

        /// <summary>
        /// LoadVendors
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string partNumber = Convert.ToString(paramList[0]);
                // Convert.ToDecimal maps a null entry to 0, so a missing quantity reaches the
                // service as zero. A non-numeric string throws FormatException inside the wrapper.
                decimal productionQuantity = Convert.ToDecimal(paramList[1]);
                return _invProductionJobViewComponentService.GetInvBOMDetails(partNumber,productionQuantity);
            });
        }

        #endregion
    }
}
