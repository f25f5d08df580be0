/*
 * Exposes vendor-category operations as thin wrappers over stored procedures run through the
 * inherited _dBContext. Every method follows the same sequence: set ProcedureName, call
 * CreateParameters, add named parameters, then execute. The procedure name and parameter list
 * therefore live on the shared context, and each call overwrites them. Reads map rows to
 * VendorCategoryEntity, int, string or DisplayTrendsEntity. Writes return a fixed status string
 * and report failure only by rethrowing the exception. The paged list and its count take matching
 * filter parameters, and the SecData methods read, delete and save strings tied to a category
 * name.
 */
#region Using Directives
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
#endregion

namespace Palladium.BusinessService.AccountPayable
{
    public class VendorCatService : BaseService
    {
        #region Constructor
        public VendorCatService() : base(false)
        {
        }
        #endregion

        #region Public Member Methods
        
        /// <summary>
        /// Returns the category rows GetVendorCats yields for the ShowInactive flag, materialized
        /// with ToList so every row is read before the method returns.
        /// </summary>
        public IEnumerable<VendorCategoryEntity> GetVendorCategories(bool ShowInactive)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorCats";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ShowInactive", ShowInactive);
                return _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one page of categories inside a TransactionScope. ToList runs the query before
        /// Save and Complete are called. If any step throws, Complete is skipped, so disposing the
        /// scope rolls the transaction back.
        /// </summary>
        public IEnumerable<VendorCategoryEntity> GetVendorCategoriesData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetVendorCategoriesData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    // Only a null searchText is sent as DBNull; any other string is passed as
                    // given.
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);

                    var result = _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts rows using the same InActive and Search parameter names as the paged method, so
        /// both can be called with one filter. FirstOrDefault yields 0 when the procedure returns
        /// no rows.
        /// </summary>
        public int GetVendorCategoriesDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorCategoriesDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);


                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up a single category by name. FirstOrDefault returns null when no row matches, and
        /// only the first row is used if several do.
        /// </summary>
        public VendorCategoryEntity GetVendorCatByCatName(string VendorCategory)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorCatByCatName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strVendCategory", VendorCategory);
                return _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds or updates a category in one procedure call: IsEdit selects the mode, and OldName
        /// carries the prior name, sent as DBNull when null. Success returns the fixed string
        /// "done", so the return value carries no error information; failures arrive only as the
        /// rethrown exception.
        /// </summary>
        public string SaveVendorCategory(VendorCategoryEntity vendorCategoryEntity, bool IsEdit, string OldName)
        {
            try
            {
                _dBContext.ProcedureName = "AddUpdateVendorCat";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strVendCategory", vendorCategoryEntity.VendorCategory);
                _dBContext.AddParameters("strDesc", vendorCategoryEntity.VendorCatDescription);
                _dBContext.AddParameters("bitInactive", vendorCategoryEntity.Inactive);
                _dBContext.AddParameters("IsEdit", IsEdit);
                _dBContext.AddParameters("SQOldName", OldName??(object)DBNull.Value);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the named category and returns "Done". The capital D differs from the lowercase
        /// "done" of the save methods, which matters to callers comparing the strings exactly.
        /// </summary>
        public string DeleteVendorCategory(string selectedVendorCategory)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteVendorCat";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strVendCategory", selectedVendorCategory);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one string per row from GetUserDetails. The procedure takes no parameters, yet
        /// CreateParameters is still called before executing, as in every other method.
        /// </summary>
        public IEnumerable<string> GetUserDetails()
        {
            try
            {
                _dBContext.ProcedureName = "GetUserDetails";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the same SQCatName parameter as GetUserDataByCat but runs a different procedure,
        /// so the two methods can return different string lists for one name.
        /// </summary>
        public IEnumerable<string> GetUserDataByCatName(string CatName)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserDataByCatName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCatName", CatName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<string> GetUserDataByCat(string CatName)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserDataByCat";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCatName", CatName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs DeleteVendorCatSecDataByCatName for CatName through ExecuteWithStoreProcedure and
        /// returns "Done" whenever no exception is thrown.
        /// </summary>
        public string DeleteVendorCatSecDataByCatName(string CatName)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteVendorCatSecDataByCatName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCatName", CatName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception EX)
            {
                throw EX;
            }
        }

        /// <summary>
        /// Stores one CatName and UserName pair per call, then calls Save, so each user to link
        /// needs a separate call.
        /// </summary>
        public string SaveVendorCatSecData(string CatName, string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "SaveVendorCatSecData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCatName", CatName);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches chart rows for one category between startDate and endDate inside a
        /// TransactionScope. It keeps the same order as GetVendorCategoriesData: read with ToList,
        /// Save, then Complete, and it rolls back on dispose if an exception skips Complete.
        /// </summary>
        public IEnumerable<Entities.DisplayTrendsEntity> SelectJournalDateForVendorCategories(string CatName, DateTime startDate, DateTime endDate)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetChartDataByCatName";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQCat", CatName);
                    _dBContext.AddParameters("SQStart", startDate);                    
                    _dBContext.AddParameters("SQEnd ", endDate);                  
                    var selectimportdate_Result = _dBContext.ExecWithStoreProcedure<Entities.DisplayTrendsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return selectimportdate_Result;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
