/*
 * Exposes two POST actions that return JournalEntryPickerEntity lists from a
 * JEDocApprovalPendingService. Each action passes a lambda to HandleException, which runs the
 * service call and produces the HttpResponseMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Palladium.BusinessService.GeneralLedger;
using Palladium.Common;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class JEDocApprovalPendingController : ApiController
    {
        /// <summary>
        /// A new service is created for each controller instance, so no service state is shared
        /// between requests.
        /// </summary>
        private JEDocApprovalPendingService _jEDocApprovalPendingService;
        public JEDocApprovalPendingController()
        { _jEDocApprovalPendingService = new JEDocApprovalPendingService(); }

        [HttpPost]
        public HttpResponseMessage JournalDocsListRefrshForm1(ArrayList paramList)
        {
            return HandleException<IEnumerable<JournalEntryPickerEntity>>(() =>
            {
                return _jEDocApprovalPendingService.JournalDocsListRefrshForm1();
            });
        }

        [HttpPost]
        public HttpResponseMessage JournalDocsListRefrshForm2(ArrayList paramList)
        {
            return HandleException<IEnumerable<JournalEntryPickerEntity>>(() =>
            {
                // The flag must be the first list item. Convert.ToBoolean parses "true"/"false"
                // strings and maps a null item to false. A missing item throws inside the
                // HandleException lambda.
                bool _showPostedJEDocs = Convert.ToBoolean(paramList[0]);

                return _jEDocApprovalPendingService.JournalDocsListRefrshForm2(_showPostedJEDocs);
            });
        }
    }
}
