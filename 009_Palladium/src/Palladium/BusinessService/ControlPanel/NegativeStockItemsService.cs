/*
 * Runs one stored procedure through the `_dBContext` inherited from `BaseService` and returns its
 * rows as `InvExtEntity` objects. The steps run in a fixed order: set `ProcedureName`, call
 * `CreateParameters`, execute, `Save`, then `Complete` the `TransactionScope`.
 */
#region USING REGION
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
#endregion

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Service of negative stock items
    /// </summary>
    public class NegativeStockItemsService : BaseService
    {
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public NegativeStockItemsService()
            : base(false)
        {
        }
        #endregion

        #region GetNegativeStockitemsData
        /// <summary>
        /// Gets the Negative Stock items data.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<InvExtEntity> GetNegativeStockitemsData()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetNegativeStockitemsData";
                    _dBContext.CreateParameters();
                    // `ToList` copies the rows into a list while the scope is still open. Unlike
                    // the approvals service, this call passes no parameter array.
                    var result = _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                    _dBContext.Save();
                    // If anything above throws, `Complete` is skipped and the scope rolls back
                    // when it is disposed.
                    ts.Complete();

                    return result;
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
