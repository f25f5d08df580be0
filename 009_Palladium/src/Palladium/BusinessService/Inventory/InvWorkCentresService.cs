/*
 * Counts, lists page by page, adds, edits and deletes inventory work centres, each through one
 * stored procedure on the shared database context. The count and paged list methods take the same
 * active flag and search text, so a caller can size its pages from the count and then fetch one
 * page at a time. The add/edit and delete methods run inside a TransactionScope and call Save
 * before Complete, so a thrown exception leaves the scope uncompleted. Every method rethrows
 * exceptions to its caller.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;


namespace Palladium.BusinessService.Inventory
{
    public class InvWorkCentresService : BaseService
    {
        public InvWorkCentresService() : base(false)
        {
        }

        #region Public Method

        #region GetInvWorkCentresCount
        public int GetInvWorkCentresCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvWorkCentresCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive);
                // isActive is sent under the name InActive as given, and a null search text
                // becomes DBNull.Value.
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // The procedure's first value is taken as the count; FirstOrDefault yields 0 if no
                // rows come back.
                return _dBContext
                        .ExecWithStoreProcedure<int>(_dBContext
                            .GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region GetInvWorkCentrecs

        public IEnumerable<InvWorkCentreEntity> GetInvWorkCentres()
        {
            try
            {
                using (TransactionScope TxScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvWorkCentres";
                    // No parameters are added, so every work centre the procedure returns comes
                    // back unfiltered and unpaged.
                    _dBContext.CreateParameters();
                    return _dBContext
                            .ExecWithStoreProcedure<InvWorkCentreEntity>(_dBContext
                                .GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        public IEnumerable<InvWorkCentreEntity> GetInvWorkCentresList(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope TxScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvWorkCentresList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", isActive);
                    _dBContext.AddParameters("PageNumber", pageNumber);
                    _dBContext.AddParameters("PageSize", pageSize);
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    // ToList reads all rows while the scope is still open, before Save and
                    // Complete run, so the caller receives a materialised list. For example,
                    // pageNumber 2 with pageSize 20 is passed through unchanged; the procedure
                    // decides which rows make up that page.
                    var resultSet = _dBContext
                        .ExecWithStoreProcedure<InvWorkCentreEntity>(_dBContext
                            .GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    TxScope.Complete();
                    return resultSet;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region AddUpdateInvWorkCentre

        /// <summary>
        /// Adds and edits share one procedure call. The code, description, inactive flag, isEdit
        /// and oldInvWorkCentreCode are all passed unchanged, and the old code is sent even when
        /// isEdit is false. A null old code goes as a plain null, unlike the search text in the
        /// read methods.
        /// </summary>
        public string AddUpdateInvWorkCentre(InvWorkCentreEntity invWorkCentreEntity, string oldInvWorkCentreCode, bool isEdit)
        {
            try
            {
                using (TransactionScope TxScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateInvWorkCentre";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strInvWCCode", invWorkCentreEntity.InvWCCode);
                    _dBContext.AddParameters("strDesc", invWorkCentreEntity.Desc);
                    _dBContext.AddParameters("bitInactive", invWorkCentreEntity.IsInactive);
                    _dBContext.AddParameters("IsEdit", isEdit);
                    _dBContext.AddParameters("strOldInvWCCode", oldInvWorkCentreCode);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                
                    _dBContext.Save();
                    TxScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DeleteInvWorkCentre

        /// <summary>
        /// Deletion is keyed only on the work centre code, and Done is returned whenever the
        /// procedure and Save complete without throwing.
        /// </summary>
        public string DeleteInvWorkCentre(string invWorkCentreCode)
        {
            try
            {
                using (TransactionScope TxScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteInvWorkCentre";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strInvWCCode", invWorkCentreCode);
                  
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    TxScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion
    }
}
