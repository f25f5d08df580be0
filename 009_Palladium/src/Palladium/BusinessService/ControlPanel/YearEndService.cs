/*
 * Runs the year end steps on a SqlConnection given to the constructor rather than through
 * _dBContext. It updates account history for a fiscal year, performs the year end and returns the
 * proposed dates, and counts journal IDs. Each method opens the connection if it is not already
 * open and runs one command. It then closes the connection, both on success and before rethrowing,
 * so the connection is left closed after every call, even if it was open on entry.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Palladium.BusinessService.ControlPanel
{
    public class YearEndService : BaseService
    {
        #region Var

        /// <summary>
        /// Despite its name, this field holds a SqlConnection, which all three methods share and
        /// open and close inside each call.
        /// </summary>
        private SqlConnection _connectionString;
        #endregion
        #region Constructor
        /// <summary>
        /// The connection is stored only when one is given; with the default null, the field stays
        /// unset.
        /// </summary>
        public YearEndService(SqlConnection conn = null) : base(false)
        {
            if (conn != null)
            {
                _connectionString = conn;
            }
        }
        #endregion
        #region Methods
        public string YearEndAcctHistUpdate(string fiscalYear, DateTime lyStarted, DateTime lyEnded)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                using (SqlCommand command = new SqlCommand("YearEndAcctHistUpdate", _connectionString))
                {
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@intFiscalYear", fiscalYear);
                    command.Parameters.AddWithValue("@dteLYStarted", lyStarted);
                    command.Parameters.AddWithValue("@dteLYEnded", lyEnded);

                    // The affected row count is ignored: reaching the return means the procedure
                    // ran without throwing, and "Done" is a fixed value.
                    command.ExecuteNonQuery();
                }
                if (_connectionString.State != System.Data.ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                return "Done";
            }
            catch
            {
                // Closing here keeps the connection from staying open after a failed command, and
                // throw; then rethrows with the original stack trace.
                if (_connectionString.State != System.Data.ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                throw;
            }
        }
        public IEnumerable<YearEndReturnDataEntity> PerformYearEnd(DateTime currentYearEnds, DateTime currentYearBegan, bool earlyTrans, DateTime earliestAllowed)
        {
            // Declared before the try block; if the procedure returns no rows, the empty list is
            // returned.
            List<YearEndReturnDataEntity> returnList = new List<YearEndReturnDataEntity>();
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                using (SqlCommand command = new SqlCommand("PerformYearEnd", _connectionString))
                {
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@dteCurrentYearEnds", currentYearEnds);
                    command.Parameters.AddWithValue("@dteCurrentYearBegan", currentYearBegan);
                    command.Parameters.AddWithValue("@bitEarlyTrans", earlyTrans);
                    command.Parameters.AddWithValue("@dteEarliestAllowed", earliestAllowed);

                    // Rows are read before the reader is disposed and the connection closed,
                    // because a SqlDataReader needs its connection open.
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row becomes one entity. A NULL in any of the three date columns
                            // is stored as DateTime.MinValue, so callers test for that value
                            // instead of null.
                            returnList.Add(new YearEndReturnDataEntity()
                            {
                                ProposedYearStart = (!reader["ProposedYearStart"].Equals(DBNull.Value)) ? Convert.ToDateTime(reader["ProposedYearStart"]) : DateTime.MinValue,
                                ProposedYearEnd = (!reader["ProposedYearEnd"].Equals(DBNull.Value)) ? Convert.ToDateTime(reader["ProposedYearEnd"]) : DateTime.MinValue,
                                Earliest = (!reader["Earliest"].Equals(DBNull.Value)) ? Convert.ToDateTime(reader["Earliest"]) : DateTime.MinValue,
                            });
                        }
                    }
                }
                if (_connectionString.State != System.Data.ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                return returnList;
            }
            catch
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                throw;
            }
        }

        public int GetJourIDCount()
        {
            int returnValue = 0;
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                // COUNT over a column skips NULL values, so rows whose lngJourID is NULL are not
                // counted; an empty table gives 0.
                using (SqlCommand command = new SqlCommand("SELECT COUNT(lngJourID) FROM tblJournal", _connectionString))
                {
                    // SQL Server types COUNT as int, so the boxed result can be cast straight to
                    // int.
                    returnValue = (int)command.ExecuteScalar();
                }
                if (_connectionString.State != System.Data.ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                return returnValue;
            }
            catch
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                throw;
            }
        }
        #endregion
    }

}
