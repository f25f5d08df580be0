/*
 * Lists purchase documents awaiting approval and toggles their cleared flags through
 * PODocsAwaitingApprovalService, inside the base class's HandleException wrapper. Every action is
 * a POST whose body is a positional ArrayList, unpacked with direct casts, so each element's JSON
 * type must match exactly.
 */
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class PODocsAwaitingApprovalController : Palladium.WebAPI.Controllers.Common.ApiController
    {

        private readonly PODocsAwaitingApprovalService _poDocsAwaitingApprovalService;
        public PODocsAwaitingApprovalController()
        {
            _poDocsAwaitingApprovalService = new PODocsAwaitingApprovalService();
        }

        [HttpPost]
        public HttpResponseMessage GetAllDocsForApproval(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                // The direct casts rely on Json.NET storing a JSON string as a string and a JSON
                // true or false as a boxed bool. Sending "true" as text, or null, in element 1 or
                // 2 throws when unboxed, whereas a null in the string slot simply passes through.
                string Status = (string)paramList[0];
                bool ShowCleared = (bool)paramList[1];
                bool ShowAllUsers = (bool)paramList[2];
                return _poDocsAwaitingApprovalService.GetAllDocsForApproval(Status,  ShowCleared, ShowAllUsers);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAllDocsForApprovalofIR(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                // Only element 0 is read; any further elements are ignored.
                string UserName = (string)paramList[0];
                return _poDocsAwaitingApprovalService.GetAllDocsForApprovalofIR(UserName);
            });
        }
        [HttpPost]
        public HttpResponseMessage TurnBitClearedONOFF(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                // Element 0 names the document and element 1 sets the flag, so a body of ["X",
                // true] passes "X" and true to the service.
                string DocNumber = (string)paramList[0];
                bool Cleared = (bool)paramList[1];
                return _poDocsAwaitingApprovalService.TurnBitClearedONOFF(DocNumber, Cleared);
            });
        }

        [HttpPost]
        public HttpResponseMessage TurnBitClearedOffGL(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                string CompanyId = (string)paramList[0];
                bool ClearedGL = (bool)paramList[1];
                return _poDocsAwaitingApprovalService.TurnBitClearedOffGL(CompanyId, ClearedGL);
            });
        }

        [HttpPost]
        public HttpResponseMessage TurnBitClearedONCN(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                string CompanyID = (string)paramList[0];
                bool ClearedCN = (bool)paramList[1];
                return _poDocsAwaitingApprovalService.TurnBitClearedONCN(CompanyID, ClearedCN);
            });
        }
    }
}
