/*
 * Exposes create, read, update and delete actions for authorization reasons. Each action hands off
 * in one line to a service made in the constructor, with the call wrapped as a typed lambda in
 * HandleException. Add and Edit carry the entity in the request body, while the code and id
 * strings are simple parameters that Web API binds from the URI.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class AuthorizationReasonController : Common.ApiController
    {
        #region Private Declarations

        /// <summary>
        /// The only state the controller keeps. Web API creates a controller per request by
        /// default, so each request gets its own service instance.
        /// </summary>
        private readonly AuthorizationReasonService _authorizationRasonService;
        #endregion Private Declarations

        #region Constructor

        public AuthorizationReasonController()
        {
            _authorizationRasonService = new AuthorizationReasonService();
        }
        #endregion Constructor


        #region Public Methods

        public HttpResponseMessage GetAllAuthorizationReasons()
        {
            return this.HandleException<IEnumerable<AuthorizationReasonEntity>>(() => _authorizationRasonService.GetAllAuthorizationReasons());
        }

        public HttpResponseMessage GetAuthorizationReason(string AuthorizationReasonCode)
        {
            return this.HandleException<AuthorizationReasonEntity>(() => _authorizationRasonService.GetAuthorizationReason(AuthorizationReasonCode));
        }

        /// <summary>
        /// There is no HTTP attribute and no verb prefix in the name, so Web API's convention maps
        /// this action to POST. The same holds for Edit.
        /// </summary>
        public HttpResponseMessage AddAuthorizationReason(AuthorizationReasonEntity authorizationReasonEntity)
        {
            return this.HandleException<string>(() => _authorizationRasonService.AddAuthorizationReason(authorizationReasonEntity));
        }
        public HttpResponseMessage EditAuthorizationReason(AuthorizationReasonEntity authorizationReasonEntity)
        {
            return this.HandleException<string>(() => _authorizationRasonService.EditAuthorizationReason(authorizationReasonEntity));
        }

        public HttpResponseMessage DeleteAuthorizationReason(string id)
        {
            return this.HandleException<bool>(() => _authorizationRasonService.DeleteAuthorizationReason(id));
        }
        #endregion Public Methods
    }
}
