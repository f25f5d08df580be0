/*
 * Web API endpoints for the business checklist report. One action loads the selectable items for a
 * company code, and the other builds the report for a chosen key. Both read positional ArrayList
 * items, convert them, and call the checklist service created in the constructor, with
 * HandleException wrapping the outcome.
 */
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.Entities.Business;
using Palladium.BusinessService.Business.Reports;
using System;

using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Business
{
    /// <summary>
    /// Handling Checklist Request 
    /// </summary>
    public class RptCheckListController : ApiController
    {
        #region Variable Declaration
        private RptCheckListService _RptCheckListService;
        #endregion


        #region Constructor Region
        public RptCheckListController()
        {
            _RptCheckListService = new RptCheckListService();
        }
        #endregion

        #region ServiceMethods Region
        [HttpPost]
        public HttpResponseMessage RptBusinessCheckListLoad(ArrayList paramList)
        {


            return HandleException(() =>
            {                
                // Here the code comes first, followed by the all flag and the include-local flag,
                // unlike the project lookups, which start with a flag.
                string sCompCode = Convert.ToString(paramList[0]);
                bool bAll = Convert.ToBoolean(paramList[1]);
                bool bIncludeLocal = Convert.ToBoolean(paramList[2]);
                return _RptCheckListService.RptBusinessCheckListLoad(sCompCode, bAll, bIncludeLocal);
            });
        }

        [HttpPost]
        public HttpResponseMessage RptBusinessCheckListReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The key is read as a string at index 0 and the display flag at index 1.
                string sKey = Convert.ToString(paramList[0]);
                Boolean bCheckBoxMatrixForDisplay= Convert.ToBoolean(paramList[1]);
                return _RptCheckListService.RptBusinessCheckListReport(sKey, bCheckBoxMatrixForDisplay);
            });
        }

        #endregion
    }
}
