/*
 * Backs a segment filter with two POST actions. One lists all segment format setups; the other
 * searches segment setups using an entity the client sends as JSON in the first list entry. Both
 * pass an explicit IEnumerable type argument to HandleException and forward to a readonly service
 * built in the constructor.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptSegmentFIlterController : ApiController
    {
        private readonly RptSegmentFIlterService _rptSegmentFIlterService;

        public RptSegmentFIlterController()
        {
            _rptSegmentFIlterService = new RptSegmentFIlterService();
        }
        
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GLSegmentFormatSetup_SelectAll(ArrayList paramList)
        {
            return HandleException<IEnumerable<GLSegmentFormatSetupEntity>>(() =>
            {
                // The posted list is not read, so the call takes no input from the client.
                return _rptSegmentFIlterService.GLSegmentFormatSetup_SelectAll();
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GLSegmentSetup_Search(ArrayList paramList)
        {
            // Only entry 0 is read. Text that is not valid JSON for the entity makes JsonConvert
            // throw inside this lambda.
            return HandleException<IEnumerable<GLSegmentSetupEntity>>(() =>
            {
                // A null entry passes through as null.
                GLSegmentSetupEntity glSegmentSetup = JsonConvert.DeserializeObject<GLSegmentSetupEntity>(System.Convert.ToString(paramList[0]));
                return _rptSegmentFIlterService.GLSegmentSetup_Search(glSegmentSetup);
            });
        }
    }
}
