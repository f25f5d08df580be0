/*
 * Reads and writes country rows for the control panel through the _dBContext inherited from
 * BaseService. GetAllCountries lists every country by running the GetCountriesData stored
 * procedure into a DataTable and mapping it to CountryEntity objects. GetCountry loads one
 * tblCountry row by its code. SaveCountries pushes each edited entity through the CountriesUpdate
 * procedure inside one transaction.
 */
namespace Palladium.BusinessService.ControlPanel
{

    #region NameSpaces
    using Palladium.Entities;
    using Palladium.Model;
    using System;

    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections.ObjectModel;
    using System.Data.Entity;
    using System.Transactions;

    #endregion NameSpaces

    public class CountryService : BaseService
    {
        #region Constructor
        public CountryService()
            : base(false)
        {

        }
        #endregion

        #region ***Methods

        #region GetAllCountries
        /// <summary>
        /// GetCountriesData
        /// </summary>
        /// <returns>IEnumerable<CountryEntity></returns>
        public IEnumerable<CountryEntity> GetAllCountries()
        {
            try
            {
                // Runs GetCountriesData with no parameters against the context's connection string
                // and maps the resulting DataTable rows onto CountryEntity instances.
                var countries = Palladium.BusinessService.HelperService.ADONetOperations.ConvertToList<CountryEntity>(
               HelperService.ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetCountriesData", null));
                return countries;
            }
            catch
            {
                // Rethrows with the original stack trace; nothing is logged or translated here.
                throw;
            }
        }
        #endregion



        #region GetCountry
        /// <summary>
        /// GetCountry
        /// </summary>
        /// <returns>CountryEntity</returns>
        public CountryEntity GetCountry(string countryCode)
        {
            var countryEntity = new CountryEntity();

            // The country code is the lookup key. The four fields below are copied one to one into
            // a new entity, so setting properties on the result does not change the repository
            // row.
            var country = _dBContext.Repository<tblCountry>().GetByID(countryCode);

            countryEntity.CountryCode = country.strCountryCode;
            countryEntity.CountryName = country.strCountryName;
            countryEntity.DisplayName = country.strDisplayName;
            countryEntity.TelCode = country.strTelCode;

            return countryEntity;
        }


        #endregion

        #region SaveCountries

        public string SaveCountries(ObservableCollection<CountryEntity> countries)
        {
            try
            {
                var entities = countries.ToList();
                using (TransactionScope scope = new TransactionScope())
                {
                    // Each country sets the procedure name and calls CreateParameters before
                    // adding its own four values.
                    foreach (var country in countries)
                    {
                        _dBContext.ProcedureName = "CountriesUpdate";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CountryCode", country.CountryCode);
                        _dBContext.AddParameters("CountryName", country.CountryName);
                        _dBContext.AddParameters("TelCode", country.TelCode);

                        // A null or empty display name is sent as a single space, so "" becomes "
                        // ", rather than as an empty or null value.
                        _dBContext.AddParameters("DisplayName", string.IsNullOrEmpty(country.DisplayName) ? " " : country.DisplayName);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // Complete is reached only after every country has been executed and saved. If
                    // any row throws, the scope is disposed uncompleted and the transaction rolls
                    // back, so the batch is all or nothing.
                    scope.Complete();
                    return "Done";

                }

            }
            catch (Exception e)
            {

                throw e;
            }
        }

        #endregion

        #endregion


    }
}
