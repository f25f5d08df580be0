/*
 * Serves a CRM field-type list over HTTP by passing a business-service call to a shared response
 * helper.
 */
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http.Formatting;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers.CRM
{
    public class CRMAddUserDefineFieldController : ApiController
    {
        Palladium.BusinessService.CRM.CRMAddUserDefineFieldService _cRMAddUserDefineFieldService;
        public CRMAddUserDefineFieldController()
        {
            // Created once per controller instance and used by the GET action.
            _cRMAddUserDefineFieldService = new Palladium.BusinessService.CRM.CRMAddUserDefineFieldService();
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetFieldTypeList()
        {
            // The service call is passed as a lambda, so it runs only when HandleException invokes
            // it.
            return this.HandleException<IEnumerable<FieldTypeMasterEntity>>(() =>
                  _cRMAddUserDefineFieldService.GetFieldTypeList());
        }
    }
}
