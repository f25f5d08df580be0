/*
 * Lists, adds, edits and deletes CustRpt records, each action forwarding to a CustRptService
 * created in the constructor and running the call inside the inherited HandleException helper.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...
    using Palladium.BusinessService.ControlPanel;
    using Palladium.Entities;
    using Palladium.WebAPI.Controllers.Common;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Web.Http;
    using Newtonsoft.Json.Linq;
    using System.Collections;
    #endregion ...
    public class CustRptController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private...

        /// <summary>
        /// This is a per-request service, since Web API creates a controller per request.
        /// </summary>
        private readonly CustRptService _custRptService;

        #endregion

        #region constructors

        public CustRptController()
        {
            _custRptService = new CustRptService();
        }

        #endregion

        #region GET GetAllCustRpts

        public HttpResponseMessage GetAllCustRpts()
        {
            return HandleException<IEnumerable<CustRptEntity>>(() =>
            {
                return _custRptService.GetAllCustRpts();
            });
        }

        /// <summary>
        /// Add is not a verb prefix, so Web API defaults this action to POST and binds the entity
        /// from the JSON body.
        /// </summary>
        public HttpResponseMessage AddCustRpts(CustRptEntity custRptEntity)
        {
            return HandleException<string>(() =>
            {
                return _custRptService.AddCustRpt(custRptEntity);
            });
        }
        #endregion
        #region POST,PUT

        public HttpResponseMessage EditCustRpts(CustRptEntity custRptEntity)
        {
            return HandleException<string>(() =>
            {
                return _custRptService.EditCustRpt(custRptEntity);
            });
        }
        #endregion
        #region DELETE

        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE; the id string comes from the URI and
        /// the payload is the service's boolean.
        /// </summary>
        public HttpResponseMessage DeleteCustRpt(string id)
        {
            return HandleException<bool>(() =>
            {
                return _custRptService.DeleteCustRpt(id);
            });
        }
        #endregion
    }
}
