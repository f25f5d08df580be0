/*
 * Backs the shipment report. A POST action refreshes the selection form from a part range and
 * three flags, and three GET actions build summary, detail and second-detail report data from the
 * same five inputs. Every action forwards to RptShipmentService inside the inherited
 * HandleException and returns its response.
 */
using Palladium.BusinessService.Warehouse;
using Palladium.Entities.Warehouse;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using System.Collections.ObjectModel;

namespace Palladium.WebAPI.Controllers.Warehouse.Reports
{
    public class RptShipmentController : ApiController
    {
        private RptShipmentService _rptShipmentService;
        public RptShipmentController()
        {
            _rptShipmentService = new RptShipmentService();
        }

        [HttpPost]
        public HttpResponseMessage rptShipmentRefreshForm(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Entries are positional: 0 and 1 are the part-range bounds and 2 to 4 are the
                // flags. Convert maps null to an empty string or false, but text other than true
                // or false at indices 2 to 4 throws FormatException inside the lambda.
                string strPartFrom = Convert.ToString(paramList[0]);
                string strPartTo = Convert.ToString(paramList[1]);
                bool bStoredatefram = Convert.ToBoolean(paramList[2]);
                bool bInventoryDescription = Convert.ToBoolean(paramList[3]);
                bool bCustomerPart = Convert.ToBoolean(paramList[4]);

                return _rptShipmentService.rptShipmentRefreshForm(strPartFrom, strPartTo, bStoredatefram, bInventoryDescription, bCustomerPart);
            });
        }

        /// <summary>
        /// The two collections and the date window are bound from the GET request. The three report
        /// actions share this signature and differ only in the service method they call.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage RptShipmentSummaryReportData(ObservableCollection<RptShipmentEntityRefreshEntity> SelectedInventoryEntities, ObservableCollection<RptShipmentEntityRefreshEntity> InventoryEntities, bool optCustomer, DateTime SQStart,  DateTime SQEnd)
        {
            return HandleException(() =>
            {
                return _rptShipmentService.RptShipmentSummaryReportData(SelectedInventoryEntities, InventoryEntities, optCustomer, SQStart, SQEnd);
            });
        }
        [HttpGet]
        public HttpResponseMessage RptShipmentDetailReportData(ObservableCollection<RptShipmentEntityRefreshEntity> SelectedInventoryEntities, ObservableCollection<RptShipmentEntityRefreshEntity> InventoryEntities, bool optCustomer, DateTime SQStart, DateTime SQEnd)
        {
            return HandleException(() =>
            {
                return _rptShipmentService.RptShipmentDetailReportData(SelectedInventoryEntities, InventoryEntities, optCustomer, SQStart, SQEnd);
            });
        }

        [HttpGet]
        public HttpResponseMessage RptShipmentDetail2ReportData(ObservableCollection<RptShipmentEntityRefreshEntity> SelectedInventoryEntities, ObservableCollection<RptShipmentEntityRefreshEntity> InventoryEntities, bool optCustomer, DateTime SQStart, DateTime SQEnd)
        {
            return HandleException(() =>
            {
                return _rptShipmentService.RptShipmentDetail2ReportData(SelectedInventoryEntities, InventoryEntities, optCustomer, SQStart, SQEnd);
            });
        }

    }
}
