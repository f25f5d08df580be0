/*
 * Vendor transaction report endpoints live here. Each action reads a positional ArrayList and
 * converts each slot with System.Convert. It passes the values to a single
 * RptVendorTransactionsService built in the constructor, inside a lambda given to HandleException,
 * which produces the response. Nothing is stored between calls. Any link between the grid load and
 * the report actions exists only in the identifier strings and dates the client sends back.
 */
using Palladium.BusinessService;
using Palladium.BusinessService.AccountPayable.Reports;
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
    public class RptVendorTransactionsController : ApiController
    {
        /// <summary>
        /// Instantiated per controller in the constructor and shared by all five actions.
        /// </summary>
        private RptVendorTransactionsService _RptVendorTransactionsService;

        public RptVendorTransactionsController()
        {
            _RptVendorTransactionsService = new RptVendorTransactionsService();
        }

        [HttpPost]
        public HttpResponseMessage RptAPVendorTranGridLoad(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptVendorTransactionsGridEntity>>(() =>
            {
                // Slots 0 to 3 hold the default business, separate flags for active and inactive
                // vendors, then the vendor business string. Both flags go to the service as given,
                // so it receives whichever combination the caller chose.
                string defaultBusiness = Convert.ToString(paramList[0]);
                bool activeVendors = Convert.ToBoolean(paramList[1]);
                bool inActiveVendors = Convert.ToBoolean(paramList[2]);
                string vendorBusiness = Convert.ToString(paramList[3]);

                return _RptVendorTransactionsService.RptAPVendorTranGridLoad(defaultBusiness,
                                                                             activeVendors,
                                                                             inActiveVendors,
                                                                             vendorBusiness                                                                             
                                                                             );
            });
        }

        [HttpPost]
        public HttpResponseMessage RptAPVendorTranReport1(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptVendorTransactionsReport1Entity>>(() =>
            {
                // Only slot 0 is read and any extra entries are ignored. The identifier stays a
                // string and is not checked to be a parseable GUID here.
                string vendGUID = Convert.ToString(paramList[0]);

                return _RptVendorTransactionsService.RptAPVendorTranReport1(
                    vendGUID
                    );
            });
        }

        [HttpPost]
        public HttpResponseMessage RptAPVendorTranReport2(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptVendorTransactionsReport2Entity>>(() =>
            {
                string vendGUID = Convert.ToString(paramList[0]);
                // Convert.ToInt32 parses a numeric string such as "3" to 3, throws FormatException
                // on a non-numeric one and turns a null slot into 0.
                int moduleRef = Convert.ToInt32(paramList[1]);
                DateTime fromDate = Convert.ToDateTime(paramList[2]);
                DateTime toDate = Convert.ToDateTime(paramList[3]);

                return _RptVendorTransactionsService.RptAPVendorTranReport2(
                    vendGUID,
                    moduleRef,
                    fromDate,
                    toDate
                    );
            });
        }

        [HttpPost]
        public HttpResponseMessage RptAPVendorTranReport3(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptVendorTransactionsReport3Entity>>(() =>
            {
                // Keyed by a report identifier and a single run date rather than a vendor and a
                // date range.
                string reportGUID = Convert.ToString(paramList[0]);
                int moduleRef = Convert.ToInt32(paramList[1]);
                DateTime runDate = Convert.ToDateTime(paramList[2]);

                return _RptVendorTransactionsService.RptAPVendorTranReport3(
                    reportGUID,
                    moduleRef,
                    runDate
                    );
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptVendorTransactions(ArrayList paramList)
        {
            // Uses Report3's element type, so its rows have the same shape as those from
            // RptAPVendorTranReport3.
            return HandleException<IEnumerable<RptVendorTransactionsReport3Entity>>(() =>
            {
                string vendGUID = Convert.ToString(paramList[0]);
                DateTime fromDate = Convert.ToDateTime(paramList[1]);
                DateTime toDate = Convert.ToDateTime(paramList[2]);
                // Slot 3 is an integer record type. Slots 4 to 6 are three independent flags
                // handed straight to the service, so the list needs at least seven entries.
                int aPRecType = Convert.ToInt32(paramList[3]);
                bool pmt = Convert.ToBoolean(paramList[4]);
                bool debitMemo = Convert.ToBoolean(paramList[5]);
                bool unPostedDM = Convert.ToBoolean(paramList[6]);

                return _RptVendorTransactionsService.SPRptVendorTransactions(
                    vendGUID,
                    fromDate,
                    toDate,
                    aPRecType,
                    pmt,
                    debitMemo,
                    unPostedDM
                    );
            });
        }

    }
}
