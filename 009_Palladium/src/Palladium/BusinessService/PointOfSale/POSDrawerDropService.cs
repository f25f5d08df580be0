/*
 * Reads and updates point-of-sale cash-drawer data through stored procedures, and records a cash
 * drop against a session. Every method follows the same steps on the shared _dBContext: set
 * ProcedureName, call CreateParameters, add named parameters, then execute. Keep that order,
 * because the procedure name and parameters live on the context rather than being passed to the
 * execute call. The read methods return rows or a single decimal. UpdateDrawerTables runs two
 * procedures inside one TransactionScope so that both writes take effect together.
 */
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.PointOfSale
{
    public class POSDrawerDropService : BaseService
    {
        public POSDrawerDropService() : base(false)
        {
        }

        public IEnumerable<POSDrawersEntity> GetPOSDrawers()
        {
            try
            {
                _dBContext.ProcedureName = "GetPOSDrawers";
                // This starts the parameter list for this procedure; this procedure takes no
                // parameters, so the list stays empty.
                _dBContext.CreateParameters();

                #region Execute command
                return _dBContext.ExecWithStoreProcedure<POSDrawersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the tender types the procedure finds for the given session ID, passed as a
        /// string.
        /// </summary>
        public IEnumerable<TenderTypesEntity> GetTenderTypesBySeesionID(string sessionID)
        {
            try
            {
                _dBContext.ProcedureName =  "GetTenderTypesBySeesionID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SessionID", sessionID);
                #region Execute command
                return _dBContext.ExecWithStoreProcedure<TenderTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal GetCashSaleVal(string sessionID, string paymentTypeName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCashSaleVal";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SessionID", sessionID);
                _dBContext.AddParameters("PaymentTypeName", paymentTypeName);
                #region Execute command
                // FirstOrDefault takes the single scalar from the result, so if the procedure
                // returns no row the method yields 0m rather than throwing.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal GetTotalPOSDrsCash(string sessionID, string paymentTypeName)
        {
            try
            {
                _dBContext.ProcedureName = "GetTotalPOSDrsCash";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SessionID", sessionID);
                _dBContext.AddParameters("PaymentTypeName", paymentTypeName);
                #region Execute command
                // As in GetCashSaleVal, an empty result becomes 0m, so a session with no matching
                // drawer cash reads as zero.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string UpdateDrawerTables(decimal dropCash, Guid sessionID, string tenderType, string comment)
        {
            try
            {
                // If any step throws before Complete, disposing the scope rolls back both the
                // drawer update and the inserted row.
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdatePOSDrsAfterDrop";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Drop", dropCash);
                    _dBContext.AddParameters("SessionID", sessionID.ToString());
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    _dBContext.ProcedureName = "InsertPOSDrsDT";
                    // CreateParameters is called again here, so the second procedure gets its own
                    // parameters and does not reuse the Drop and SessionID values added above.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SessionID", sessionID);
                    _dBContext.AddParameters("InvDocID", "");
                    _dBContext.AddParameters("CustName", "");
                    // Cash is stored as the negated drop amount. For example, a 50.00 drop inserts
                    // Cash -50.00 with Drop 50.00, so the row lowers the cash column by the amount
                    // taken out.
                    _dBContext.AddParameters("Cash", dropCash * -1);
                    // For this row only the cash, drop, user, tender and comment fields carry
                    // values; the other amounts are zero and the document fields are empty.
                    _dBContext.AddParameters("Ck", 0);
                    _dBContext.AddParameters("CC", 0);
                    _dBContext.AddParameters("GiftCoup", 0);
                    _dBContext.AddParameters("Account", 0);
                    _dBContext.AddParameters("Drop", dropCash);
                    // The drop is attributed to the user name held in the shared SystemVariables
                    // at the time of the call.
                    _dBContext.AddParameters("DropUser", Common.Shared.SystemVariables.UserName);
                    _dBContext.AddParameters("OvSht", 0);
                    _dBContext.AddParameters("PaymentTypeName", tenderType);
                    _dBContext.AddParameters("Comment", comment);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    scope.Complete();
                }
                // Success is reported with the fixed string "Done"; any failure reaches the caller
                // as an exception instead.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
