/*
 * Maintains owner records and feeds owner and country pickers. Owner reads, writes and deletes go
 * through stored procedures on the inherited _dBContext, while the country lookups query
 * tblCountry through the repository with LINQ. Each paged owner list is paired with a count method
 * that takes the same search text: GetOwnersList with GetOwnersListCount, GetOwnersListData with
 * GetOwnersListDataCount, and GetOwnersListDataService with GetOwnersListDataCountService. A null
 * search text is sent as DBNull, so the procedure receives SQL NULL.
 */
using System;
using System.Linq;
using Palladium.Model;
using System.Transactions;
using Palladium.Entities;
using System.Collections.Generic;


namespace Palladium.BusinessService.Workshop
{
    /// <summary>
    /// Keeps no fields; each call overwrites the procedure name and parameters on the shared
    /// context.
    /// </summary>
    public class OwnersService : BaseService
    {
        #region "Methods"
        /* Get All Owner List - For Upgrade Script*/
        public IEnumerable<Entities.Workshop.OwnerEntity> GetAllOwners()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllOwners";
                _dBContext.CreateParameters();                
                // No parameters are added, so no parameter array is passed. ToList runs the
                // procedure before the method returns.
                return _dBContext.ExecWithStoreProcedure<Entities.Workshop.OwnerEntity>(_dBContext.GetExecuteSqlCommand()).ToList<Entities.Workshop.OwnerEntity>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /* Get OwnersList from OwnerTable*/
        public IEnumerable<Entities.Workshop.OwnerEntity> GetOwnersList(int PageSize, int PageIndex, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetOwnersList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PageSize", PageSize);
                _dBContext.AddParameters("PageIndex", PageIndex);
                // Null becomes DBNull.Value, so the procedure gets SQL NULL; an empty string is
                // sent as an empty string.
                _dBContext.AddParameters("SearchText", SearchText ?? Convert.DBNull);
               
                return _dBContext.ExecWithStoreProcedure<Entities.Workshop.OwnerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList<Entities.Workshop.OwnerEntity>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /* Get OwnersListCount from OwnerTable*/
        public Int32 GetOwnersListCount(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetOwnersListCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", SearchText ?? Convert.DBNull);
                // FirstOrDefault yields 0 when the procedure returns no row.
                return _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault<Int32>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pages owners by page number and page size. It pairs with GetOwnersListDataCount, which
        /// uses the same Search parameter name.
        /// </summary>
        public IEnumerable<Entities.Workshop.OwnerEntity> GetOwnersListData(int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // The read runs inside a TransactionScope, and if anything throws before Complete,
                // disposing the scope rolls the transaction back. The list is materialized and
                // Save is called before Complete, so both take part in the same transaction.
                using (TransactionScope oPaymentTransaction = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "GetOwnersListData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? Convert.DBNull);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? Convert.DBNull);
                    // The search parameter is named Search here, not SearchText as in
                    // GetOwnersList.
                    _dBContext.AddParameters("Search", searchText ?? Convert.DBNull);
                    var result = _dBContext.ExecWithStoreProcedure<Entities.Workshop.OwnerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    oPaymentTransaction.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //HD-12388
        public IEnumerable<Entities.Workshop.OwnerEntity> GetOwnersListDataService(int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope oPaymentTransaction = new System.Transactions.TransactionScope())
                {
                    // Follows the same flow as GetOwnersListData against a different procedure;
                    // its count comes from GetOwnersListDataCountService.
                    _dBContext.ProcedureName = "GetOwnersListDataFromServiceableItem";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? Convert.DBNull);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? Convert.DBNull);
                    _dBContext.AddParameters("Search", searchText ?? Convert.DBNull);
                    var result = _dBContext.ExecWithStoreProcedure<Entities.Workshop.OwnerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                  
                    _dBContext.Save();
                    oPaymentTransaction.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //HD-12388
        public Int32 GetOwnersListDataCountService(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetOwnersListDataCountFromServiceableItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Search", SearchText ?? Convert.DBNull);
                // ToList followed by FirstOrDefault gives 0 when no row comes back.
                return _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Int32 GetOwnersListDataCount(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetOwnersListDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Search", SearchText ?? Convert.DBNull);
                return _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        
        /* Delete Owner from  OwnerTable*/
        public string DeleteOwner(string ownername)
        {
            try
            {
                // Deletes by owner name. The return is always Done once the procedure runs, and
                // any failure reaches the caller as an exception.
                _dBContext.ProcedureName = "DeleteOwner";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ownerName", ownername);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /* Get CountryList from tblCountry*/
        public IEnumerable<CountryEntity> GetCountryList()
        {
            try
            {
                // Select and OrderBy are deferred, so the projection and the sort by CountryName
                // run when the caller enumerates, after this try block has exited.
                return _dBContext.Repository<tblCountry>().Table().Select(country => new CountryEntity
                {
                    CountryCode = country.strCountryCode,
                    CountryName = country.strCountryName,
                    TelCode = country.strTelCode,
                    DisplayName = country.strDisplayName
                }).OrderBy(j => j.CountryName);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		
        /* Get CountryCode from CountryName*/
        public string GetCountryCode(string CountryDisplayName)
        {
            try
            {
                // Uses an exact match on the display name. Returns null when no country matches,
                // and the first code found if several do.
                return _dBContext.Repository<tblCountry>().Table().Where(a => a.strDisplayName == CountryDisplayName).Select(a=>a.strCountryCode).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /* Add/Edit Owner details in OwnerTable*/
        public string AddUpdateOwners(Entities.Workshop.OwnerEntity owner, bool isEdit, string oldOwnername)
        {
            try
            {
                _dBContext.ProcedureName = "AddUpdateOwners";
                _dBContext.CreateParameters();
                // Name and description go through unchanged. Every optional text field below turns
                // null or whitespace into an empty string, e.g. "  " is sent as "".
                _dBContext.AddParameters("ownerName", owner.OwnerName);
                _dBContext.AddParameters("ownerDesc", owner.OwnerDesc);
                _dBContext.AddParameters("street1", string.IsNullOrWhiteSpace(owner.Street1) ? string.Empty : owner.Street1);
                _dBContext.AddParameters("street2", string.IsNullOrWhiteSpace(owner.Street2) ? string.Empty : owner.Street2);
                _dBContext.AddParameters("suburb", string.IsNullOrWhiteSpace(owner.Suburb) ? string.Empty : owner.Suburb);
                _dBContext.AddParameters("city", string.IsNullOrWhiteSpace(owner.City) ? string.Empty : owner.City);
                _dBContext.AddParameters("province", string.IsNullOrWhiteSpace(owner.Province) ? string.Empty : owner.Province);
                _dBContext.AddParameters("postal", string.IsNullOrWhiteSpace(owner.Postal) ? string.Empty : owner.Postal);
                _dBContext.AddParameters("country", string.IsNullOrWhiteSpace(owner.Country) ? string.Empty : owner.Country);
                _dBContext.AddParameters("phone", string.IsNullOrWhiteSpace(owner.Phone) ? string.Empty : owner.Phone);
                _dBContext.AddParameters("mobile", string.IsNullOrWhiteSpace(owner.Mobile) ? string.Empty : owner.Mobile);
                _dBContext.AddParameters("fax", string.IsNullOrWhiteSpace(owner.Fax) ? string.Empty : owner.Fax);
                _dBContext.AddParameters("email", string.IsNullOrWhiteSpace(owner.Email) ? string.Empty : owner.Email);
                _dBContext.AddParameters("vatRegNo", string.IsNullOrWhiteSpace(owner.VatRegNo) ? string.Empty : owner.VatRegNo);
                _dBContext.AddParameters("inactive", owner.Inactive);
                // isEdit and oldOwnername are sent together; a blank oldOwnername is sent as an
                // empty string.
                _dBContext.AddParameters("isEdit", isEdit);
                _dBContext.AddParameters("oldOwnername", string.IsNullOrWhiteSpace(oldOwnername) ? string.Empty : oldOwnername);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Returns Done whenever the procedure completes without an exception.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region "Constructor"
        /// <summary>
        /// Passes false to the BaseService constructor.
        /// </summary>
        public OwnersService() : base(false) { }
        #endregion
    }
}
