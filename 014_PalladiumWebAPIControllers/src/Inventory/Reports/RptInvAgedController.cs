/*
 * Two POST actions read a positional ArrayList from the request body, convert each element to a
 * typed argument and pass the values to an RptInvAgedService created in the constructor. Each
 * action does its conversions and the service call inside a lambda given to HandleException, and
 * the lambda returns the service result. The order of elements in the list is the only contract
 * with the caller. A reordered list silently changes meanings, and a shorter one makes ArrayList
 * indexing throw ArgumentOutOfRangeException inside the lambda.
 */
using Palladium.BusinessService.Inventory.Reports;
using System;
using System.Collections;
using System.Drawing.Printing;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvAgedController : ApiController
    {
        #region Private properties

        private RptInvAgedService _rptInvAgedService;

        #endregion

        #region Constructor

        public RptInvAgedController()
        {
            // Each controller instance builds its own service object, and this constructor is the
            // only place the field is assigned.
            _rptInvAgedService = new RptInvAgedService();
        }

        #endregion

        #region HTTP Post Methods

        [System.Web.Http.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvAgedLocationData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToBoolean accepts a bool or the strings "True"/"False" in any case and
                // turns a null element into false. Other strings, such as "1", throw
                // FormatException.
                bool iAll = Convert.ToBoolean(paramList[0]);
                string locnCfgEnum = Convert.ToString(paramList[1]);
                string sLoc = Convert.ToString(paramList[2]);
                return _rptInvAgedService.GetRptInvAgedLocationData(iAll, locnCfgEnum, sLoc);
            });
        }

        /// <summary>
        /// RptInventoryAged
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage RptInventoryAged(ArrayList paramList)
        {
            return HandleException(() =>
            {
                String StrFrmLocn = Convert.ToString(paramList[0]);
                String StrtoLocn = Convert.ToString(paramList[1]);
                bool showAllBins = Convert.ToBoolean(paramList[2]);
                // A null element at position 3 becomes DateTime.MinValue instead of failing, and a
                // date string is parsed with the current culture.
                DateTime dtAsAt = Convert.ToDateTime(paramList[3]);

                bool isShowAllItm = Convert.ToBoolean(paramList[4]);
                bool isShowAvlStock = Convert.ToBoolean(paramList[5]);
                bool isExtraPage = Convert.ToBoolean(paramList[6]);

                bool bcost = Convert.ToBoolean(paramList[7]);

                // Positions 8 to 11 carry four day counts that reach the service as sent, for
                // example 30, 60, 90 and 120. A double such as 30.5 is rounded half-to-even by
                // Convert.ToInt32, giving 30.
                int iDays1 = Convert.ToInt32(paramList[8]);
                int iDays2 = Convert.ToInt32(paramList[9]);
                int iDays3 = Convert.ToInt32(paramList[10]);
                int iDays4 = Convert.ToInt32(paramList[11]);

                return _rptInvAgedService.RptInventoryAged(StrFrmLocn, StrtoLocn, showAllBins, dtAsAt, isShowAllItm, isShowAvlStock, isExtraPage, bcost, iDays1, iDays2, iDays3, iDays4);
            });
        }



        #endregion
    }
}
