/*
 * Lists, saves, deletes and searches disposal reasons stored in tblDisposalMethod.
 * GetAllDisposalReasons projects the table through the repository. The other methods call stored
 * procedures on the shared _dBContext in the usual order: ProcedureName, CreateParameters,
 * AddParameters, then execution. Save and delete run in a TransactionScope and return "Done" after
 * Save and Complete, and the search takes a partly filled entity as its filter.
 */
using Palladium.Common;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.FixedAssets
{
    public class DisposalReasonService : BaseService
    {
        public DisposalReasonService() : base(false) { }

        public IEnumerable<DisposalReasonsEntity> GetAllDisposalReasons()
        {
            try
            {
                // The projection is deferred, so nothing is read until the caller enumerates the
                // result. No ordering or paging is applied.
                return _dBContext.Repository<Model.tblDisposalMethod>().Table().Select(disposalReasons => new DisposalReasonsEntity()
                {
                    ID = disposalReasons.lngID,
                    Code = disposalReasons.strCode,
                    Description = disposalReasons.strDescription,
                    Inactive = disposalReasons.bitInactive

                });

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// The ID, code and inactive flag are passed as given, while a null or empty description is
        /// replaced with an empty string.
        /// </summary>
        public string AddDisposalReasons(DisposalReasonsEntity disposalReasonsEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDisposalMethods_Save";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngID", disposalReasonsEntity.ID);
                    _dBContext.AddParameters("strCode", disposalReasonsEntity.Code);
                    _dBContext.AddParameters("strDescription", string.IsNullOrEmpty(disposalReasonsEntity.Description) ? string.Empty : disposalReasonsEntity.Description);
                    _dBContext.AddParameters("bitInactive", disposalReasonsEntity.Inactive);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Deletes by code, not by ID.
        /// </summary>
        public string DeleteDisposalReasons(string code)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDisposalMethods_Delete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCode", code);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Each unset field becomes DBNull, so the procedure receives SQL NULL for an ID of 0 or
        /// less, a null code or a null description. For example, an entity with only Code set sends
        /// that code plus DBNull for ID and description. Inactive is boxed so that ?? can apply,
        /// and a null boxed value is also sent as DBNull.
        /// </summary>
        public IEnumerable<DisposalReasonsEntity> GetDisposalMethodData(DisposalReasonsEntity disposalReasonsEntity)
        {
            try
            {
                _dBContext.ProcedureName = "DisposalReasonSearch";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", disposalReasonsEntity.ID > 0 ? (object)disposalReasonsEntity.ID : Convert.DBNull);
                _dBContext.AddParameters("strCode", disposalReasonsEntity.Code ?? Convert.DBNull);
                _dBContext.AddParameters("strDescription", disposalReasonsEntity.Description ?? Convert.DBNull);
                _dBContext.AddParameters("bitInactive", (object)disposalReasonsEntity.Inactive ?? Convert.DBNull);
                var result = _dBContext.ExecWithStoreProcedure<DisposalReasonsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
    }
}
