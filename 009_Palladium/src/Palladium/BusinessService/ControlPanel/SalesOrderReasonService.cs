/*
 * Manages sales order reason codes. It lists them sorted by code, adds or edits them through
 * stored procedures after checking that the code is free, and deletes them by key. Reads and
 * deletes go through the repository on the context inherited from BaseService. Inserts and updates
 * set a procedure name and parameters on that same context and then execute it, so those steps
 * must stay in that order within one call. Add and edit report the outcome as a string: either a
 * conflict message or "Done".
 */
using Palladium.Common;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class SalesOrderReasonService : BaseService
    {
        public SalesOrderReasonService() : base(false)
        {
        }
        /// <summary>
        /// Returns a query, not a list. The projection and the OrderBy by code run only when the
        /// caller enumerates it, so database errors surface there rather than inside this try
        /// block.
        /// </summary>
        public IEnumerable<SalesOrderReasonEntity> GetAllSalesOrderReasons()
        {
            try
            {

                var sor = _dBContext.Repository<tblSalesOrderReason>().Table().Select(salesorderreason => new SalesOrderReasonEntity()
                {
                    ID = salesorderreason.lngID,
                    SOReasonCode = salesorderreason.strSOReasonCode,
                    SOReasonDesc = salesorderreason.strSOReasonDesc,
                    Inactive = salesorderreason.bitInactive,
                }).OrderBy(j => j.SOReasonCode);

                return sor;

            }
            catch (Exception)
            {
                throw;
            }
        }

        public string AddSalesOrderReason(SalesOrderReasonEntity salesOrderReasonEntity)
        {
            try
            {
                // An existing row with the same code blocks the insert and returns a message
                // instead of throwing. This check runs before the transaction opens, outside its
                // scope.
                if (_dBContext.Repository<tblSalesOrderReason>().Table().Where(a => a.strSOReasonCode == salesOrderReasonEntity.SOReasonCode).ToList().Count > 0)
                {
                    return "SalesOrderReasonCode is already in use";
                }
                // If anything throws before Complete, disposing the scope rolls back the procedure
                // call and the save together.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SalesOrderReasonInsert";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strSOReasonCode", salesOrderReasonEntity.SOReasonCode);
                    _dBContext.AddParameters("strSOReasonDesc", salesOrderReasonEntity.SOReasonDesc);
                    _dBContext.AddParameters("bitInactive", (salesOrderReasonEntity.Inactive));


                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string EditSalesOrderReason(SalesOrderReasonEntity salesOrderReasonEntity)
        {
            try
            {
                // The row being edited is excluded by ID, so saving row 5 with its own unchanged
                // code passes. A code already held by row 7 returns the message.
                if (_dBContext.Repository<tblSalesOrderReason>().Table().Where(a => a.strSOReasonCode == salesOrderReasonEntity.SOReasonCode && a.lngID != salesOrderReasonEntity.ID).ToList().Count > 0)
                {
                    return "SalesOrderReasonCode is already in use";
                }

                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SalesOrderReasonUpdate";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strSOReasonCode", salesOrderReasonEntity.SOReasonCode);
                    _dBContext.AddParameters("strSOReasonDesc", salesOrderReasonEntity.SOReasonDesc);
                    _dBContext.AddParameters("bitInactive", (salesOrderReasonEntity.Inactive));
                    // Unlike the insert, the update also passes lngID, which selects the row to
                    // change.
                    _dBContext.AddParameters("lngID", (salesOrderReasonEntity.ID));


                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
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
        /// Looks the row up using the given string as the key and deletes by that same key, saving
        /// only when a row was found. Returns true after a deletion and false when no row matches.
        /// </summary>
        public bool DeleteSalesOrderReason(string salesOrderReasonCode)
        {
            bool status = false;
            var so = _dBContext.Repository<tblSalesOrderReason>().GetByID(salesOrderReasonCode);
            if (so != null)
            {
                _dBContext.Repository<tblSalesOrderReason>().Delete(salesOrderReasonCode);
                status = true;
                _dBContext.Save();
            }
            else
            {
                return status;
            }
            return status;
        }

    }
}
