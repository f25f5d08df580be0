/*
 * Vendor purchase report endpoints live here. Each action reads a positional ArrayList from the
 * request and converts every slot with System.Convert. It then forwards the typed values to one
 * RptVendorPurchServices instance built in the constructor. The work runs inside a lambda handed
 * to HandleException, whose return value is the HttpResponseMessage sent back. Values are matched
 * only by position, so callers must send them in the exact slot order each action reads.
 */
using Palladium.BusinessService;
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{
    public class RptVendorPurchController : ApiController
    {
        /// <summary>
        /// Built once per controller instance in the constructor and shared by every action below.
        /// There is no injection point, so the concrete service type is always the one used.
        /// </summary>
        private RptVendorPurchServices _rptVendorPurchServices;

        public RptVendorPurchController()
        {
            _rptVendorPurchServices = new RptVendorPurchServices();
        }

        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            // The lambda's return value is the report payload. The type argument must be a type
            // the service method's result converts to, or the call won't compile.
            return HandleException<IEnumerable<VendorEntity>>(() =>
            {
                // Slots by position: 0 is the show-inactive-business flag, 1 the inactive item row
                // string, 2 the show-inactive-items flag, 3 the default business. A list with
                // fewer than four entries makes the ArrayList indexer throw
                // ArgumentOutOfRangeException. A null slot converts to false for the flags.
                bool showInactBusiness = Convert.ToBoolean(paramList[0]);
                string inActItemRows = Convert.ToString(paramList[1]);
                bool showInactItems = Convert.ToBoolean(paramList[2]);
                string defBusiness = Convert.ToString(paramList[3]);


                return _rptVendorPurchServices.LoadVendors(showInactBusiness, inActItemRows,showInactItems, defBusiness);
            });
        } 
      

        [HttpPost]
        public HttpResponseMessage GetAPRptRptVendorPurchDrilDownReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptRptVendorPurchDrilDownReportEntity>>(() =>
            {
                // The drill-down takes no item filter, only two business strings and a date range
                // in slots 0 to 3. Convert.ToDateTime turns a null slot into DateTime.MinValue and
                // parses a string slot with the current culture, so the caller's date format
                // matters.
                string defaultBusiness = Convert.ToString(paramList[0]);
                string vendorBusiness = Convert.ToString(paramList[1]);
                DateTime fromDate = Convert.ToDateTime(paramList[2]);
                DateTime toDate = Convert.ToDateTime(paramList[3]);

                return _rptVendorPurchServices.GetAPRptRptVendorPurchDrilDownReportData(defaultBusiness,
                                                                         vendorBusiness,
                                                                         fromDate, 
                                                                         toDate
                                                                        );
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAPRptRptVendorPurchReportData(ArrayList paramList)
        {
            // Returns the same drill-down entity type as GetAPRptRptVendorPurchDrilDownReportData.
            // It adds the item filter, inactive-items flag and item selection, which shifts the
            // dates to slots 3 and 4.
            return HandleException<IEnumerable<RptRptVendorPurchDrilDownReportEntity>>(() =>
            {
                string defaultBusiness = Convert.ToString(paramList[0]);
                string vendorBusiness = Convert.ToString(paramList[1]);
                // The integer is cast to FilterItemsEnum without any Enum.IsDefined check, so any
                // int passes through. For example, 7 becomes (FilterItemsEnum)7 whether or not a
                // member has that value.
                FilterItemsEnum filterByItems = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                DateTime fromDate = Convert.ToDateTime(paramList[3]);
                DateTime toDate = Convert.ToDateTime(paramList[4]);
                bool showInactiveItems = Convert.ToBoolean(paramList[5]);
                string itemSlctn = Convert.ToString(paramList[6]);

                return _rptVendorPurchServices.GetAPRptRptVendorPurchReportData(defaultBusiness, 
                                                                         vendorBusiness,
                                                                         filterByItems,
                                                                         fromDate, 
                                                                         toDate,
                                                                         showInactiveItems,
                                                                         itemSlctn
                                                                        );
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAPRptRptVendorPurchSummaryReportData(ArrayList paramList)
        {
            // Reads the same seven slots in the same order as GetAPRptRptVendorPurchReportData, so
            // one client parameter list can drive both. Only the service call and the result
            // entity differ.
            return HandleException<IEnumerable<RptRptVendorPurchSummaryReportEntity>>(() =>
            {
                string defaultBusiness = Convert.ToString(paramList[0]);
                string vendorBusiness = Convert.ToString(paramList[1]);
                FilterItemsEnum filterByItems = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                DateTime fromDate = Convert.ToDateTime(paramList[3]);
                DateTime toDate = Convert.ToDateTime(paramList[4]);
                bool showInactiveItems = Convert.ToBoolean(paramList[5]);
                string itemSlctn = Convert.ToString(paramList[6]);

                return _rptVendorPurchServices.GetAPRptRptVendorPurchSummaryReportData(defaultBusiness,
                                                                         vendorBusiness,
                                                                         filterByItems,
                                                                         fromDate,
                                                                         toDate,
                                                                         showInactiveItems,
                                                                         itemSlctn
                                                                        );
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptVendorPurchEntity>>(() =>
            {               
                // Slot 2 gets the same unchecked enum cast as the report actions. Slot 3 is passed
                // to the service as a plain string.
                string defItemBusinessName = Convert.ToString(paramList[0]);
                bool showInactItems = Convert.ToBoolean(paramList[1]);
                FilterItemsEnum filterByItems = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                string progeneItemRec = Convert.ToString(paramList[3]);

                return _rptVendorPurchServices.LoadItems(defItemBusinessName,
                                                         showInactItems, 
                                                         filterByItems,
                                                         progeneItemRec
                                                        );
            });
        }
    }
}
