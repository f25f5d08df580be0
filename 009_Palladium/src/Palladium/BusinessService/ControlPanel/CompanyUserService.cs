/*
 * Provides control-panel database administration: listing company users, reporting the current
 * database name, and ending SQL Server sessions. User listing and single-session kills open their
 * own SqlConnection from the context's connection string and close it on both success and error.
 * Sleeping-session cleanup instead goes through the shared _dBContext inside a TransactionScope.
 * Every method rethrows any exception to the caller after whatever cleanup it does.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Company User Service Class
    /// </summary>
    public class CompanyUserService : BaseService
    {
        public CompanyUserService() : base(false)
        {
        }

        /// <summary>
        /// Get All Company Users.
        /// </summary>
        /// <returns> IEnumerable CompanyUserEntity.</returns>
        public IEnumerable<CompanyUserEntity> GetAllCompanyUsers()
        {
            // A fresh connection is made on each call, so concurrent callers never share one.
            SqlConnection sqlCon = new SqlConnection(_dBContext.ConnectionString);
            try
            {
                if (sqlCon.State == ConnectionState.Closed)
                    sqlCon.Open();

                string spname = "GetCompanyUsers";

                SqlDataAdapter sqlData = new SqlDataAdapter(new SqlCommand(spname, sqlCon)
                {
                    CommandType = CommandType.StoredProcedure,
                    CommandText = spname,
                });

                DataTable dt = new DataTable();
                // Every row the GetCompanyUsers procedure returns is loaded into the table before
                // conversion.
                sqlData.Fill(dt);

                sqlCon.Close();

                // The table's rows are mapped onto CompanyUserEntity objects; an empty result
                // gives an empty sequence.
                return ADONetOperations.ConvertToList<CompanyUserEntity>(dt);

            }
            catch (Exception ex)
            {
                // The connection is closed here so that a failed open, fill or conversion does not
                // leave it open.
                if (sqlCon != null && sqlCon.State != ConnectionState.Closed)
                    sqlCon.Close();
                throw ex;
            }
        }


        /// <summary>
        /// Get Company User Database Name.
        /// </summary>
        /// <returns> Database name.</returns>
        public string GetDatabaseName()
        {
            try
            {
                ManageConnectionString manageConnectionString = new ManageConnectionString();
                return manageConnectionString.GetDBName();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Kill Running SP Process.
        /// </summary>
        /// <returns> SPID Process Kil.</returns>
        public string KillProcess(string id)
        {
            SqlConnection sqlCon = new SqlConnection(_dBContext.ConnectionString);
            try
            {
                if (sqlCon.State == ConnectionState.Closed)
                    sqlCon.Open();

                // Parsing to int and reformatting means only a plain integer reaches the KILL
                // text; for example "57" becomes "KILL 57", while non-numeric input throws before
                // any command runs.
                string spname = "KILL " + int.Parse(id, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                
               
                SqlCommand cmd = new SqlCommand(spname, sqlCon)
                {
                    CommandType = CommandType.Text,
                    CommandText = spname
                };                

                cmd.ExecuteNonQuery();

                sqlCon.Close();

                // "Done" is returned only after the KILL statement executed without an exception.
                return "Done";
               
            }
            catch (Exception ex)
            {
                if (sqlCon != null && sqlCon.State != ConnectionState.Closed)
                    sqlCon.Close();
                throw ex;
            }
        }

        /// <summary>
        ///  Kill All Sleeping Process.
        /// </summary>
        public string KillAllSleepingProcess( string DatabaseName)
        {
            try
            {
                // If anything throws before Complete, disposing the scope rolls back the enlisted
                // work.
                using (TransactionScope transactionScope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "KillSleepingConnection";
                    _dBContext.CreateParameters();
                    // The database name is passed as the DBName parameter, so the procedure only
                    // receives it as a value.
                    _dBContext.AddParameters("DBName", DatabaseName);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    // Save runs before Complete so that its work is part of the same transaction.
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
   
    }
}
