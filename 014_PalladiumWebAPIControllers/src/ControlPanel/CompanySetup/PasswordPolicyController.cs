/*
 * Manages password policies, each action forwarded unchanged to PasswordPolicyService through the
 * base class's HandleException wrapper. The actions cover a paged listing with a separate total
 * count, apply, delete, a name-availability check, and add or update.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.LogIn;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class PasswordPolicyController : ApiController
    {
        /// <summary>
        /// The field has no access modifier, so it is private, and it is assigned only in the
        /// constructor.
        /// </summary>
        PasswordPolicyService _passwordPolicyService;
        public PasswordPolicyController()
        {
            _passwordPolicyService = new PasswordPolicyService();
        }

        [HttpGet]
        public HttpResponseMessage GetPasswordPolicyEntities(int pageNumber, int pageSize)
        {
            return base.HandleException(() =>
            {
                return _passwordPolicyService.GetPasswordPolicyEntities(pageNumber, pageSize);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetPasswordPoliciesCount()
        {
            return base.HandleException(() =>
            {
                return _passwordPolicyService.GetPasswordPoliciesCount();
            });

        }

        [HttpGet]
        public HttpResponseMessage ApplyPasswordPolicy(int Id)
        {
            return base.HandleException(() =>
            {
                return _passwordPolicyService.ApplyPasswordPolicy(Id);
            });
        }

        [HttpGet]
        public HttpResponseMessage DeletePasswordPolicy(int Id)
        {
            return base.HandleException(() =>
            {
                return _passwordPolicyService.DeletePasswordPolicy(Id);
            });
        }

        [HttpGet]
        public HttpResponseMessage CheckPolicyNameAvailable(string PolicyName,int id)
        {
            return base.HandleException(() =>
            {
                return _passwordPolicyService.CheckPolicyNameAvailable(PolicyName, id);
            });
        }

        [HttpGet]
        public HttpResponseMessage AddUpdatePasswordPolicy(PasswordPolicyEntity passwordPolicyEntity, bool IsEdit)
        {
            return base.HandleException(() =>
            {
                return _passwordPolicyService.AddUpdatePasswordPolicy(passwordPolicyEntity, IsEdit);
            });
        }
    }
}
