/*
 * Serves the asset register report through a single POST endpoint that reads four positional
 * values and hands them to a RptAssetRegisterService built in the constructor, with the inherited
 * HandleException producing the response.
 */
using Palladium.BusinessService.FixedAssets.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.FixedAssets.Reports
{
    public class RptAssetRegisterController : ApiController
    {
        #region Variables
        private RptAssetRegisterService _rptAssetRegisterService;
        #endregion

        #region Construction
        public RptAssetRegisterController()
        {
            _rptAssetRegisterService = new RptAssetRegisterService();
        }
        #endregion

        #region API Methods
        [HttpPost]
        public HttpResponseMessage GetRptAssetRegisterReportData(ArrayList paramList)
        {
            return HandleException(
                () =>
                {
                    // Expected slots are 0 search flag, 1 group number, 2 start date and 3 end
                    // date. A missing slot throws, and text that Convert cannot read as a boolean,
                    // integer or date throws FormatException.
                    var isOptSearch = Convert.ToBoolean(paramList[0]);
                    var comboxGroup = Convert.ToInt32(paramList[1]);
                    var dtFrom = Convert.ToDateTime(paramList[2]);
                    var dtTo = Convert.ToDateTime(paramList[3]);

                    return _rptAssetRegisterService.GetRptAssetRegisterReportData(isOptSearch, comboxGroup, dtFrom, dtTo);
                }
            );
        }
        #endregion
    }
}
