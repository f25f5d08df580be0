/*
 * Serves count queries on account security data by passing each action's work as a typed lambda to
 * the inherited HandleException and forwarding it to one service built in the constructor. The
 * POST actions read positional values from an ArrayList body, and the casts sit inside the lambda,
 * so they run only when the lambda runs.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class AccountsSecController : Common.ApiController
    {
        #region Private Declarations

        private readonly AccountsSecService _accountsSecService;
        #endregion Private Declarations

        #region Constructor

        public AccountsSecController()
        {
            _accountsSecService = new AccountsSecService();
        }
        #endregion Constructor

        #region Public Methods
        public HttpResponseMessage GetTotalCountFromAccountSec()
        {
            return this.HandleException<int>(() => _accountsSecService.GetTotalCountFromAccountSec());
        }

        [HttpPost]
        public HttpResponseMessage GetTotalCountFromAccountSecByGLNUmber(ArrayList paramlist)
        {
            return this.HandleException<int>(() => {
            // Index 0 must hold a JSON string or null. Any other type fails the cast, and an empty
            // list fails the index.
            string strGLNUmber = (string)paramlist[0];
            return _accountsSecService.GetTotalCountFromAccountSecByGLNUmber(strGLNUmber); });           
        }

        [HttpPost]
        public HttpResponseMessage GetCountAccountSecByGLNumberAndUserName(ArrayList paramlist)
        {
            return this.HandleException<int>(() => {
                // The order is fixed: the GL number is at index 0 and the user name at index 1,
                // and both must be strings.
                string strGLNUmber = (string)paramlist[0];
                string strUserName = (string)paramlist[1];
                return _accountsSecService.GetCountAccountSecByGLNUmberAndUserName(strGLNUmber, strUserName); });
        }
        #endregion Public Methods

    }
}
