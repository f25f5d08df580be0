/*
 * Four POST actions forward positional ArrayList values to an RptInvCountStocService created in
 * the constructor. One loads stock counts for a date range, a module type and a reference. The
 * others fetch report data by key, location rows, and journal entries by counter id. Each action
 * converts its elements inside a HandleException lambda and returns the service result from that
 * lambda.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvCountStockController : ApiController
    {
        #region Private properties

        private RptInvCountStocService _rptInvCountStocService;

        #endregion

        #region Constructor

        public RptInvCountStockController()
        {
            _rptInvCountStocService = new RptInvCountStocService();
        }

        #endregion
        #region HTTP Post Methods
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage LoadStockCounts(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Position 0 holds the to-date and position 1 the from-date, and they are handed
                // to the service in that same to-then-from order.
                DateTime counterToDate = Convert.ToDateTime(paramList[0]);
                DateTime counterFromdate = Convert.ToDateTime(paramList[1]);
                // The module type arrives as a number and is cast to InvTrackingModuleTypesEnum.
                // The cast accepts any integer, including values that no enum member defines.
                InvTrackingModuleTypesEnum moduleTypeEnum = (InvTrackingModuleTypesEnum)Convert.ToInt32(paramList[2]);
                string referenceNo = Convert.ToString(paramList[3]);
                // Positions 4 to 6 are three booleans forwarded in order, so their positions alone
                // tell them apart.
                bool chkStrSNWithLot = Convert.ToBoolean(paramList[4]);
                bool chkstrSNOq = Convert.ToBoolean(paramList[5]);
                bool chkstrSNGT = Convert.ToBoolean(paramList[6]);


                return _rptInvCountStocService.LoadStockCounts(counterToDate, counterFromdate, moduleTypeEnum, referenceNo, chkStrSNWithLot, chkstrSNOq, chkstrSNGT);
               

            });
        }
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvCountStockReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The single key at position 0 is forwarded as a string, and a null element
                // becomes an empty string.
                string KeyValue = Convert.ToString(paramList[0]);
                return _rptInvCountStocService.GetRptInvCountStockReportData(KeyValue);
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetFnTblInvLocationsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string OptLocation = Convert.ToString(paramList[0]);
                string Inv_Location_Id = Convert.ToString(paramList[1]);
                return _rptInvCountStocService.GetFnTblInvLocationsData(OptLocation, Inv_Location_Id);
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetTblJournalEntData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The counter id is read as a 64-bit integer, so ids above Int32.MaxValue are
                // accepted here.
                Int64 Inv_CounterId = Convert.ToInt64(paramList[0]);
                return _rptInvCountStocService.GetTblJournalEntData(Inv_CounterId);
            });
        }
        #endregion
    }
}
