/*
 * Backs the open requisitions report with four POST actions: a flag lookup, an on-load query, a
 * data query and the report build. Each action converts a positional ArrayList into typed values
 * and forwards them to the one RptInvOpenReqService created with the controller, inside the
 * inherited HandleException wrapper. GetInvOpenReqReportData is the odd one out: it receives the
 * report rows themselves as JSON text at index 0 and deserializes them before passing them on. The
 * argument order is fixed per action and must match what the client sends.
 */
using Palladium.BusinessService;
using Palladium.BusinessService.Inventory.Reports;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvOpenReqController : Common.ApiController
    {
        private readonly RptInvOpenReqService _rptInvOpenReqService;

        public RptInvOpenReqController()
        {
            _rptInvOpenReqService = new RptInvOpenReqService();
        }       

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetCopFlag(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptInvOpenReqService.GetCopFlag();

            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage RptGetCenterLogicOnLoaded(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool BStock = Convert.ToBoolean(paramList[0]);
                bool BShowNotStock = Convert.ToBoolean(paramList[1]);
                // Convert.ToInt32 turns null into 0 and throws OverflowException for numbers
                // beyond the int range; the result is passed to the service unchanged.
                int periodDays = Convert.ToInt32(paramList[2]);
                // The five date bounds and the supplier at indexes 3 to 8 stay strings and are
                // passed unparsed, so their format is left for the service to interpret.
                string strStartDatePeriodApprov = Convert.ToString(paramList[3]);
                string dateCreSta = Convert.ToString(paramList[4]);
                string dateCreFin = Convert.ToString(paramList[5]);
                string dateNeeSta = Convert.ToString(paramList[6]);
                string dateNeeFin = Convert.ToString(paramList[7]);
                string supplier = Convert.ToString(paramList[8]);

                return _rptInvOpenReqService.RptGetCenterLogicOnLoaded(BStock, BShowNotStock, periodDays
                                                                        , strStartDatePeriodApprov
                                                                        , dateCreSta, dateCreFin, dateNeeSta, dateNeeFin, supplier);

            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvOpenReqData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The nine values are seven switches followed by the supplier and tracking text; a
                // null switch element converts to false rather than throwing.
                bool BStockPosItms = Convert.ToBoolean(paramList[0]);
                bool BStockDataFromandTo = Convert.ToBoolean(paramList[1]);
                bool BIncludeOT = Convert.ToBoolean(paramList[2]);
                bool BIncludeMfgPO = Convert.ToBoolean(paramList[3]);
                bool BIncludeReleases = Convert.ToBoolean(paramList[4]);
                bool BIncludePurOrd = Convert.ToBoolean(paramList[5]);
                bool BIncludeApprMfgPO = Convert.ToBoolean(paramList[6]);
                string strSupplier = Convert.ToString(paramList[7]);
                string invTrackingText = Convert.ToString(paramList[8]);

                return _rptInvOpenReqService.GetInvOpenReqData(BStockPosItms, BStockDataFromandTo, BIncludeOT, BIncludeMfgPO
                                                                , BIncludeReleases, BIncludePurOrd, BIncludeApprMfgPO, strSupplier, invTrackingText);

            });
        }    

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvOpenReqReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 must be JSON text for an array of InventoryEntity objects; malformed
                // JSON makes Newtonsoft throw inside the wrapper before any other element is read.
                ObservableCollection<Entities.InventoryEntity> rptRows = JsonConvert.DeserializeObject<ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[0]));
                bool BStock = Convert.ToBoolean(paramList[1]);
                bool BStockDataFromandTo = Convert.ToBoolean(paramList[2]);
                bool BStockForTypeCenter = Convert.ToBoolean(paramList[3]);
                bool BStockForKitBreak = Convert.ToBoolean(paramList[4]);
                bool BStockPosItms = Convert.ToBoolean(paramList[5]);
                bool BGenMaterial = Convert.ToBoolean(paramList[6]);
                bool BGenDelay = Convert.ToBoolean(paramList[7]);
                bool bStockDocSuggested = Convert.ToBoolean(paramList[8]);
                bool BGenReceipt = Convert.ToBoolean(paramList[9]);
                // Unlike the on-load action, the need-by dates arrive here already converted to
                // DateTime and the period arrives as an int at index 12.
                DateTime txtDateNeedFrom = Convert.ToDateTime(paramList[10]);
                DateTime txtDateNeedTo = Convert.ToDateTime(paramList[11]);
                int txtPeriod = Convert.ToInt32(paramList[12]);
                string cboAccountingPeriod = Convert.ToString(paramList[13]);
                string txtStockSupplier = Convert.ToString(paramList[14]);
                // The company id is at index 15 and the tracking text at 16, so this action needs
                // seventeen elements in all.
                string strCoID = Convert.ToString(paramList[15]);
                string invTrackingText = Convert.ToString(paramList[16]);


                return _rptInvOpenReqService.GetInvOpenReqReportData(rptRows, BStock, BStockDataFromandTo, BStockForTypeCenter
                                                                    , BStockForKitBreak, BStockPosItms, BGenMaterial, BGenDelay, bStockDocSuggested, BGenReceipt
                                                                    , txtDateNeedFrom, txtDateNeedTo, txtPeriod, cboAccountingPeriod, txtStockSupplier, strCoID, invTrackingText);

            });
        }  

    }
}
