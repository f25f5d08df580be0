/*
 * Exposes CRM activity and activity-action operations over HTTP by forwarding each request to one
 * CRMActivityService created in the constructor. Every action has the same shape: it passes a
 * lambda wrapping a single service call to the inherited HandleException, typed with that call's
 * result, and returns what HandleException produces as the HttpResponseMessage. Several lookups
 * come in pairs. A GET takes a scalar from the route or query, and a POST takes an ArrayList body
 * whose elements are positional arguments; both forms reach the same service method. Only
 * GetActivityListbyUser looks at the caller's identity, and it replaces the requested user with
 * the caller unless the caller is an admin.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http.Formatting;
using Palladium.Entities;

using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.CRM
{
    /// <summary>
    /// Derives from the project's own ApiController in Common rather than the framework's, and that
    /// base supplies the HandleException, CallerIsAdmin and CallerUserName members used below.
    /// </summary>
    public class CRMActvityController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Created once per controller instance. Web API's default activator builds a new
        /// controller for each request, so this service is not shared between requests.
        /// </summary>
        Palladium.BusinessService.CRM.CRMActivityService _cRMActivityService;
        public CRMActvityController()
        {
            _cRMActivityService = new Palladium.BusinessService.CRM.CRMActivityService();
        }
        /// <summary>
        /// There is no verb attribute here, so Web API's naming convention treats the action as GET
        /// because of its Get prefix. The same applies to the other unattributed Get actions in
        /// this class.
        /// </summary>
        public HttpResponseMessage GetUserListCRMActivity()
        {         
            return this.HandleException<IEnumerable<string>>(() =>
                _cRMActivityService.GetUserListCRMActivity());
        }
        public HttpResponseMessage GetActivityCustomerContactList(string customerName)
        {
            return this.HandleException<IEnumerable<string>>(() =>
                    _cRMActivityService.GetActivityCustomerContactList(customerName));
        }
        public HttpResponseMessage GetActivityVendorContactList(string vendorName)
        {
            return this.HandleException<IEnumerable<VendorContactsEntity>>(() =>
                _cRMActivityService.GetActivityVendorContactList(vendorName));
        }
        /// <summary>
        /// The entity is bound from the request body, and the service's string result is the
        /// payload returned to the client.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertCRMActivityData(CRMActivityEntity cRMActivityEntity)
        {
            return this.HandleException<string>(() =>
                 _cRMActivityService.InsertCRMActivityData(cRMActivityEntity));
        }
        [HttpPost]
        public HttpResponseMessage UpdateCRMActivityData(CRMActivityEntity cRMActivityEntity)
        {
            return this.HandleException<string>(() =>
                _cRMActivityService.UpdateCRMActivityData(cRMActivityEntity));
        }
        [HttpPost]
        public HttpResponseMessage UpdateCRMActivityActionData(CRMActivityActionEntity cRMActivityActionEntity)
        {
            return this.HandleException<string>(() =>
                _cRMActivityService.UpdateCRMActivityActionData(cRMActivityActionEntity));
        }

        /// <summary>
        /// The GET form passes the id text through unchanged. The POST overload below reaches the
        /// same service call using the first array element.
        /// </summary>
        public HttpResponseMessage GetActivityListCRM(string id)
        {
            return this.HandleException<IEnumerable<CRMActivityEntity>>(() =>
                _cRMActivityService.GetActivityListCRM(id));
        }
        [HttpPost]
        public HttpResponseMessage GetActivityListCRM(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityEntity>>(() =>
                _cRMActivityService.GetActivityListCRM(Convert.ToString(paramList[0])));
        }
        public HttpResponseMessage GetMyActivityListCRM(string userName)
        {
            return this.HandleException<IEnumerable<CRMActivityEntity>>(() =>
                _cRMActivityService.GetMyActivityListCRM(userName));
        }
        [HttpPost]
        public HttpResponseMessage GetCRMActivityFilter(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityEntity>>(() =>
            {
                // Ten positional strings in a fixed order. Each one is a direct cast, so a
                // non-string element throws InvalidCastException inside the lambda, and a list
                // with fewer than ten elements throws ArgumentOutOfRangeException. A null element
                // casts to a null string and is passed on as null.
                string showCompleted = (string)paramList[0];
                string dateFilter = (string)paramList[1];
                string enteredNameFilter = (string)paramList[2];
                string assignedToNameFilter = (string)paramList[3];
                string userName = (string)paramList[4];
                string subject = (string)paramList[5];
                string activityType = (string)paramList[6];
                string priority = (string)paramList[7];
                string customerName = (string)paramList[8];
                string contactName = (string)paramList[9];

                return _cRMActivityService.GetCRMActivityFilter(showCompleted, dateFilter, enteredNameFilter, assignedToNameFilter, userName, subject, activityType, priority, customerName, contactName);
            });

        }
        [HttpPost]
        public HttpResponseMessage GetCRMActivityNotificationFilter(ArrayList paramList)
        {
            // Eleven positional strings, indexes 0 through 10, are passed straight through in
            // order. The same cast and length rules as GetCRMActivityFilter apply, now needing
            // eleven elements.
            return this.HandleException<IEnumerable<CRMActivityEntity>>(() =>
                _cRMActivityService.GetCRMActivityNotificationFilter((string)paramList[0], (string)paramList[1], (string)paramList[2], (string)paramList[3], (string)paramList[4],
                    (string)paramList[5], (string)paramList[6], (string)paramList[7], (string)paramList[8], (string)paramList[9], (string)paramList[10]));
        }
        /// <summary>
        /// Both parameters are simple types, so they are bound from the query string.
        /// </summary>
        public HttpResponseMessage GetActivityListByIDCRM(long activityID, string userName)
        {
            return this.HandleException<IEnumerable<CRMActivityEntity>>(() =>
                _cRMActivityService.GetActivityListByIDCRM(activityID, userName));
        }
        [HttpPost]
        public HttpResponseMessage GetActivityDocuments(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<DocumentsEntity>>(() =>
            {
                // Unboxing with (long) requires the element to be a boxed Int64 exactly. A boxed
                // Int32 or a numeric string fails the cast, unlike the Convert.ToInt64 used by the
                // ID lookups below.
                long activityID = (long)paramList[0];
              return _cRMActivityService.GetActivityDocuments(activityID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetActivityActionsListByID(string id)
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
                  _cRMActivityService.GetActivityActionsListByID(Convert.ToInt64(id)));
        }
        [HttpPost]
        public HttpResponseMessage GetActivityActionsListByID(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
                 _cRMActivityService.GetActivityActionsListByID(Convert.ToInt64(paramList[0])));
        }
        [HttpGet]
        public HttpResponseMessage GetCRMActivityByID(string id)
        {
            return this.HandleException<CRMActivityEntity>(() =>
                  _cRMActivityService.GetCRMActivityByID(Convert.ToInt64(id)));
        }
        [HttpPost]
        public HttpResponseMessage GetCRMActivityByID(ArrayList paramList)
        {
            return this.HandleException<CRMActivityEntity>(() =>
                _cRMActivityService.GetCRMActivityByID(Convert.ToInt64(paramList[0])));
        }
        public HttpResponseMessage GetActivityActionsList()
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
                _cRMActivityService.GetActivityActionsList());
        }
        [HttpPost]
        public HttpResponseMessage GetActivityActionsListFilter(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
            {
                // Uses the same first nine positions as GetCRMActivityFilter, but without the
                // contact name at index 9, so nine elements are enough.
                string showCompleted = (string)paramList[0];
                string dateFilter = (string)paramList[1];
                string enteredNameFilter = (string)paramList[2];
                string assignedToNameFilter = (string)paramList[3];
                string userName = (string)paramList[4];
                string subject = (string)paramList[5];
                string activityType = (string)paramList[6];
                string priority = (string)paramList[7];
                string customerName = (string)paramList[8];
                return _cRMActivityService.GetActivityActionsListFilter(showCompleted, dateFilter, enteredNameFilter, assignedToNameFilter, userName, subject, activityType, priority, customerName);
            });
        }
        public HttpResponseMessage GetMyActivityActionsList(string userName)
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
                  _cRMActivityService.GetMyActivityActionsList(userName));
        }
        [HttpPost]
        public HttpResponseMessage GetMyActivityActionsList(ArrayList paramList)
        {
            // Reads the user name from the first element with Convert.ToString, matching the GET
            // overload that takes it from the query.
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
                  _cRMActivityService.GetMyActivityActionsList(Convert.ToString(paramList[0])));
        }
        [HttpPost]
        public HttpResponseMessage GetActivityActionDocuments(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<DocumentsEntity>>(() =>
            {
                // The same exact-Int64 unboxing rule as GetActivityDocuments applies to this first
                // element.
                long activityID = (long)paramList[0];
                return _cRMActivityService.GetActivityActionDocuments(activityID);
            });
        }
        [HttpPost]
        public HttpResponseMessage DeleteCRMActivtiy(CRMActivityEntity selectedCRMActivityEntity)
        {
            return this.HandleException<string>(() =>
                _cRMActivityService.DeleteCRMActivtiy(selectedCRMActivityEntity));
        }
        [HttpPost]
        public HttpResponseMessage UpdateCRMDocumentDetails(string newDocNumber, string oldDocNumber, string docType, string custName, string userName)
        {
            return this.HandleException<string>(() =>
                _cRMActivityService.UpdateCRMDocumentDetails( newDocNumber,  oldDocNumber,  docType,  custName,  userName));
        }

        [HttpGet]
        public HttpResponseMessage GetActivityUserFieldListByID(string activityGroupName,bool isEdit,long activityID)
        {
            return this.HandleException<IEnumerable<CRMItemTypeOptFieldsEntity>>(() =>
                 _cRMActivityService.GetActivityUserFieldListByID( activityGroupName,  isEdit,  activityID));
        }
        [HttpGet]
        public HttpResponseMessage GetSalesGroupFunnelChartListCRM(string groupName)
        {
            return this.HandleException<IEnumerable<CRMFunnelChartEntity>>(() =>
                 _cRMActivityService.GetSalesGroupFunnelChartListCRM( groupName));
        }

        [HttpGet]
        public HttpResponseMessage IsUserTrackingActivate()
        {
            return this.HandleException<int>(() =>
                 _cRMActivityService.IsUserTrackingActivate());
        }

        [HttpGet]
        public HttpResponseMessage GetGeoCoordByCRMActivityId(long activityId)
        {
            return this.HandleException<Palladium.Entities.CommonEntity.LatitudeLongitudeEntity>(() =>
                 _cRMActivityService.GetGeoCoordByCRMActivityId(activityId));
        }
        [HttpGet]
        public HttpResponseMessage GetAllCRMNotificationFieldLists()
        {
            return this.HandleException<IEnumerable<CRMNotificationEntiry>>(() =>
                 _cRMActivityService.GetAllCRMNotificationFieldLists());
        }
      
        [HttpGet]
        public HttpResponseMessage DeleteCRMActivitiesUserFields(long fieldId, long activityId)
        {
            return this.HandleException<string>(() =>
                 _cRMActivityService.DeleteCRMActivitiesUserFields( fieldId,  activityId));
        }

        [HttpPost]
        public HttpResponseMessage GetCRMCustomerByDocDetails(string customerName, string docnumber)
        {
            return this.HandleException<string>(() =>
                 _cRMActivityService.GetCRMCustomerByDocDetails(customerName, docnumber));
        }

        [HttpPost]
        public HttpResponseMessage GetNextCRMActivityID()
        {
            return this.HandleException<string>(() =>
                 _cRMActivityService.GetNextCRMActivityID());
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerDetailsbyNumber(string userName)
        {
            return this.HandleException<IEnumerable< CustomerEntity>>(() =>
                 _cRMActivityService.GetCustomerDetailsbyNumber(userName));
        }

        [HttpPost]
        public HttpResponseMessage UpdateCRMActivityActionStatus(CRMActivityActionEntity selectedCRMActivityActionEntity)
        {
            return this.HandleException<string>(() =>
                _cRMActivityService.UpdateCRMActivityActionStatus(selectedCRMActivityActionEntity));
        }
        [HttpPost]
        public HttpResponseMessage DeleteCRMActivityAction(CRMActivityActionEntity selectedCRMActivityActionEntity)
        {
            return this.HandleException<string>(() =>
                _cRMActivityService.DeleteCRMActivityAction(selectedCRMActivityActionEntity));
        }

        [HttpPost]
        public HttpResponseMessage GetUserEmailID(string userName)
        {
            return this.HandleException<string>(() =>
                _cRMActivityService.GetUserEmailID(userName));
        }

        [HttpPost]
        public HttpResponseMessage GetCRMCustomerDetails(string customerName)
        {
            return this.HandleException<string>(() =>
                _cRMActivityService.GetCRMCustomerDetails(customerName));
        }

        [HttpPost]
        public HttpResponseMessage UpdateCRMActionCustomerNote(CRMCustomerNoteEntitiy cRMCustomerNoteEntitiy)
        {
            return this.HandleException<string>(() =>
            _cRMActivityService.UpdateCRMActionCustomerNote(cRMCustomerNoteEntitiy));
        }

        [HttpPost]
        public HttpResponseMessage InsertCRMActionCustomerNote(CRMCustomerNoteEntitiy cRMCustomerNoteEntitiy)
        {
            return this.HandleException<string>(() =>
            _cRMActivityService.InsertCRMActionCustomerNote(cRMCustomerNoteEntitiy));
        }

        /// <summary>
        /// The two strings are bound from the query string, and both are passed to the service in
        /// the same order.
        /// </summary>
        public HttpResponseMessage GetCRMActionCustomerNote(string userName, string customerName)
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
            _cRMActivityService.GetCRMActionCustomerNote(userName,customerName));
        }
        public HttpResponseMessage GetContactDetails()
        {
            return this.HandleException<IEnumerable<ContactsEntity>>(() =>
            _cRMActivityService.GetContactDetails());
        }
        [HttpPost]
        public HttpResponseMessage GetActivityListbyUser(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityEntity>>(() =>
            {
                // Admins may name any user in the second element, at index 1. For any other caller
                // the list is not indexed at all, so even an empty list is accepted, and the
                // service always receives CallerUserName together with isAdmin false.
                bool isAdmin = CallerIsAdmin;
                string userName = isAdmin ? (string)paramList[1] : CallerUserName;
                return _cRMActivityService.GetActivityListbyUser(isAdmin, userName);
            });
        }


        public HttpResponseMessage GetCRMActivityActionsList(string id)
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
                  _cRMActivityService.GetCRMActivityActionsList(id));
        }
        [HttpPost]
        public HttpResponseMessage GetCRMActivityActionsList(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
                  _cRMActivityService.GetCRMActivityActionsList(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage InsertCRMActivityActionData(CRMActivityActionEntity cRMActivityActionEntity)
        {
            return this.HandleException<string>(() =>
            _cRMActivityService.InsertCRMActivityActionData(cRMActivityActionEntity));
        }
        [HttpPost]
        public HttpResponseMessage GetActivityUserFieldListByID(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<CRMItemTypeOptFieldsEntity>>(() =>
            {
                // These conversions use Convert rather than casts, so either text or native values
                // work. For example, ["Sales", "true", "15"] yields isEdit true and activityID 15,
                // and so does ["Sales", true, 15].
                string activityGroupName = Convert.ToString(paramList[0]);
                bool isEdit = Convert.ToBoolean(paramList[1]);
                long activityID = Convert.ToInt64(paramList[2]);

                return _cRMActivityService.GetActivityUserFieldListByID(activityGroupName, isEdit, activityID);
            });
        }
        [HttpGet]
        public HttpResponseMessage CRMLoadActivityPriority()
        {
            return this.HandleException<IEnumerable<ActivityPriorityEntity>>(() =>
               _cRMActivityService.CRMLoadActivityPriority());
        }

    }
}
