/*
 * Drives GL segment and account setup through AccountsGLSetupService. It saves the segment format,
 * updates account segments, adds default segment codes and descriptions, and inserts or updates GL
 * accounts from a table. The first three actions take no parameters, so their input does not come
 * from the request. The last two pass their arguments straight through. Each call runs inside the
 * base class's HandleException.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Data;
using System.Net.Http;
using HttpGetAttribute = System.Web.Http.HttpGetAttribute;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class AccountsGLSetupController : ApiController
    {
        private AccountsGLSetupService _accountsGLSetupService;


        public AccountsGLSetupController()
        {
            _accountsGLSetupService = new AccountsGLSetupService(false);
        }

        [HttpGet]
        public HttpResponseMessage SaveGLSegmentFormatSetup()
        {
            return HandleException(() => _accountsGLSetupService.SaveGLSegmentFormatSetup());
        }

        [HttpGet]
        public HttpResponseMessage UpdateGLAccountSegment()
        {
            return HandleException(() => _accountsGLSetupService.UpdateGLAccountSegment());
        }

        [HttpGet]
        public HttpResponseMessage GLSegmentSetupDefaultCodeAndDesc_Add()
        {
            return HandleException(() => _accountsGLSetupService.GLSegmentSetupDefaultCodeAndDesc_Add());
        }

        [HttpGet]
        public HttpResponseMessage InsertUpdateGLAccounts(DataTable dt,string SelectedIndustryItem)
        {
            // The rows arrive as a DataTable together with the selected industry item string, and
            // neither is checked here before the service gets them.
            return HandleException(() => _accountsGLSetupService.InsertUpdateGLAccounts(dt, SelectedIndustryItem));
        }

        [HttpGet]
        public HttpResponseMessage GLSegmentFormatSetup_Save(GLSegmentFormatSetupEntity gLSegmentFormatSetupEntity)
        {
            // Unlike the parameterless SaveGLSegmentFormatSetup above, this takes a
            // GLSegmentFormatSetupEntity and reaches a different service method.
            return HandleException(() => _accountsGLSetupService.GLSegmentFormatSetup_Save(gLSegmentFormatSetupEntity));
        }
    }
}
