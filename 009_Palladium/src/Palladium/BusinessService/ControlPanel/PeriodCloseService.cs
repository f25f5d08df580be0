/*
 * Runs period-close work on tblCompany over a SqlConnection passed in at construction, not through
 * the _dBContext repository. One method sends the earliest-transaction and period-close dates to
 * the UpdateCompanyOnClosePeriod stored procedure inside a TransactionScope; the other reads those
 * two dates back for every company row. Both share the one connection field, opening it if needed
 * and closing it on success and in their catch blocks.
 */
namespace Palladium.BusinessService.ControlPanel
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Palladium.Entities;
    using System.Transactions;

    public class PeriodCloseService:BaseService
    {
        /// <summary>
        /// Holds a connection object, not a string; it stays null without a constructor argument,
        /// and both methods dereference it, so one must be supplied.
        /// </summary>
        private SqlConnection _connectionString;

        public PeriodCloseService(SqlConnection conn = null)
            : base(false)
        {

            if (conn != null)
            {
                _connectionString = conn;
            }
        }

        /// <summary>
        /// Update Company On Close Period
        /// </summary>
        /// <param name="earliestTran"></param>
        /// <param name="periodClose"></param>
        /// <returns></returns>
        public string UpdateCompanyOnClosePeriod(DateTime earliestTran, DateTime periodClose)
        {
            try
            {

                // Opening the connection inside the scope lets it enlist in the scope's
                // transaction under default settings; without Complete the work rolls back when
                // the scope is disposed.
                using (TransactionScope _dbTran = new TransactionScope())
                { 
                    if (_connectionString.State != ConnectionState.Open)
                    {
                        _connectionString.Open();
                    }
                    using (var mycmd = new SqlCommand("UpdateCompanyOnClosePeriod", _connectionString) { CommandType = CommandType.StoredProcedure, Parameters = { { "@dteEarliestTran", earliestTran }, { "@dtePeriodClose", periodClose } } })
                    {
                        mycmd.ExecuteNonQuery();
                    }
                    // Closing before Complete is allowed; the commit happens when the scope is
                    // disposed.
                    if (_connectionString.State != ConnectionState.Closed)
                    {
                        _connectionString.Close();
                    }
                    _dbTran.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Closing here too keeps a failed call from leaving the shared connection open for
                // the next method.
                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                throw ex;
            }
        }


        /// <summary>
        /// Get All Companies
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CompanyEntity> GetAllCompanies()
        {
            try
            {
                List<CompanyEntity> lstcompanyEntity = new List<CompanyEntity>();
                if (_connectionString.State != ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                using (SqlCommand cmd = new SqlCommand("SELECT dteEarliestTran, dtePeriodClose FROM tblCompany", _connectionString) { CommandType = CommandType.Text })
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // Convert.ToDateTime throws on DBNull, so one row with either date
                            // unset fails the whole read and the catch block closes the
                            // connection.
                            lstcompanyEntity.Add(new CompanyEntity
                            {
                                EarliestTran = Convert.ToDateTime(rdr["dteEarliestTran"]),
                                PeriodClose = Convert.ToDateTime(rdr["dtePeriodClose"])
                            });
                        }

                    }
                    cmd.ExecuteNonQuery();
                }
                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }
                // An empty tblCompany gives an empty list, not null.
                return lstcompanyEntity;
            }
            catch (Exception ex)
            {
                if (_connectionString.State != ConnectionState.Closed)
                {
                    _connectionString.Close();
                }

                throw ex;
            }        
        }

    }
}
