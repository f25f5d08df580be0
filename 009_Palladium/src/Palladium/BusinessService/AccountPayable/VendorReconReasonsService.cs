/*
 * Wraps the stored procedures for vendor reconciling reasons, each built on the inherited
 * _dBContext by setting ProcedureName, calling CreateParameters, adding parameters and executing.
 * The paged list and its count both filter on an active flag and search text, though under
 * different parameter names. Save and delete identify rows by lngID, and GetCountOfID returns the
 * integer from the execution call for an ID. Writes return "Done" and signal failure only by
 * rethrowing.
 */
#region Using Directives
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace Palladium.BusinessService.AccountPayable
{
    public class VendorReconReasonsService : BaseService
    {
        #region Constructor
        public VendorReconReasonsService() : base(false)
        {
        }
        #endregion

        #region Public Member Methods
        /// <summary>
        /// The defaults ask for page 1 with 10 rows, the inactive flag false and an empty search.
        /// pageNumber and pageSize reach the procedure unchanged.
        /// </summary>
        public IEnumerable<VenReconReasonsEntity> GetVendorReconReasonsData(bool IsActive = false, int pageNumber = 1, int pageSize = 10,
            string SearchText = "")
        {
            try
            {
                _dBContext.ProcedureName = "prVendorReconReasons_SelectAll";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("bitInactive", IsActive);
                _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                _dBContext.AddParameters("strSearchText", SearchText??(object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedure<VenReconReasonsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the total for the given flag and search text, sent as InActive and Search rather
        /// than bitInactive and strSearchText. FirstOrDefault yields 0 when no row comes back.
        /// </summary>
        public int GetVendorReconcilingItemCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorReconcilingItemCount";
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
        /// Sends bitInactive, strName and lngID from the entity to a single save procedure. ToList
        /// forces the result rows to be read, and the list itself is discarded. The method returns
        /// "Done" once Save completes.
        /// </summary>
        public string SaveVendorReconReasonsData(VenReconReasonsEntity venReconReasonsEntity)
        {
            try
            {
                _dBContext.ProcedureName = "prVendorReconReasons_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("bitInactive", venReconReasonsEntity.bitInactive);
                _dBContext.AddParameters("strName", venReconReasonsEntity.strName);
                _dBContext.AddParameters("lngID", venReconReasonsEntity.lngID);
                _dBContext.ExecWithStoreProcedure<VenReconReasonsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the integer from ExecuteWithStoreProc for the given ID directly, with no further
        /// mapping.
        /// </summary>
        public int GetCountOfID(long Id)
        {
            try
            {
                _dBContext.ProcedureName = "prGetVendorReconReasonCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", Id);
                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the reason with the given ID and returns "Done" when no exception is thrown.
        /// </summary>
        public string DeleteVendorReconReasonsDataById(long Id)
        {
            try
            {
                _dBContext.ProcedureName = "prVendorReconReasons_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", Id);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
