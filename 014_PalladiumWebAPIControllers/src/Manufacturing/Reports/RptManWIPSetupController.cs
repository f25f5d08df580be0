/*
 * Serves work-in-progress reporting over HTTP POST: three lookup actions search items, work
 * centers and jobs, and fourteen report actions each return one data set. Every action receives
 * its arguments as a positional ArrayList, converts each slot to a typed value and forwards the
 * values to the RptManWIPSetupService that the controller creates. HandleException turns the
 * returned sequence into the HttpResponseMessage. Because slots are read by index, the client must
 * send values in exactly the order each action reads them. A shorter list throws
 * ArgumentOutOfRangeException inside the HandleException lambda.
 */
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using Palladium.Entities.Manufacturing;
using Palladium.BusinessService.Manufacturing;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptManWIPSetupController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and used by every action of this controller instance.
        /// </summary>
        RptManWIPSetupService _rptManWIPSetupService;

        public RptManWIPSetupController()
        {
            _rptManWIPSetupService = new RptManWIPSetupService();
        }

        [HttpPost()]
        public HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<InventoryFilterReportEntity>>(() =>
            {
                var com = Convert.ToString(paramList[0]);
                var matchBegWith = Convert.ToBoolean(paramList[1]);
                // Convert.ToInt32 accepts a boxed int, a long or a numeric string. The enum cast
                // that follows does not check that the number is a defined FilterItemsEnum member,
                // so any int passes through to the service.
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                var searchCode = Convert.ToString(paramList[3]);
                return _rptManWIPSetupService.LoadItems(com, matchBegWith, filterItemListSelection, searchCode);
            });
        }
        [HttpPost()]
        public HttpResponseMessage LoadWorkCenters(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<WorkCentersEntity>>(() =>
            {
                var matchBegWith = Convert.ToBoolean(paramList[0]);
                var searchCode = Convert.ToString(paramList[1]);
                var wipStatus = Convert.ToBoolean(paramList[2]);
                return _rptManWIPSetupService.LoadWorkCenters(matchBegWith, searchCode, wipStatus);
            });

        }
        [HttpPost()]
        public HttpResponseMessage LoadJobs(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                var matchBegWith = Convert.ToBoolean(paramList[0]);
                var searchCode = Convert.ToString(paramList[1]);
                // Unlike the other slots, the dates are unboxed with a direct cast, so each
                // element must already be a boxed DateTime. A string in these slots throws
                // InvalidCastException, and a null throws NullReferenceException, instead of being
                // converted.
                DateTime fromDate = (DateTime)paramList[2];
                DateTime toDate = (DateTime)paramList[3];
                // optItem at index 4 is passed on as a plain int, and nothing here limits its
                // range.
                int optItem = Convert.ToInt32(paramList[4]);
                return _rptManWIPSetupService.LoadJobs(matchBegWith, searchCode, fromDate, toDate, optItem);
            });

        }

        /// <summary>
        /// This action and the thirteen after it share one five-slot layout [jobComLocations,
        /// filter, frommanWC, fromjob, toItem] and differ only in the service method called and the
        /// element type returned, so a client can post the same ArrayList to each. For example,
        /// ["L1", 1, "WC1", "J100", "ITEM9"] reaches the service as jobComLocations "L1", filter
        /// (FilterItemsEnum)1, frommanWC "WC1", fromjob "J100" and toItem "ITEM9".
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgresstblManJobReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManJobReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgresstblManJobReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }

        /// <summary>
        /// Takes the same inputs as the job report above but calls the Details service method. The
        /// response still uses RptManWorkInProgresstblManJobReportEntity, so clients can
        /// deserialize both actions with one type.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgressDetailstblManJobReportData(ArrayList paramList)
        {          
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManJobReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]); 
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgressDetailstblManJobReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// Returns CustomerListReportDataEntity rows for the shared five-slot filter, with slots
        /// read in the same order as the job report.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgresstblCustomersReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CustomerListReportDataEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgresstblCustomersReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// Returns RptManWorkInProgresstblInvReportEntity rows for the shared filter. This action
        /// has no Details counterpart.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgresstblInvReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblInvReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgresstblInvReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// The response element type is RptManWorkInProgresstblManWIPCompInvReportEntity, the same
        /// one GetRptManWorkInProgressDetailstblManWIPInvReportData returns. Its Details
        /// counterpart below returns RptManWorkInProgresstblManWIPReportEntity, so clients must
        /// deserialize each action with the type it declares.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgresstblManWIPReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompInvReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgresstblManWIPReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// Details variant of the ManWIP report, typed as
        /// RptManWorkInProgresstblManWIPReportEntity, with the same five slots.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgressDetailstblManWIPReportData(ArrayList paramList)
        {           
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgressDetailstblManWIPReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// This is the only action returning
        /// RptManWorkInProgresstblManWIPCompInvSerialReportEntity, and it has no non-Details
        /// counterpart.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgressDetailstblManWIPCompInvSerialReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompInvSerialReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);              
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgressDetailstblManWIPCompInvSerialReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// Details ManWIP inventory report, which shares its element type with
        /// GetRptManWorkInProgresstblManWIPReportData above.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgressDetailstblManWIPInvReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompInvReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);                
                return _rptManWIPSetupService.GetRptManWorkInProgressDetailstblManWIPInvReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }

        /// <summary>
        /// The Details and non-Details overhead actions both return
        /// RptManWorkInProgresstblManWIPCompOverheadReportEntity, and only the service method
        /// differs.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgressDetailstblManWIPCompOverheadReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompOverheadReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgressDetailstblManWIPCompOverheadReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// Non-Details overhead action, with the same slot order as its Details twin above.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgresstblManWIPCompOverheadReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompOverheadReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgresstblManWIPCompOverheadReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// The Details and non-Details machine actions share
        /// RptManWorkInProgresstblManWIPCompMachReportEntity as their element type.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgressDetailstblManWIPCompMachReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompMachReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgressDetailstblManWIPCompMachReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// Non-Details machine action, reading the same five slots.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgresstblManWIPCompMachReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompMachReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgresstblManWIPCompMachReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// The Details and non-Details labour actions share
        /// RptManWorkInProgresstblManWIPCompLabReportEntity as their element type.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgressDetailstblManWIPCompLabReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompLabReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgressDetailstblManWIPCompLabReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
        /// <summary>
        /// Non-Details labour action, which closes the set of fourteen report actions with the same
        /// five-slot layout.
        /// </summary>
        [HttpPost()]

        public HttpResponseMessage GetRptManWorkInProgresstblManWIPCompLabReportData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptManWorkInProgresstblManWIPCompLabReportEntity>>(() =>
            {
                var jobComLocations = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemListSelection = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                string frommanWC = Convert.ToString(paramList[2]);
                string fromjob = Convert.ToString(paramList[3]);
                string toItem = Convert.ToString(paramList[4]);
                return _rptManWIPSetupService.GetRptManWorkInProgresstblManWIPCompLabReportData(jobComLocations, filterItemListSelection, frommanWC, fromjob, toItem);
            });
        }
    }

}
