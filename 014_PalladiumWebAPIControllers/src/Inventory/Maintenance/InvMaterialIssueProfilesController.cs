/*
 * Exposes employee material-issue profiles. It saves a profile, lists profiles by page with a
 * search text and inactive filter, counts them, reads one profile and its detail rows, inserts
 * detail rows as a DataTable, and deletes a profile. Every action hands its service call to the
 * inherited HandleException, which builds the response. Only the delete action unpacks a
 * positional ArrayList; the rest bind their parameters directly.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using System;
using System.Collections;
using System.Data;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.Inventory;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvMaterialIssueProfilesController : ApiController
    {
        /// <summary>
        /// Created in the constructor; each action of the instance uses this one service.
        /// </summary>
        private InvMaterialIssueProfilesService _invMaterialIssueProfilesService;
        public InvMaterialIssueProfilesController()
        {
            _invMaterialIssueProfilesService = new InvMaterialIssueProfilesService();
        }

        [HttpGet]
        public HttpResponseMessage EmpMaterialProfileSave(InvMaterialIssueProfileEntity empProfile)
        {
            return HandleException(() => _invMaterialIssueProfilesService.EmpMaterialProfileSave(empProfile));
        }

        [HttpGet]
        public HttpResponseMessage GetEmpMaterialIssueProfileList(string search, int PageNumber, int PageSize, bool isInactiveCheck)
        {
            // Takes the same search and isInactiveCheck values as
            // GetEmpMaterialsIssueProfileCount, so a page of the list and its total count can be
            // requested with one filter.
            return HandleException(() => _invMaterialIssueProfilesService.GetEmpMaterialIssueProfileList(search, PageNumber, PageSize, isInactiveCheck));
        }

        [HttpGet]
        public HttpResponseMessage GetEmpMaterialsIssueProfileCount(string search, bool isInactiveCheck)
        {
            return HandleException(() => _invMaterialIssueProfilesService.GetEmpMaterialsIssueProfileCount(search, isInactiveCheck));
        }

        [HttpGet]
        public HttpResponseMessage GetEmpProfileCount(long lngID)
        {
            return HandleException(() => _invMaterialIssueProfilesService.GetEmpProfileCount(lngID));
        }

        [HttpGet]
        public HttpResponseMessage GetEmpMaterialProfile(long id)
        {
            return HandleException(() => _invMaterialIssueProfilesService.GetEmpMaterialProfile(id));
        }

        [HttpGet]
        public HttpResponseMessage GetEmpMaterialIssueProfileDT(long id)
        {
            return HandleException(() => _invMaterialIssueProfilesService.GetEmpMaterialIssueProfileDT(id));
        }

        [HttpGet]
        public HttpResponseMessage InsertEmpMaterialIssueProfileDT(DataTable dtProfileDT)
        {
            // The DataTable is bound from the request and passed to the service unchanged.
            return HandleException(() => _invMaterialIssueProfilesService.InsertEmpMaterialIssueProfileDT(dtProfileDT));
        }

        [HttpPost]
        [System.Web.Http.ActionName("EmpMaterialProfileDelete")]
        public HttpResponseMessage DeleteEmpMaterialProfile(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is the profile ID. Convert.ToInt64 turns null into 0, parses a numeric
                // string such as "42" into 42, and throws FormatException for other text.
                long lngID = Convert.ToInt64(paramList[0]);
                return _invMaterialIssueProfilesService.DeleteEmpMaterialProfile(lngID);
            });
        }
    }
}
