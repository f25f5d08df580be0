/*
 * Serves the country list and single-country lookups and saves country collections, each action
 * delegating to a CountryService created per controller and run inside the inherited
 * HandleException helper.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...
    using Palladium.BusinessService.ControlPanel;
    using Palladium.Entities;
    using Palladium.WebAPI.Controllers.Common;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Net.Http;
    using System.Web.Http;

    #endregion ...
    public class CountryController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private...

        private readonly CountryService _countryService;

        #endregion

        #region constructors

        public CountryController()
        {
            _countryService = new CountryService();
        }

        #endregion

        #region GET


        /// <summary>
        /// AllowAnonymous makes Web API skip authorization for this read, so the list is reachable
        /// without credentials; the other actions keep whatever authorization applies.
        /// </summary>
        [AllowAnonymous]
        public HttpResponseMessage GetAllCountries()
        {
            return HandleException<IEnumerable<CountryEntity>>(() =>
            {
                return _countryService.GetAllCountries();
            });
        }
        #endregion
        #region POST,PUT


        /// <summary>
        /// The collection binds from the request body, and because Save is not a verb prefix, the
        /// action defaults to POST.
        /// </summary>
        public HttpResponseMessage SaveCountires(ObservableCollection<CountryEntity> countries)
        {
            return HandleException<string>(() =>
            {
                return _countryService.SaveCountries(countries);
            });
        }

        /// <summary>
        /// The country code is a simple string, so it binds from the URI.
        /// </summary>
        public HttpResponseMessage GetCountry(string countryCode)
        {
            return HandleException<CountryEntity>(() =>
            {
                return _countryService.GetCountry(countryCode);
            });
        }

        #endregion
    }
}
