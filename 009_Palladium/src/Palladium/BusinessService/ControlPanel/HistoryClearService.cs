/*
 * Reads and updates the control panel's history-clearing data by calling four stored procedures
 * over one SqlConnection handed in at construction. Each public method follows the same cycle:
 * open the shared connection if it is not already open, run its procedure, and map the reader rows
 * into entity objects or run a non-query. It then closes the connection, both on success and in
 * the catch before rethrowing. No method depends on another having run first, so calls can come in
 * any order. Database nulls in the mapped columns are replaced with defaults, so callers never
 * receive DBNull values.
 */
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Represents a service class for cleaning history related database operations related to Control Panel.
    /// </summary>
    public class HistoryClearService : BaseService
    {
        // Private member to hold the connection string for the base class
        private SqlConnection _connectionString;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="conn">Simple Connect</param>
        public HistoryClearService(SqlConnection conn = null) : base(false)
        {
            // Without a connection the field stays null, and every method below reads its State
            // first, so a connection must be supplied for any of them to work.
            if (conn != null)
            {
                // The service never creates or disposes this connection; it only opens and closes
                // it, so the caller owns its lifetime.
                _connectionString = conn;
            }
        }

        /// <summary>
        /// Finished History Screen Data
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FinishHistoryDisplayEntity> GetFinishEnteringHistoryData()
        {
            try
            {
                // The list holds at most one entity, because only the first row is read below; it
                // is empty when the procedure returns no rows.
                var historyData = new List<FinishHistoryDisplayEntity>();

                // Opening only when the state is not Open lets a caller hand in a connection that
                // is already open. That connection will still be closed when this method returns.
                if (_connectionString.State != ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                // The procedure is called without parameters, so its result depends only on the
                // data currently in the database.
                using (var cmd = new SqlCommand("GetFinishEnteringHistoryData", _connectionString))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    // A DBNull column maps to 0, and any other value goes through
                    // Convert.ToDecimal. For example, a null ARBal with TotalDebits 150.25 gives
                    // ARBal 0 and TotalDebits 150.25. Rows after the first are ignored.
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Retrieve the first row
                        if (reader.Read())
                        {
                            // Map the row to the FinishHistoryDisplayEntity and add to the list
                            historyData.Add(new FinishHistoryDisplayEntity
                            {
                                TotalDebits = reader["TotalDebits"] != DBNull.Value ? Convert.ToDecimal(reader["TotalDebits"]) : 0,
                                TotalCredits = reader["TotalCredits"] != DBNull.Value ? Convert.ToDecimal(reader["TotalCredits"]) : 0,
                                ARBal = reader["ARBal"] != DBNull.Value ? Convert.ToDecimal(reader["ARBal"]) : 0,
                                DepositBalance = reader["DepositBalance"] != DBNull.Value ? Convert.ToDecimal(reader["DepositBalance"]) : 0,
                                APBal = reader["APBal"] != DBNull.Value ? Convert.ToDecimal(reader["APBal"]) : 0,
                                PrePayBalance = reader["PrePayBalance"] != DBNull.Value ? Convert.ToDecimal(reader["PrePayBalance"]) : 0,
                                InvBal = reader["InvBal"] != DBNull.Value ? Convert.ToDecimal(reader["InvBal"]) : 0,
                                ActInventoryBal = reader["ActInventoryBal"] != DBNull.Value ? Convert.ToDecimal(reader["ActInventoryBal"]) : 0,
                                OpenRecInv = reader["OpenRecInv"] != DBNull.Value ? Convert.ToDecimal(reader["OpenRecInv"]) : 0,
                                SalesDeposits = reader["SalesDeposits"] != DBNull.Value ? Convert.ToDecimal(reader["SalesDeposits"]) : 0,
                                OpenPayInv = reader["OpenPayInv"] != DBNull.Value ? Convert.ToDecimal(reader["OpenPayInv"]) : 0,
                                PurchasePrepayments = reader["PurchasePrepayments"] != DBNull.Value ? Convert.ToDecimal(reader["PurchasePrepayments"]) : 0,
                                SeparateDepositAccount = reader["SeparateDepositAccount"] != DBNull.Value ? Convert.ToDecimal(reader["SeparateDepositAccount"]) : 0,
                                SeparatePrePayAccount = reader["SeparatePrePayAccount"] != DBNull.Value ? Convert.ToDecimal(reader["SeparatePrePayAccount"]) : 0,
                            });
                        }
                    }
                }

                // The using blocks have already disposed the reader and command, so the connection
                // can be closed here. It is closed even if the caller passed it in open, so no
                // method leaves it open afterwards.
                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }

                // The list is fully built before returning, so it stays usable after the
                // connection is closed.
                return historyData;
            }
            catch (Exception ex)
            {
                // Ensure connection is closed in case of an error
                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                // throw; rethrows the original exception with its stack trace once the connection
                // is closed; ex itself is not used.
                throw;
            }
        }

        /// <summary>
        /// Inventory clear done history details
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvClearHistoryEntity> GetInventoryClearHistoryData()
        {
            try
            {
                // The list starts empty and stays empty when the procedure returns no rows.
                var historyData = new List<InvClearHistoryEntity>();

                if (_connectionString.State != ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                using (var cmd = new SqlCommand("GetInventoryClearHistoryData", _connectionString))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Every row is kept, and each value stays a string produced by ToString.
                    // DBNull maps to empty text, except AcctBal and InvBal, which default to
                    // "0.00". For example, a row with null Variance and null AcctBal gives
                    // Variance "" and AcctBal "0.00".
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Retrieve all rows
                        while (reader.Read())
                        {
                            // Map each row to the InvClearHistoryEntity and add to the list
                            historyData.Add(new InvClearHistoryEntity
                            {
                                GLAsset = reader["GLAsset"] != DBNull.Value ? reader["GLAsset"].ToString() : string.Empty,
                                Desc = reader["Desc"] != DBNull.Value ? reader["Desc"].ToString() : string.Empty,
                                AcctBal = reader["AcctBal"] != DBNull.Value ? reader["AcctBal"].ToString() : "0.00",
                                InvBal = reader["InvBal"] != DBNull.Value ? reader["InvBal"].ToString() : "0.00",
                                Variance = reader["Variance"] != DBNull.Value ? reader["Variance"].ToString() : string.Empty,
                            });
                        }
                    }
                }

                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }

                // The list may be empty; callers get no exception for that case.
                return historyData;
            }
            catch (Exception ex)
            {
                // Ensure connection is closed in case of an error
                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                // The exception is rethrown unchanged after cleanup, so callers see the
                // SqlException or other original error.
                throw;
            }
        }

        /// <summary>
        /// Update to Completed
        /// </summary>
        /// <returns></returns>
        public string UpdateHistory()
        {
            try
            {
                if (_connectionString.State != ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                // This procedure returns no rows and takes no parameters; any change it makes
                // happens entirely on the database side.
                using (var cmd = new SqlCommand("UpdateHistory", _connectionString))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The affected-row count returned by ExecuteNonQuery is discarded, so an
                    // absent exception is the only sign of success.
                    cmd.ExecuteNonQuery();
                }

                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }

                // The fixed string "Done" is the only success value; failures surface as the
                // rethrown exception instead.
                return "Done";
            }
            catch (Exception ex)
            {
                // Ensure connection is closed in case of an error
                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                // The connection is closed before rethrowing, so a failed update does not leave it
                // open for the next call.
                throw;
            }
        }

        /// <summary>
        /// Default Accounts from API Buttons
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FinishHistoryGetDefaultAccountsEntity> GetDefaultAccounts()
        {
            try
            {
                // One entity is added per returned row, so the list's order matches the
                // procedure's row order.
                var DefaultAccounts = new List<FinishHistoryGetDefaultAccountsEntity>();

                if (_connectionString.State != ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                using (var cmd = new SqlCommand("GetDefaultAccounts", _connectionString))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The && short-circuits on DBNull, so a null link flag yields false and
                    // Convert.ToBoolean, which cannot convert DBNull, is never called on it. A
                    // null GLNumber becomes an empty string.
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Retrieve all rows
                        while (reader.Read())
                        {
                            // Map each row to the FinishHistoryGetDefaultAccountsEntity and add to the list
                            DefaultAccounts.Add(new FinishHistoryGetDefaultAccountsEntity
                            {
                                GLNumber = reader["GLNumber"] != DBNull.Value ? reader["GLNumber"].ToString() : string.Empty,
                                linkAP = reader["linkAP"] != DBNull.Value && Convert.ToBoolean(reader["linkAP"]),
                                linkPrePay = reader["linkPrePay"] != DBNull.Value && Convert.ToBoolean(reader["linkPrePay"]),
                                linkAR = reader["linkAR"] != DBNull.Value && Convert.ToBoolean(reader["linkAR"]),
                                linkDeposit = reader["linkDeposit"] != DBNull.Value && Convert.ToBoolean(reader["linkDeposit"]),
                            });
                        }
                    }
                }

                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }

                // All rows are read and the connection is closed before returning, so the list
                // does not depend on an open reader.
                return DefaultAccounts;
            }
            catch (Exception ex)
            {
                // As in the other methods, the connection is closed before rethrowing, so a failed
                // procedure call does not leave the shared connection open for later calls.
                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                // The original exception propagates to the caller after the connection is closed.
                throw;
            }
        }
    }
}
