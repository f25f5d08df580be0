/*
 * Reads and writes the company row, the per-document logo flags and the company locations, mapping
 * rows and entities with CompanyOptionsService.Copy. SaveCompany treats the first tblCompany row
 * as the company, and SaveLogoSettings matches the flags to LogoKeys by position. The location add
 * and edit may first swap the shared _dBContext for another connection, and every later call on
 * this instance then uses it.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// The company record (tblCompany), which document logos print (tblCompanyDisplayLogo) and the
    /// company's locations (tblCompanyLoc).
    /// </summary>
    public class CompanySetupService : BaseService
    {
        /// <summary>
        /// The tblCompanyDisplayLogo keys in the order of the client's logo options, the order the
        /// program reads them when it starts (LandingPageService).
        /// </summary>
        internal static readonly string[] LogoKeys =
        {
            "PL_LogoAPBulkRFQs", "PL_LogoAPInvoices", "PL_LogoAPOrders", "PL_LogoAPPaymentApprovals", "PL_LogoAPPayments",
            "PL_LogoAPQuotes", "PL_LogoAPReceiving", "PL_LogoARCollectionLetters", "PL_LogoARCustomerStatements",
            "PL_LogoARDeliveryAdvices", "PL_LogoARFreehandQuotes", "PL_LogoARInvoices", "PL_LogoAROrders", "PL_LogoARQuotes",
            "PL_LogoARReceipts", "PL_LogoARSalesStatements", "PL_LogoContractBilling", "PL_LogoExcelOrderForm"
        };

        public CompanySetupService() : base(false) { }

        public IEnumerable<CompanyEntity> GetAllCompanies()
        {
            // strYodleeUser keys as yodleeuser and YodleeUserName as yodleeusername, so Copy can't
            // pair them; the initializer sets that one by hand.
            return _dBContext.Repository<tblCompany>().Table().ToList()
                .Select(x => CompanyOptionsService.Copy(x, new CompanyEntity { YodleeUserName = x.strYodleeUser })).ToList();
        }

        /// <summary>Writes the company details onto the company row, or adds the row when there is none.</summary>
        public string SaveCompany(CompanyEntity companyEntity)
        {
            var row = _dBContext.Repository<tblCompany>().Table().FirstOrDefault();
            if (row == null)
            {
                row = new tblCompany();
                // The new row is inserted first and filled by Copy below; the one Save at the end
                // writes it.
                _dBContext.Repository<tblCompany>().Insert(row);
            }
            CompanyOptionsService.Copy(companyEntity, row);
            // Set by hand for the same key mismatch as in GetAllCompanies.
            row.strYodleeUser = companyEntity.YodleeUserName;
            _dBContext.Save();
            return "Done";
        }

        /// <summary>Sets each logo key to the option at its position; a position the client did not send is left as it is.</summary>
        public string SaveLogoSettings(bool[] LogoOptions)
        {
            var rows = _dBContext.Repository<tblCompanyDisplayLogo>().Table().ToList();
            // With 18 keys and 5 options, only the first five keys are written; options past the
            // 18th are ignored.
            for (int i = 0; i < LogoKeys.Length && i < LogoOptions.Length; i++)
            {
                // Keys match without regard to case; a key with no row gets a new one.
                var row = rows.FirstOrDefault(x => string.Equals(x.strKey, LogoKeys[i], StringComparison.OrdinalIgnoreCase));
                if (row == null)
                    _dBContext.Repository<tblCompanyDisplayLogo>().Insert(new tblCompanyDisplayLogo { strKey = LogoKeys[i], blnDisplayLogo = LogoOptions[i] });
                else
                    row.blnDisplayLogo = LogoOptions[i];
            }
            _dBContext.Save();
            return "Done";
        }

        public string UpdateTradeDiscMatrixTypes(DateTime DateFrom, DateTime DateTo)
        {
            // Both dates go to the procedure as given; "Done" is returned once it has run and
            // saved.
            _dBContext.ProcedureName = "UpdateTradeDiscMatrixTypes";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DateFrom", DateFrom);
            _dBContext.AddParameters("DateTo", DateTo);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }

        public IEnumerable<CompanyLocEntity> GetAllCompaniesLoc()
        {
            // Sorted by name in SQL, before the in-memory copy.
            return _dBContext.Repository<tblCompanyLoc>().Table().OrderBy(x => x.strLocName).ToList()
                .Select(x => CompanyOptionsService.Copy(x, new CompanyLocEntity())).ToList();
        }

        public string AddCompanyLoc(CompanyLocEntity companyLocEntity, string connectionString)
        {
            // A non-empty connection string redirects this call and all later calls on the
            // instance.
            UseConnection(connectionString);
            _dBContext.Repository<tblCompanyLoc>().Insert(CompanyOptionsService.Copy(companyLocEntity, new tblCompanyLoc()));
            _dBContext.Save();
            return "Done";
        }

        /// <summary>Rewrites the location stored under AsLocationCode (its name may change with it).</summary>
        public string EditCompanyLoc(CompanyLocEntity companyLocEntity, string AsLocationCode, string connectionString)
        {
            UseConnection(connectionString);
            var repository = _dBContext.Repository<tblCompanyLoc>();
            // AsLocationCode is the stored name, so the lookup finds the row before any rename.
            var row = repository.Table().FirstOrDefault(x => x.strLocName == AsLocationCode);
            if (row == null)
                throw new InvalidOperationException("Location not found: " + AsLocationCode);
            // On a rename, the old row is removed and a new one is built only from the entity, so
            // columns Copy doesn't fill take defaults rather than the old values. With the name
            // unchanged, the row is updated in place.
            if (row.strLocName != companyLocEntity.LocName)
            {
                repository.Delete(row);
                repository.Insert(CompanyOptionsService.Copy(companyLocEntity, new tblCompanyLoc()));
            }
            else
                CompanyOptionsService.Copy(companyLocEntity, row);
            _dBContext.Save();
            return "Done";
        }

        public bool DeleteCompanyLoc(string id)
        {
            // Matches on the location name; true once saved.
            _dBContext.Repository<tblCompanyLoc>().Delete(x => x.strLocName == id);
            _dBContext.Save();
            return true;
        }

        private void UseConnection(string connectionString)
        {
            // Null or empty keeps the current context.
            if (!string.IsNullOrEmpty(connectionString))
                _dBContext = new Model.DBContext.DbContext(connectionString);
        }
    }
}
