/*
 * Exposes CRM report data over HTTP by forwarding each request to one CRMReportService created
 * with the controller. Lookup actions take no input and return the service's list as is. Report
 * actions read their filters from a posted ArrayList by fixed position, cast each element to the
 * type the service expects and pass them on in that order. Every action hands its work to
 * HandleException as a delegate, so the unpacking and the service call both run inside it, and its
 * result becomes the HttpResponseMessage.
 */
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using Palladium.BusinessService.CRM;
using System.Net.Http;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers.CRM
{
    public class CRMReportController : ApiController
    {
        /// <summary>
        /// Set once in the constructor and used by every action, so all requests handled by one
        /// controller instance go through the same service object.
        /// </summary>
        private CRMReportService _cRMReportService;

        public CRMReportController()
        {
            _cRMReportService = new CRMReportService();
        }

        /// <summary>
        /// Expects showRetired (bool), sort expression (string) and a flag (bool), in that order.
        /// Elements 0 and 2 are unboxed, so a missing element throws ArgumentOutOfRangeException
        /// and a null or non-bool value throws. Element 1 may be null, since casting null to string
        /// succeeds. Elements past index 2 are ignored.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage CRMLoadActivity(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<ActivityEntity>>(() =>
            {
                bool showRetired = (Boolean)paramList[0];
                string sortExp = (string)paramList[1];
                bool @checked = (Boolean)paramList[2];
                return _cRMReportService.CRMLoadActivity(showRetired, sortExp, @checked);
            });
        }

        /// <summary>
        /// Same three-element layout and casting rules as CRMLoadActivity; only the service call
        /// and the returned entity type differ.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage CRMLoadActivityGroup(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<ActivityGroupEntity>>(() =>
            {
                bool showRetired = (Boolean)paramList[0];
                string sortExp = (string)paramList[1];
                bool @checked = (Boolean)paramList[2];
                return _cRMReportService.CRMLoadActivityGroup(showRetired, sortExp, @checked);
            });
        }

        /// <summary>
        /// Same bool, string, bool layout at indexes 0 to 2, but returns user entities.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage CRMLoadAgent(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<UserEntity>>(() =>
            {
                bool showRetired = (Boolean)paramList[0];
                string sortExp = (string)paramList[1];
                bool @checked = (Boolean)paramList[2];
                return _cRMReportService.CRMLoadAgent(showRetired, sortExp, @checked);
            });
        }

        /// <summary>
        /// The lookup actions from here to CRMLoadActivityActionStatus take no parameters and
        /// return the service's collection wrapped unchanged.
        /// </summary>
        public HttpResponseMessage CRMLoadVendor()
        {
            return this.HandleException<IEnumerable<VendorEntity>>(() =>
            {
                return _cRMReportService.CRMLoadVendor();
            });
        }

        public HttpResponseMessage CRMLoadActivityPriority()
        {
            return this.HandleException<IEnumerable<ActivityPriorityEntity>>(() =>
            {
                return _cRMReportService.CRMLoadActivityPriority();
            });
        }

        public HttpResponseMessage CRMLoadCustomer()
        {
            return this.HandleException<IEnumerable<CustomerEntity>>(() =>
            {
                return _cRMReportService.CRMLoadCustomer();
            });
        }

        public HttpResponseMessage CRMLoadProject()
        {
            return this.HandleException<IEnumerable<ProjectsPickerEntity>>(() =>
            {
                return _cRMReportService.CRMLoadProject();
            });
        }

        public HttpResponseMessage CRMLoadInventoryEntity()
        {
            return this.HandleException<IEnumerable<InventoryEntity>>(() =>
            {
                return _cRMReportService.CRMLoadInventoryEntity();
            });
        }

        public HttpResponseMessage CRMLoadActivityStatus()
        {
            return this.HandleException<IEnumerable<ActivityStatusEntity>>(() =>
            {
                return _cRMReportService.CRMLoadActivityStatus();
            });
        }

        public HttpResponseMessage CRMLoadActivityActionStatus()
        {
            return this.HandleException<IEnumerable<ActivityActionsStatusEntity>>(() =>
            {
                return _cRMReportService.CRMLoadActivityActionStatus();
            });
        }

        /// <summary>
        /// Eleven positional filters: indexes 0–4 are strings (user, vendor, customer, inventory,
        /// activity), 5 and 6 are the date range, 7–9 are strings and 10 is the status. The dates
        /// are unboxed, so they must already be DateTime objects in the list; a date sent as a
        /// string throws InvalidCastException.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetTaskListData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityTaskEntity>>(() =>
            {
                string userID = (string)paramList[0];
                string vendorID = (string)paramList[1];
                string customerID = (string)paramList[2];
                string inventoryID = (string)paramList[3];
                string activityID = (string)paramList[4];
                DateTime fromDate = (DateTime)paramList[5];
                DateTime toDate = (DateTime)paramList[6];
                string notes = (string)paramList[7];
                string reminder = (string)paramList[8];
                string actionStatus = (string)paramList[9];
                // Convert.ToInt32 is more lenient than the casts: "3", 3L and 3.0 all give 3, null
                // gives 0, and a value outside the int range throws OverflowException.
                int status = Convert.ToInt32(paramList[10]);
                return _cRMReportService.GetTaskListData(userID, vendorID, customerID, inventoryID, activityID, fromDate, toDate, notes, reminder, actionStatus, status);
            });
        }

        /// <summary>
        /// Also eleven elements, but in a different order from GetTaskListData. Activity group sits
        /// at 5, notes and reminder at 6 and 7, and the date range moves to 8 and 9, so one list
        /// layout cannot serve both endpoints.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetCRMProductivityTask(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityTaskEntity>>(() =>
            {
                string userID = (string)paramList[0];
                string vendorID = (string)paramList[1];
                string customerID = (string)paramList[2];
                string inventoryID = (string)paramList[3];
                string activityID = (string)paramList[4];
                string activityGroupID = (string)paramList[5];
                string notes = (string)paramList[6];
                string reminder = (string)paramList[7];
                DateTime fromDate = (DateTime)paramList[8];
                DateTime toDate = (DateTime)paramList[9];
                int status = Convert.ToInt32(paramList[10]);
                return _cRMReportService.GetCRMProductivityTask(userID, vendorID, customerID, inventoryID, activityID, activityGroupID, notes, reminder, fromDate, toDate, status);
            });
        }

        /// <summary>
        /// Eight elements with no range and no status: a single DateTime at index 4 sits between
        /// the inventory string and the activity group string.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetOverdueListData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityTaskEntity>>(() =>
            {
                string userID = (string)paramList[0];
                string vendorID = (string)paramList[1];
                string customerID = (string)paramList[2];
                string inventoryID = (string)paramList[3];
                DateTime date = (DateTime)paramList[4];
                string activityGroupID = (string)paramList[5];
                string notes = (string)paramList[6];
                string reminder = (string)paramList[7];
                return _cRMReportService.GetOverdueListData(userID, vendorID, customerID, inventoryID, date, activityGroupID, notes, reminder);
            });
        }

        /// <summary>
        /// Nine elements: five filter strings, notes at 5, dates at 6 and 7, and status at 8,
        /// converted as in GetTaskListData.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetCRMStatusGroupTask(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityTaskEntity>>(() =>
            {
                string user = (string)paramList[0];
                string vendor = (string)paramList[1];
                string customer = (string)paramList[2];
                string inventory = (string)paramList[3];
                string activity = (string)paramList[4];
                string notes = (string)paramList[5];
                DateTime fromdate = (DateTime)paramList[6];
                DateTime todate = (DateTime)paramList[7];
                int status = Convert.ToInt32(paramList[8]);
                return _cRMReportService.GetCRMStatusGroupTask(user, vendor, customer, inventory, activity, notes, fromdate, todate, status);
            });
        }
    }
}
