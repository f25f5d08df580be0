/*
 * Manages credit note reason codes through listing, single lookup, add, edit and delete, each
 * action forwarding to a CreditNoteReasonCodesService inside the inherited HandleException helper,
 * whose response is returned.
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

    #endregion ...
    public class CreditNoteReasonController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private...

        /// <summary>
        /// There is one instance per controller, and Web API builds a controller per request.
        /// </summary>
        private readonly CreditNoteReasonCodesService _creditNoteRasonService;

        #endregion

        #region constructors

        public CreditNoteReasonController()
        {
            _creditNoteRasonService = new CreditNoteReasonCodesService();
        }

        #endregion

        #region GET

        public HttpResponseMessage GetAllCreditNoteReasonCodes()
        {
            return HandleException<IEnumerable<CreditNoteReasonCodesEntity>>(() =>
            {
                return _creditNoteRasonService.GetAllCreditNoteReasonCodes();
            });
        }

        /// <summary>
        /// The code string is a simple type, so Web API binds it from the URI.
        /// </summary>
        public HttpResponseMessage GetCreditNoteReasonCode(string creditNoteReasonCode)
        {
            return HandleException<CreditNoteReasonCodesEntity>(() =>
            {
                return _creditNoteRasonService.GetCreditNoteReasonCode(creditNoteReasonCode);
            });
        }
        #endregion
        #region POST,PUT

        /// <summary>
        /// The entity binds from the JSON body; Add is not an HTTP verb prefix, so the action
        /// answers POST, as does the Edit action below.
        /// </summary>
        public HttpResponseMessage AddCreditNoteReasonCode(CreditNoteReasonCodesEntity creditNoteReasonCodesEntity)
        {
            return HandleException<string>(() =>
            {
                return _creditNoteRasonService.AddCreditNoteReasonCode(creditNoteReasonCodesEntity);
            });
        }

        public HttpResponseMessage EditCreditNoteReasonCode(CreditNoteReasonCodesEntity creditNoteReasonCodesEntity)
        {
            return HandleException<string>(() =>
            {
                return _creditNoteRasonService.EditCreditNoteReasonCode(creditNoteReasonCodesEntity);
            });
        }
        #endregion
        #region DELETE

        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE, and the id comes from the URI; the
        /// response payload is the service's boolean result.
        /// </summary>
        public HttpResponseMessage DeleteCreditNoteReasonCode(string id)
        {
            return HandleException<bool>(() =>
            {
                return _creditNoteRasonService.DeleteCreditNoteReasonCode(id);
            });
        }
        #endregion
    }
}
