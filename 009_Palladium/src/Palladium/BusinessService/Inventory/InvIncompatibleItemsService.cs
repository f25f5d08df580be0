/*
 * Maintains which categories are incompatible with a given category and sub-category pair, using
 * stored procedures on the shared _dBContext. The read methods return the procedure results
 * directly. The write methods run inside a TransactionScope and return "Done" only after Complete.
 * Saving can first delete the pair's existing rows when editing, then inserts one row per
 * qualifying entity, so an edit replaces the stored set. Exceptions are rethrown to the caller.
 */
using Palladium.Entities.AccountsReceivable;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Inventory
{
    public class InvIncompatibleItemsService : BaseService
    {
        public InvIncompatibleItemsService() : base(false)
        {
        }

        #region Methods

        /// <summary>
        /// Get Category from IncompatibleStorageSubCat
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IncompatibleStorageSubCatEntity> GetCategoryFromIncompatibleStorageSubCat()
        {
            try
            {
                // Only CreateParameters runs before execution, so the procedure is called with no
                // parameters.
                _dBContext.ProcedureName = "GetCategoryFromIncompatibleStorageSubCat";
                _dBContext.CreateParameters();
                // The result is returned as ExecWithStoreProcedure gives it, without copying into
                // a list and without calling Save.
                return _dBContext.ExecWithStoreProcedure<IncompatibleStorageSubCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete incompatible storage items
        /// </summary>
        /// <param name="category"></param>
        /// <param name="subCategory"></param>
        /// <returns></returns>
        public string DeleteIncompatibleStorageSubCatDetails(string category, string subCategory)
        {
            try
            {
                // If an exception leaves the block before Complete, disposing the scope commits
                // nothing, so the delete is rolled back.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteIncompatibleStorageSubCatDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Category", category);
                    _dBContext.AddParameters("SubCategory", subCategory);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete is called before the return. The using block still disposes the
                    // scope on the way out, and that commits the work.
                    transaction.Complete();
                    // The fixed string "Done" means success. Failures reach the caller only as
                    // exceptions.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the incompatible storage sub cat details.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <returns></returns>
        public IEnumerable<IncompatibleStorageSubCatEntity> GetIncompatibleStorageSubCatDetails(string category, string subCategory)
        {
            try
            {
                _dBContext.ProcedureName = "GetIncompatibleStorageSubCatDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Category", category);
                _dBContext.AddParameters("SubCategory", subCategory);
                // Takes the same two parameters as GetInvSubCat but calls a different procedure.
                return _dBContext.ExecWithStoreProcedure<IncompatibleStorageSubCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the sub category for category.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns></returns>
        public IEnumerable<string> GetSubCategoryForCategory(string category)
        {
            try
            {
                _dBContext.ProcedureName = "GetSubCategoryForCategory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Category", category);
                // Each row of the result is mapped to a single string value.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inv sub cat.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <returns></returns>
        public IEnumerable<IncompatibleStorageSubCatEntity> GetInvSubCat(string category, string subCategory)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSubCat";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Category", category);
                _dBContext.AddParameters("SubCategory", subCategory);
                // Same parameters as GetIncompatibleStorageSubCatDetails, but a different
                // procedure.
                return _dBContext.ExecWithStoreProcedure<IncompatibleStorageSubCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves the incompatible item details.
        /// </summary>
        /// <param name="isEdit">if set to <c>true</c> [is edit].</param>
        /// <param name="incompatibleStorageSubCatEntities">The incompatible storage sub cat entities.</param>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <param name="reason">The reason.</param>
        /// <returns></returns>
        public string SaveIncompatibleItemDetails(bool isEdit, ObservableCollection<IncompatibleStorageSubCatEntity> incompatibleStorageSubCatEntities, string category, string subCategory, string reason)
        {
            try
            {
                // The optional delete and every insert share this one scope. If any insert fails,
                // the delete and the earlier inserts are all rolled back together.
                using (TransactionScope transaction = new TransactionScope())
                {
                    // On edit, the pair's existing rows are removed first, so the loop below
                    // rebuilds the set instead of adding to it.
                    if (isEdit)
                    {
                        try
                        {
                            // This is DeleteIncompatibleStorageSubCat, a different procedure from
                            // DeleteIncompatibleStorageSubCatDetails used by the delete method.
                            _dBContext.ProcedureName = "DeleteIncompatibleStorageSubCat";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("SubCategory", subCategory);
                            _dBContext.AddParameters("Category", category);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                        catch (System.Exception ex)
                        {
                            throw ex;
                        }
                    }
                    // The entities are walked by index from 0 to Count - 1. An empty collection
                    // inserts nothing.
                    for (int i = 0; i <= incompatibleStorageSubCatEntities.Count - 1; i++)
                    {
                        // An entry is saved only when IncompatibleParentCategory is not null and
                        // IsIncompatible converts to true. For example, entries (P1, true), (null,
                        // true) and (P2, false) produce one insert, for P1.
                        if (incompatibleStorageSubCatEntities.ElementAt(i).IncompatibleParentCategory != null && Convert.ToBoolean(incompatibleStorageSubCatEntities.ElementAt(i).IsIncompatible))
                        {
                            _dBContext.ProcedureName = "SaveIncompatibleItemDetails";
                            // Parameters are recreated on each pass, so no values carry over from
                            // the previous entry.
                            _dBContext.CreateParameters();
                            // ParentCategory and SubCategory come from the method arguments, so
                            // every inserted row belongs to the same pair.
                            _dBContext.AddParameters("ParentCategory", category);
                            _dBContext.AddParameters("SubCategory", subCategory);
                            _dBContext.AddParameters("IncompatibleParentCategory", (object)incompatibleStorageSubCatEntities.ElementAt(i).IncompatibleParentCategory ?? DBNull.Value);
                            // Only the parent category was checked, so a null incompatible
                            // sub-category is sent as DBNull.
                            _dBContext.AddParameters("IncompatibleSubCategory", (object)incompatibleStorageSubCatEntities.ElementAt(i).IncompatibleSubCategory ?? DBNull.Value);
                            // The same reason text is stored on every row inserted in this call.
                            _dBContext.AddParameters("IncompatibilityReason", (object)reason ?? DBNull.Value);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    // On edit, if no entity qualifies, the pair is left with no incompatible rows
                    // once this commits.
                    transaction.Complete();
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
