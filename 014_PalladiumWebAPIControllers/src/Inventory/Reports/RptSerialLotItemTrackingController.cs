/*
 * Serves the serial and lot item tracking report. Two GET actions load reference data, several
 * POST actions load grids and report data, and four generic POST actions pass a where clause to
 * state-order queries. Each POST action converts a positional ArrayList into typed values and
 * calls the same-named method on a RptSerialLotItemTrackingService held in a field. The bin and
 * customer selections arrive as JSON for collections of RptSerialLotCustGridEntity.
 * HandleException builds every HttpResponseMessage from the service result, and the service
 * instance is the only thing the actions share.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web;
using Palladium.Entities;
using Test = Palladium.WebAPI.Controllers;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Inventory.Reports;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptSerialLotItemTrackingController : ApiController
    {
        /// <summary>
        /// Built in the constructor under its fully qualified name and used by every action.
        /// </summary>
        private Palladium.BusinessService.Inventory.RptSerialLotItemTrackingService _RptSerialLotItemTrackingService;

        public RptSerialLotItemTrackingController()
        {
            _RptSerialLotItemTrackingService = new Palladium.BusinessService.Inventory.RptSerialLotItemTrackingService();
        }

        #region state order custom 8
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt8<T>(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The where clause is forwarded to the service unchanged, as text.
                var whereClause = Convert.ToString(paramList[0]);

                return _RptSerialLotItemTrackingService.OrderStatSPCustStateOrdersOpt8<T>(whereClause);
            });
        }
        #endregion

        #region  UpdateDateData
        [HttpGet]
        public HttpResponseMessage GetRptSerialLotUpdateDate()
        {
            return HandleException(() =>
            {
                return _RptSerialLotItemTrackingService.GetRptSerialLotUpdateDate();
            });
        }
        #endregion
        #region  GetRptSerialLotLocationData
        [HttpGet]
        public HttpResponseMessage GetRptSerialLotLocationData(string username)
        {
            return HandleException(() =>
            {
                return _RptSerialLotItemTrackingService.GetRptSerialLotLocationData(username);
            });
        }
        #endregion


        #region Grid
        [HttpPost]
        public HttpResponseMessage GetRptSerialLotData(ArrayList paramList)
        {
            return HandleException(() =>
            {
               // Indexes 0 and 1 carry the bin and customer selections as JSON for collections of
               // RptSerialLotCustGridEntity; GetRptSerialLotItemData opens with the same two
               // elements.
               var bin = JsonConvert.DeserializeObject<ObservableCollection<RptSerialLotCustGridEntity>>(Convert.ToString(paramList[0]));
               var customer = JsonConvert.DeserializeObject<ObservableCollection<RptSerialLotCustGridEntity>>(Convert.ToString(paramList[1]));
                var chkDetail = Convert.ToBoolean(paramList[2]);
                var chklot = Convert.ToBoolean(paramList[3]);
                var startLot = Convert.ToString(paramList[4]);
                var chkaging = Convert.ToBoolean(paramList[5]);
                // looknumber is the only integer here. Convert.ToInt32 gives 0 for a null element
                // and throws FormatException for text that is not a whole number.
                var looknumber = Convert.ToInt32(paramList[6]);
                var chkavailable = Convert.ToBoolean(paramList[7]);
                // txtserial stays text at index 8, and chkreserved and chkqc follow at 9 and 10.
                var txtserial = Convert.ToString(paramList[8]);
                var chkreserved = Convert.ToBoolean(paramList[9]);
                var chkqc = Convert.ToBoolean(paramList[10]);
                return _RptSerialLotItemTrackingService.GetRptSerialLotData(bin, customer, chkDetail, chklot, startLot, chkaging,
                                                                      looknumber, chkavailable, txtserial, chkreserved, chkqc);

            });

        }
        #endregion
        #region Item Grid
        [HttpPost]
        public HttpResponseMessage GetRptSerialLotItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var bin = JsonConvert.DeserializeObject<ObservableCollection<RptSerialLotCustGridEntity>>(Convert.ToString(paramList[0]));
                var customer = JsonConvert.DeserializeObject<ObservableCollection<RptSerialLotCustGridEntity>>(Convert.ToString(paramList[1]));
                var chkDetail = Convert.ToBoolean(paramList[2]);
                // After the shared bin, customer and chkDetail prefix, this layout differs from
                // the grid action: textPartNumMax at 3, chkdatecode at 4 and the aging number at
                // 5. The arrays for the two grids are therefore not interchangeable.
                var textPartNumMax = Convert.ToString(paramList[3]);
                var chkdatecode = Convert.ToBoolean(paramList[4]);
                var txtagingnum = Convert.ToInt32(paramList[5]);
                var chkAvailable = Convert.ToBoolean(paramList[6]);
                var chkreserved = Convert.ToBoolean(paramList[7]);
                var txtserial = Convert.ToString(paramList[8]);
                var chkresmoq = Convert.ToBoolean(paramList[9]);
                // cbMQOLLotQty is read as text even though its neighbours are flags; chkOutbound
                // at index 11 makes this a twelve-element array.
                var cbMQOLLotQty = Convert.ToString(paramList[10]);
                var chkOutbound = Convert.ToBoolean(paramList[11]);

                return _RptSerialLotItemTrackingService.GetRptSerialLotItemData(bin, customer, chkDetail, textPartNumMax, chkdatecode, txtagingnum,
                                                                    chkAvailable, chkreserved, txtserial, chkresmoq, cbMQOLLotQty, chkOutbound);

            });

        }
        #endregion

        #region state order custom 9
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt9<T>(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same shape as option 8: a single where clause at index 0, and a caller-chosen T
                // forwarded to the service's option 9 method.
                var whereClause = Convert.ToString(paramList[0]);

                return _RptSerialLotItemTrackingService.OrderStatSPCustStateOrdersOpt9<T>(whereClause);
            });
        }
        #endregion

        #region state order custom 10
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt10<T>(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Option 10 follows the same one-element pattern.
                var whereClause = Convert.ToString(paramList[0]);

                return _RptSerialLotItemTrackingService.OrderStatSPCustStateOrdersOpt10<T>(whereClause);
            });
        }
        #endregion

        #region state order custom 11
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt11<T>(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Option 11 follows the same pattern; only the service method differs.
                var whereClause = Convert.ToString(paramList[0]);

                return _RptSerialLotItemTrackingService.OrderStatSPCustStateOrdersOpt11<T>(whereClause);
            });
        }
        #endregion

        #region Grid
        [HttpPost]
        public HttpResponseMessage RptSerialLotReport1(ArrayList paramList)
        {
            return HandleException(() =>
            {

                // Fifteen elements: four flags at 0 to 3, four integers at 4 to 7, two dates at 8
                // and 9, three strings at 10 to 12, and two integers at 13 and 14.
                var detailcheck = Convert.ToBoolean(paramList[0]);
                var detailserial = Convert.ToBoolean(paramList[1]);
                var chkaging = Convert.ToBoolean(paramList[2]);
                var chkavailable = Convert.ToBoolean(paramList[3]);
                var looknumber = Convert.ToInt32(paramList[4]);
                 var getlooknumber = Convert.ToInt32(paramList[5]);
                var looknumberStData = Convert.ToInt32(paramList[6]);
                var looknumberEndData = Convert.ToInt32(paramList[7]);
                // addin7days and add90days are converted from the request as full DateTime values;
                // no offset is added here, so the service gets them as sent.
                var addin7days = Convert.ToDateTime(paramList[8]);
                var add90days = Convert.ToDateTime(paramList[9]);
                var boxwherefield = Convert.ToString(paramList[10]);
                var clsbin = Convert.ToString(paramList[11]);
                var clscust = Convert.ToString(paramList[12]);
                var cbreportitem = Convert.ToInt32(paramList[13]);
                // ExportToExcel is an integer, not a flag, so the client must send a number. For
                // example, Convert.ToInt32 turns a boolean true into 1, but the text "true" throws
                // FormatException.
                var ExportToExcel = Convert.ToInt32(paramList[14]);

                return _RptSerialLotItemTrackingService.RptSerialLotReport1(detailcheck, detailserial, chkaging, chkavailable, looknumber, getlooknumber,
                    looknumberStData, looknumberEndData, addin7days, add90days, boxwherefield, clsbin, clscust, cbreportitem, ExportToExcel);
            });
        }
        #endregion
    }
}
