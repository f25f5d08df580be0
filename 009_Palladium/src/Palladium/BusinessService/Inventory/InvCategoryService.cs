/*
 * Reads and writes inventory categories, their sub-categories and sub-category groups, and the
 * users linked to each category. Most of the work is done by stored procedures called through the
 * inherited _dBContext. Nearly every method runs the same sequence on that shared context: set
 * ProcedureName, call CreateParameters, add named parameters, then execute GetExecuteSqlCommand
 * with the parameter array. Because the context carries state from one step to the next, one
 * instance should not run two of these methods at once. Methods that change several rows wrap the
 * work in a TransactionScope, so a failure before Complete rolls back every step in that scope,
 * and every catch rethrows so callers see the database error.
 */
using Palladium.Model;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model.DBContext;
using Palladium.Entities.Inventory;
using System.Transactions;
using System.Data.SqlClient;
using System.Data;
using Microsoft.SqlServer.Server;
using Palladium.Common;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Each public method is one unit of work on _dBContext and returns rows, a count, or the text
    /// Done once the writes finish.
    /// </summary>
    public class InvCategoryService : BaseService
    {
        /// <summary>
        /// Passes false to BaseService; _dBContext, used by every method here, is not declared in
        /// this class and comes from that base.
        /// </summary>
        public InvCategoryService() : base(false)
        {
        }

        #region Public Methods
        /// <summary>
        /// Get Inventory Master data
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvCatEntity> GetInvCategory()
        {
            try
            {
                // Gives the full list with no filter, since no parameters are added after
                // CreateParameters; ToList forces the result to be fully read here, inside the
                // try.
                _dBContext.ProcedureName = "GetInvCategoriesList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The method to fetch list of Inventory Categories from tblInvCat with  filtering and search criteria
        /// </summary>
        /// <returns>Return the list of InvCategory.</returns>
        public IEnumerable<InvCatEntity> GetInvCategories(string search, bool isInactiveCheck, int PageNumber, int pagesize)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCategories";
                _dBContext.CreateParameters();
                // A null, empty or whitespace search adds no SearchText parameter at all rather
                // than an empty string, so search = "  " sends only IsInactive, PageNumber and
                // PageSize.
                if (!string.IsNullOrWhiteSpace(search))
                    _dBContext.AddParameters("SearchText", search);
                _dBContext.AddParameters("IsInactive", isInactiveCheck);
                // Paging values go straight to the procedure and no paging is done in this method;
                // GetInvCategoriesCount takes the same search and inactive filter so a caller can
                // work out the number of pages.
                _dBContext.AddParameters("PageNumber", (object)PageNumber ?? DBNull.Value);
                _dBContext.AddParameters("PageSize", (object)pagesize ?? DBNull.Value);

                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// The method to fetch count of  Inventory Categories from tblInvCat with  filtering and search criteria
        /// </summary>
        /// <returns>Return the Count of InvCategory.</returns>
        public int GetInvCategoriesCount(string search, bool isInactiveCheck)
        {
            try
            {
                // Uses the same SearchText and IsInactive rules as GetInvCategories but adds no
                // paging parameters.
                _dBContext.ProcedureName = "GetInvCategoriesCount";
                _dBContext.CreateParameters();
                if (!string.IsNullOrWhiteSpace(search))
                    _dBContext.AddParameters("SearchText", search);
                _dBContext.AddParameters("IsInactive", isInactiveCheck);
                // FirstOrDefault returns the first value of the result, or 0 when the procedure
                // returns no rows.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete Inventory Category
        /// </summary>
        /// <param name="category">Name of Inventory Category</param>
        /// <returns>"Done" when the category is deleted</returns>
        public string DeleteInvCategory(string category)
        {
            try
            {
                // The scope makes the delete and Save one transaction: if either throws, Complete
                // is never reached and disposing the scope rolls the delete back.
                using (var transactionScope = new TransactionScope())
                {
                    // Rows are selected by strCategory matching the given name exactly as passed.
                    _dBContext.Repository<tblInvCat>().Delete(c => c.strCategory == category);
                    _dBContext.Save();
                    transactionScope.Complete();
                }
                // Done is returned only after the scope has completed; any failure reaches the
                // caller as an exception, never as a different return text.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// The method to SelectJournalDate For Inventory Category
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DisplayTrendsEntity> SelectJournalDateForInvCategories(string CustomerName, DateTime startDate, DateTime endDate)
        {
            try
            {
                // The read runs inside a TransactionScope together with Save, and the data is
                // returned from inside the scope after Complete, so the scope is disposed as the
                // method returns.
                using (var transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SelectJournalDateForInvCategories";
                    _dBContext.CreateParameters();
                    // CustomerName is sent as the SQCat parameter, and the start and end dates
                    // follow as the range parameters.
                    _dBContext.AddParameters("SQCat", CustomerName);
                    _dBContext.AddParameters("SQStart", startDate);
                    _dBContext.AddParameters("SQEnd ", endDate);
                    // ToList reads every row before Save and Complete run.
                    var data = _dBContext.ExecWithStoreProcedure<DisplayTrendsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return data;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method fetch User Name from tblInvCatSec table for Inventory Category
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetUserNameForInventory(string categoryName)
        {
            try
            {
                // Queries tblInvCatSec through the repository instead of a procedure; ToList runs
                // the query here, inside the try, and yields one user name per matching row, with
                // repeats kept since nothing removes duplicates.
                return (_dBContext.Repository<tblInvCatSec>().Table().Where(x => x.strCategory == categoryName).Select(a => a.strUserName)).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The method to GetUserNoAccessList For Inventory Category
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetUserNoAccessListForInventory(string CatName)
        {
            try
            {
                using (var transactionScope = new TransactionScope())
                {
                    // Runs the GetUserListForInventory procedure and maps each result row to one
                    // string.
                    _dBContext.ProcedureName = "GetUserListForInventory";
                    _dBContext.CreateParameters();
                    // A null CatName is sent as DBNull.Value, so the parameter is still present as
                    // SQL NULL.
                    this._dBContext.AddParameters("CatName", CatName == null ? (object)DBNull.Value : CatName);
                    var data = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    transactionScope.Complete();
                    return data;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The method to InsertUpdateInvCategory For Inventory Category
        /// </summary>
        /// <returns></returns>
        public string InsertUpdateInvCategory(InvCategorySaveEntity invCategorySaveEntity)
        {

            try
            {
                // The category save and the optional user list save run in one TransactionScope,
                // so if the second procedure fails the category change is rolled back too.
                using (var transactionScope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "InsertUpdateInvCategory";
                    _dBContext.CreateParameters();
                    // Null strings become DBNull.Value so the parameter is still sent, as SQL
                    // NULL; the bool and numeric fields are sent unchanged.
                    _dBContext.AddParameters("Location", invCategorySaveEntity.Location == null ? (object)DBNull.Value : invCategorySaveEntity.Location);
                    _dBContext.AddParameters("Description", invCategorySaveEntity.Description == null ? (object)DBNull.Value : invCategorySaveEntity.Description);
                    _dBContext.AddParameters("Inactive", invCategorySaveEntity.InActive);
                    _dBContext.AddParameters("MinMarginPerc", invCategorySaveEntity.MinMarginPerc);
                    _dBContext.AddParameters("UseMinMarginPerc", invCategorySaveEntity.IsUseMargin);
                    _dBContext.AddParameters("AlertOnMinMarginPerc", invCategorySaveEntity.AlertOnMinMarginPerc);
                    // The one procedure receives both the previous name and the IsEdit flag; the
                    // choice between insert and update is not made in this method.
                    _dBContext.AddParameters("OldName", invCategorySaveEntity.OldName == null ? (object)DBNull.Value : invCategorySaveEntity.OldName);
                    _dBContext.AddParameters("IsEdit", invCategorySaveEntity.IsEdit);
                    // The entity properties AccSetInv, AccSetSvc and AccSetBo map to parameters
                    // named AccoSetInv, AccoSetSvc and AccoSetBo.
                    _dBContext.AddParameters("AccoSetInv", invCategorySaveEntity.AccSetInv == null ? (object)DBNull.Value : invCategorySaveEntity.AccSetInv);
                    _dBContext.AddParameters("AccoSetSvc", invCategorySaveEntity.AccSetSvc == null ? (object)DBNull.Value : invCategorySaveEntity.AccSetSvc);
                    _dBContext.AddParameters("AccoSetBo", invCategorySaveEntity.AccSetBo == null ? (object)DBNull.Value : invCategorySaveEntity.AccSetBo);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // User rows are sent only when the list is non-null and has at least one item;
                    // with a null or empty list only the category itself is saved.
                    if (invCategorySaveEntity.InvCatSecCustomList != null && invCategorySaveEntity.InvCatSecCustomList.Count > 0)
                    {

                        // The whole list goes as one table-valued parameter instead of one call
                        // per user: SqlDbType.Structured with TypeName CategoryInsertTableType,
                        // whose columns must match the records built by
                        // CreateSqlDataRecordsForInvCat in position and type.
                        SqlParameter param = new SqlParameter();
                        param.ParameterName = "@tblInvCat";
                        param.SqlDbType = System.Data.SqlDbType.Structured;
                        param.IsNullable = true;
                        param.Value = CreateSqlDataRecordsForInvCat(invCategorySaveEntity.InvCatSecCustomList);
                        param.TypeName = "CategoryInsertTableType";
                        // This overload takes SQL text plus the parameter, so the @tblInvCat name
                        // in the text must equal ParameterName above.
                        _dBContext.ExecuteWithStoreProcedure("InsertUpdateInvCategoryType @tblInvCat", param);
                        _dBContext.Save();
                    }

                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// CreateSqlDataRecordsForInvUserCategory
        /// </summary>
        /// <param name="InvCategoryList"></param>
        /// <returns></returns>
        private static System.Collections.Generic.IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvCat(List<InvCatSecCustomEntity> InvCategoryList)
        {
            // A single SqlDataRecord is reused: each item overwrites its two fields and the same
            // object is yielded again, which works because a table-valued parameter reads each
            // record before asking for the next one.
            SqlDataRecord invCatSecUpdate = new SqlDataRecord(
              new SqlMetaData("strCustCategory", SqlDbType.NVarChar, 20),
              new SqlMetaData("strUserName", SqlDbType.NVarChar, 20));

            foreach (InvCatSecCustomEntity custCat in InvCategoryList)
            {
                // Set values for each record.
                invCatSecUpdate.SetSqlString(0, custCat.CatName);
                // CatName fills strCustCategory and UserName fills strUserName, both declared
                // NVarChar(20); the iterator runs lazily, so these values are read only when the
                // command sends the parameter.
                invCatSecUpdate.SetSqlString(1, custCat.UserName);
                yield return invCatSecUpdate;
            }
        }

        /// <summary>
        /// The method to fetch the Inventory Category Group Hierarchy
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Palladium.Entities.Inventory.InvGroupSubCat> GetCategoryHierarchy()
        {
            try
            {
                // No CreateParameters or AddParameters call is made, and the overload without a
                // parameter array is used.
                using (var transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GETCATEGORYHIERARCHY";
                    var data = _dBContext.ExecWithStoreProcedure<InvGroupSubCat>(_dBContext.GetExecuteSqlCommand()).ToList();
                    transactionScope.Complete();
                    return data;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The method to DefaultInvCategory
        /// </summary>
        /// <param name="Category"></param>
        /// <returns></returns>
        public string DefaultInvCategory(string Category)
        {
            try
            {
                // Runs without a TransactionScope, as a single procedure call followed by Save; a
                // null Category is sent as SQL NULL.
                _dBContext.ProcedureName = "UpdateDefaultInvCategory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Category", Category == null ? (object)DBNull.Value : Category);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Inventory Account Sets
        /// </summary>
        /// <returns>List of Account Sets from tblAccountSets</returns>
        public IEnumerable<AccountSetsEntity> GetInvAccountSets()
        {
            try
            {
                // Returns the result of ExecWithStoreProcedure directly, without the ToList copy
                // used in GetInvCategory, so when the rows are read depends on that method.
                _dBContext.ProcedureName = "SelectAccountSets";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountSetsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvCatEntity> GetInvSubCategory(string ParentCategory)
        {
            try
            {
                // ParentCategory is sent as given, without the null-to-DBNull conversion used
                // elsewhere in this class, and the result is returned without ToList.
                _dBContext.ProcedureName = "GetInvSubCategory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ParentCategory", ParentCategory);
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvCatEntity> GetInvSubCategoryGroup(string ParentCategory,string ParentSubCategory)
        {
            try
            {
                // Filters by both parent category and parent sub-category, each sent unchanged.
                _dBContext.ProcedureName = "GetInvSubCategoryGroup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ParentCategory", ParentCategory);
                _dBContext.AddParameters("ParentSubCategory", ParentSubCategory);
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get item count check before Sub  Category delete
        /// </summary>
        /// <param name="SubCategory"></param>
        /// <returns></returns>
        public string GetInvSubCategoryitems(string SubCategory)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSubCategoryitems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SubCategory", SubCategory);
                // FirstOrDefault yields 0 when the procedure returns no row, so the text is "0"; a
                // sub-category with 3 items gives "3". Save runs after the read.
                string count = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault().ToString();
                _dBContext.Save();
                return count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteIncompatibleStorageSubCat(string Category, string SubCategory)
        {
            try
            {
                // The SubCategory argument is sent as SQstrParentCategory and Category as
                // SQstrCategory; ExecuteWithStoreProc is used and no Save follows.
                _dBContext.ProcedureName = "prInvCategory_DeleteSubCategoryByCategory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrCategory", Category);
                _dBContext.AddParameters("SQstrParentCategory", SubCategory);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteSubCategorygroup(string category,string parentcategory, string parentsubcategory)
        {
            try
            {
                // The category argument goes to SQstrCategory, parentcategory to
                // SQstrParentCategory and parentsubcategory to SQstrParentSubCategory; Done is
                // returned once the call completes without an exception.
                _dBContext.ProcedureName = "prInvCategory_DeleteSubCategoryGroupByCategory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrCategory", category);
                _dBContext.AddParameters("SQstrParentSubCategory", parentsubcategory);
                _dBContext.AddParameters("SQstrParentCategory", parentcategory);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        
        /// <summary>
        /// The method to InsertUpdateInvSubCat For Inventory Category
        /// </summary>
        /// <returns></returns>
        public string InsertUpdateInvSubCat(InvCatEntity invSubCategoriesList)
        {

            try
            {
                // Both paths and all their group calls share one TransactionScope, so a failure in
                // any group call also rolls back the sub-category change.
                using (var transactionScope = new TransactionScope())
                {
                    
                    // IsFlag false takes the InsertInvSubCat path; IsFlag true takes
                    // UpdateInvSubCat, which also sends OldCategory.
                    if (!invSubCategoriesList.IsFlag)
                    {
                        _dBContext.ProcedureName = "InsertInvSubCat";
                        _dBContext.CreateParameters();
                        // Unlike InsertUpdateInvCategory, nulls here become empty strings rather
                        // than DBNull, so these procedures never receive SQL NULL for these
                        // fields.
                        _dBContext.AddParameters("Category", invSubCategoriesList.Category == null ? string.Empty : invSubCategoriesList.Category);
                        _dBContext.AddParameters("Description", invSubCategoriesList.Description == null ? string.Empty : invSubCategoriesList.Description);
                        _dBContext.AddParameters("ParentCategory", invSubCategoriesList.ParentCategory == null ? string.Empty : invSubCategoriesList.ParentCategory);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        
                        // Groups are saved with one procedure call per item, each after the parent
                        // sub-category call; a null or empty SubcatGroups list saves only the
                        // sub-category.
                        if (invSubCategoriesList.SubcatGroups!=null && invSubCategoriesList.SubcatGroups.Count > 0)
                        {
                            foreach (InvCatEntity item in invSubCategoriesList.SubcatGroups)
                            {
                                _dBContext.ProcedureName = "InsertUpdateInvSubCatGroup";
                                // CreateParameters runs again for each item before that item's
                                // parameters are added, the same sequence as a standalone call.
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("Category", item.Category == null ? string.Empty : item.Category);
                                _dBContext.AddParameters("Description", item.Description == null ? string.Empty : item.Description);
                                _dBContext.AddParameters("ParentCategory", item.ParentCategory == null ? string.Empty : item.ParentCategory);
                                _dBContext.AddParameters("ParentSubCategory", item.ParentSubCategory == null ? string.Empty : item.ParentSubCategory);
                                _dBContext.AddParameters("OldGroupCategory", item.OldCategory == null ? string.Empty : item.OldCategory);
                                // IsEdit comes from the parent's IsFlag, which is always false on
                                // this branch, so every group is sent with IsEdit false here.
                                _dBContext.AddParameters("IsEdit", invSubCategoriesList.IsFlag);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }
                        
                    }
                    else
                    {
                        _dBContext.ProcedureName = "UpdateInvSubCat";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Category", invSubCategoriesList.Category == null ? string.Empty : invSubCategoriesList.Category);
                        _dBContext.AddParameters("Description", invSubCategoriesList.Description == null ? string.Empty : invSubCategoriesList.Description);
                        _dBContext.AddParameters("ParentCategory", invSubCategoriesList.ParentCategory == null ? string.Empty : invSubCategoriesList.ParentCategory);
                        // OldCategory is sent only on this update path.
                        _dBContext.AddParameters("OldCategory", invSubCategoriesList.OldCategory == null ? string.Empty : invSubCategoriesList.OldCategory);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        if (invSubCategoriesList.SubcatGroups != null && invSubCategoriesList.SubcatGroups.Count > 0)
                        {
                            foreach (InvCatEntity item in invSubCategoriesList.SubcatGroups)
                            {
                                _dBContext.ProcedureName = "InsertUpdateInvSubCatGroup";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("Category", item.Category == null ? string.Empty : item.Category);
                                _dBContext.AddParameters("Description", item.Description == null ? string.Empty : item.Description);
                                _dBContext.AddParameters("ParentCategory", item.ParentCategory == null ? string.Empty : item.ParentCategory);
                                _dBContext.AddParameters("ParentSubCategory", item.ParentSubCategory == null ? string.Empty : item.ParentSubCategory);
                                _dBContext.AddParameters("OldGroupCategory", item.OldCategory == null ? string.Empty : item.OldCategory);
                                // On the update path IsEdit comes from each group's own IsFlag, so
                                // an edited parent can still carry new groups: a group with IsFlag
                                // false is sent with IsEdit false.
                                _dBContext.AddParameters("IsEdit", item.IsFlag);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }
                    }
                    
                    // Complete is reached only if every call above succeeded; Done is then
                    // returned from inside the scope.
                    transactionScope.Complete();
                    return "Done";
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
