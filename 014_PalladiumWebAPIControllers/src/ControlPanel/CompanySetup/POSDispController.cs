/*
 * Reads, adds and deletes a POSDisp record through a POSDispService created per controller,
 * running each call inside the inherited HandleException helper.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...
    using Palladium.BusinessService.ControlPanel;
    using Palladium.Entities;
    using Palladium.WebAPI.Controllers.Common;
    using System.Collections;
    using System.Net.Http;
    using System.Web.Http;

    #endregion ...
    public class POSDispController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private...

        private readonly POSDispService _pOSDispService;

        #endregion

        #region constructors

        public POSDispController()
        {
            _pOSDispService = new POSDispService();
        }

        #endregion

        #region GET

        /// <summary>
        /// This attribute is needed because the Get prefix would otherwise limit the action to GET,
        /// where the ArrayList body would not bind.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPOSDisp(ArrayList paramlist)
        {
            return HandleException<POSDispEntity>(() =>
            {
                // This is a direct string cast: a JSON number or other token type throws
                // InvalidCastException, while a null element passes null to the service.
                string tMDisp = (string)paramlist[0];
                return _pOSDispService.GetPOSDisp(tMDisp);
            });
        }

        #endregion
        #region POST

        public HttpResponseMessage AddPOSDisp(POSDispEntity posDispEntity)
        {
            return HandleException<string>(() =>
            {
                return _pOSDispService.AddPOSDisp(posDispEntity);
            });
        }

        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE, with the id taken from the URI.
        /// </summary>
        public HttpResponseMessage DeletePOSDisp(string id)
        {
            return HandleException<bool>(() =>
            {
                return _pOSDispService.DeletePOSDisp(id);
            });
        }

        #endregion


    }
}
