/*
 * Reads dashboard figures for the home page by running stored procedures with a user name and a
 * date range. Each figure has up to two read paths. The methods ending in ADO fill a DataTable
 * through ADONetOperations and map its rows to entities. The others open a DbContext per call, set
 * the procedure name, rebuild its parameter list and let the context map the result. No state is
 * shared between calls, and every method fetches its own connection string from
 * manageConnectionString.
 */
namespace Palladium.BusinessService.Home
{
    #region using...
    using Newtonsoft.Json;
    using Palladium.BusinessService.HelperService;
    using Palladium.Entities;
    using Palladium.Model.DBContext;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    #endregion using...

    public class MainHomeService : BaseService
    {
        #region Constructors...

        /// <summary>
        /// The base context is cleared, so each query here
        /// opens and disposes its own DbContext.
        /// </summary>
        public MainHomeService() : base(isFromAdoNet: false) { _dBContext = null; }
        #endregion Constructors...

        #region SalesPurchaseDoc...
        /// <summary>
        /// Runs GetSalesPurchaseDocumentCount with the user name and the two dates as named
        /// parameters, and maps only the first row of the result table to the count entity.
        /// </summary>
        public DisplaySalesPurchaseDocCount GetSalesPurchaseDocumentsCountADO(string currentUserName, DateTime startDate, DateTime endDate)
        {
            try
            {
                string connectionString = manageConnectionString.GetConnection();
                List<SqlParameter> sqlParameters = new List<SqlParameter>();
                sqlParameters.Add(new SqlParameter("CurrentUserName", currentUserName));
                sqlParameters.Add(new SqlParameter("StartDate", startDate));
                sqlParameters.Add(new SqlParameter("EndDate", endDate));
                // Rows[0] needs the procedure to return at least one row; an empty table throws
                // here, while the DbContext overload below returns a default value in that case.
                return ADONetOperations.ConvertToEntity<DisplaySalesPurchaseDocCount>(ADONetOperations.GetDataInDataTable(connectionString, "GetSalesPurchaseDocumentCount", sqlParameters).Rows[0]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same procedure and parameters as GetSalesPurchaseDocumentsCountADO, but the
        /// DbContext does the mapping, and only the first returned row is kept.
        /// </summary>
        public DisplaySalesPurchaseDocCount GetSalesPurchaseDocumentsCount(string currentUserName, DateTime startDate, DateTime endDate)
        {
            using (DbContext dbContext = new DbContext(manageConnectionString.GetConnection()))
            {
                try
                {
                    dbContext.ProcedureName = "GetSalesPurchaseDocumentCount";
                    dbContext.CreateParameters();
                    dbContext.AddParameters("CurrentUserName", currentUserName);
                    dbContext.AddParameters("StartDate", startDate);
                    dbContext.AddParameters("EndDate", endDate);
                    // FirstOrDefault keeps the first row and gives the type's default (null for a
                    // reference type) when the procedure returns none, instead of throwing as
                    // Rows[0] does.
                    return dbContext.ExecWithStoreProcedure<DisplaySalesPurchaseDocCount>(dbContext.GetExecuteSqlCommand(), dbContext.Parameters.ToArray()).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        #endregion SalesPurchaseDoc...

        #region LostSales
        /// <summary>
        /// Runs GetLostSalesData and converts every row of the returned table into a
        /// DisplayLostSalesDataEntity; there is no try/catch here, so exceptions from
        /// ADONetOperations reach the caller as thrown.
        /// </summary>
        public IEnumerable<DisplayLostSalesDataEntity> GetLostSalesDataADO(DateTime startDate, DateTime finishDate, string currentUserName)
        {
            string connectionString = manageConnectionString.GetConnection();
            List<SqlParameter> sqlParameters = new List<SqlParameter>();
            sqlParameters.Add(new SqlParameter("StartDate", startDate));
            sqlParameters.Add(new SqlParameter("FinishDate", finishDate));
            sqlParameters.Add(new SqlParameter("CurrentUserName", currentUserName));
            return ADONetOperations.ConvertToList<DisplayLostSalesDataEntity>(ADONetOperations.GetDataInDataTable(connectionString, "GetLostSalesData", sqlParameters));

        }
        /// <summary>
        /// DbContext counterpart of GetLostSalesDataADO, with the same procedure and parameter
        /// names.
        /// </summary>
        public IEnumerable<DisplayLostSalesDataEntity> GetLostSalesData(DateTime startDate, DateTime finishDate, string currentUserName)
        {
            using (DbContext dbContext = new DbContext(manageConnectionString.GetConnection()))
            {
                try
                {
                    dbContext.ProcedureName = "GetLostSalesData";
                    dbContext.CreateParameters();
                    dbContext.AddParameters("StartDate", startDate);
                    dbContext.AddParameters("FinishDate", finishDate);
                    dbContext.AddParameters("CurrentUserName", currentUserName);
                    // ToList reads all rows inside the using block, so the caller gets a filled
                    // list that does not depend on the context, which is disposed when the block
                    // ends.
                    return dbContext.ExecWithStoreProcedure<DisplayLostSalesDataEntity>(dbContext.GetExecuteSqlCommand(), dbContext.Parameters.ToArray()).ToList(); 
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        #endregion
        #region  Performance Indicator 
        /// <summary>
        /// Reads a single decimal from GetPerformanceIndicatorData for the given user and date
        /// range.
        /// </summary>
        public decimal GetPerformanceIndicatorData(DateTime startDate, DateTime finishDate, string currentUserName)
        {
            using (DbContext dbContext = new DbContext(manageConnectionString.GetConnection()))
            {
                try
                {
                    dbContext.ProcedureName = "GetPerformanceIndicatorData";
                    dbContext.CreateParameters();
                    dbContext.AddParameters("StartDate", startDate);
                    dbContext.AddParameters("FinishDate", finishDate);
                    dbContext.AddParameters("CurrentUserName", currentUserName);
                    // When no rows come back, FirstOrDefault gives 0m, so an empty result cannot
                    // be told apart from a real zero.
                    return dbContext.ExecWithStoreProcedure<decimal>(dbContext.GetExecuteSqlCommand(), dbContext.Parameters.ToArray()).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        #endregion  Performance Indicator 
    }
}
