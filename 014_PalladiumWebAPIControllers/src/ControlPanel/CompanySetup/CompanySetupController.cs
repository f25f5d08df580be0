/*
 * Handles company records and company locations: listing, saving, logo display options, trade
 * discount matrix dates, and adding, editing and deleting locations. Each action is forwarded to a
 * service made in the constructor and wrapped in HandleException. Entity and array arguments bind
 * from the body, while the ArrayList actions unpack positional elements inside the lambda.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class CompanySetupController : Common.ApiController
    {
        #region Private Declarations

        private readonly CompanySetupService _companySetupService;
        #endregion Private Declarations

        #region Constructor

        public CompanySetupController()
        {
            _companySetupService = new CompanySetupService();
        }
        #endregion Constructor


        #region Public Methods

        public HttpResponseMessage GetAllCompanies()
        {
            return this.HandleException<IEnumerable<CompanyEntity>>(() => _companySetupService.GetAllCompanies());
        }

        public HttpResponseMessage SaveCompany(CompanyEntity companyEntity)
        {          
            return this.HandleException<string>(() => _companySetupService.SaveCompany(companyEntity));
        }
        /// <summary>
        /// Binds a JSON array of booleans from the body, and SaveLogoSettings decides its length
        /// and what each index means.
        /// </summary>
        public HttpResponseMessage SaveCompanyDisplayLogo(bool[] LogoOptions)
        {
            return this.HandleException<string>(() => _companySetupService.SaveLogoSettings(LogoOptions));
        }
        public HttpResponseMessage UpdateTradeDiscMatrixTypes(ArrayList paramList)
        {
            return this.HandleException<string>(() => {
                // Json.NET parses ISO 8601 date strings into DateTime by default, so each element
                // must be such a string. Any other text stays a string and the cast throws.
                DateTime DateFrom = (DateTime)paramList[0];
                DateTime DateTo = (DateTime)paramList[1];
                return _companySetupService.UpdateTradeDiscMatrixTypes(DateFrom, DateTo); });
        }

        public HttpResponseMessage GetAllCompaniesLoc()
        {
            return this.HandleException<IEnumerable<CompanyLocEntity>>(() => _companySetupService.GetAllCompaniesLoc());
        }

        public HttpResponseMessage AddCompanyLoc(CompanyLocEntity companyLocEntity)
        {
            // The location entity is passed with an empty string as the second argument, just as
            // EditCompanyLoc passes one as its third.
            return this.HandleException<string>(() => _companySetupService.AddCompanyLoc(companyLocEntity, ""));
        }

        public HttpResponseMessage EditCompanyLoc(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                CompanyLocEntity companyLocEntity = new CompanyLocEntity();
                // Convert.ToString turns the JObject back into JSON text, which is then
                // deserialized into the entity. The instance created on the line above is
                // replaced.
                companyLocEntity = JsonConvert.DeserializeObject<CompanyLocEntity>(Convert.ToString(paramList[0]));
                string AsLocationCode = (string)paramList[1];
                return _companySetupService.EditCompanyLoc(companyLocEntity, AsLocationCode, "");
            });
        }

        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE by Web API convention, with the id
        /// bound from the URI.
        /// </summary>
        public HttpResponseMessage DeleteCompanyLoc(string id)
        {
            return this.HandleException<bool>(() => _companySetupService.DeleteCompanyLoc(id));
        }


        #endregion Public Methods
    }
}
