/*
 * Builds the closed sales-order report in two stages against the DbContext inherited from
 * BaseService. GetClosedSOData runs one stored procedure to list customers. GetClosedSOReportData
 * then runs a second procedure once for each chosen customer over the given start and finish
 * dates, keeping at most one row per customer. Only the constructor given a non-empty connection
 * string creates a DbContext here.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptClosedSOService : BaseService
    {
        private string _connectionString = string.Empty;
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        /// <summary>
        /// Rebuilt at the start of every GetClosedSOReportData call, so a returned list holds only
        /// that call's rows.
        /// </summary>
        List<RptClosedSOEntity> rptClosedSOEntities;

        public RptClosedSOService() : base(false)
        {
            this._commonService = new CommonService("", false);
            // GetCompanySetttings receives the field's current value, which is still null during
            // construction, and its result becomes the field.
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(this._mSysVariablesEntity);
        }
        public RptClosedSOService(string connectionString) : base(false)
        {
            this._connectionString = connectionString;
            this._commonService = new CommonService(_connectionString, false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(this._mSysVariablesEntity);
            // With an empty connection string this constructor does not create a DbContext itself.
            if (!string.IsNullOrEmpty(this._connectionString))
            {
                this._dBContext = new Model.DBContext.DbContext(this._connectionString);
            }
        }
        /// <summary>
        /// Get Customer data for closed SO report
        /// </summary>
        public IEnumerable<CustomerEntity> GetClosedSOData(bool blnBPToolsMode, string userName)
        {
            try
            {
                this._dBContext.ProcedureName = "RptARGetClosedSOData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                this._dBContext.AddParameters("SQUserName", userName);
                // ToList runs the procedure and materializes the customer rows, so the caller gets
                // a finished list rather than a deferred query.
                return (this._dBContext.ExecWithStoreProcedure<CustomerEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray())).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get the closed SO report data
        /// </summary>
        public IEnumerable<RptClosedSOEntity> GetClosedSOReportData(ObservableCollection<CustomerEntity> customerEntities,
                                                                               bool IsOptSummaryChecked,
                                                                               DateTime startdate,
                                                                               DateTime finishdate)
        {
            try
            {
                rptClosedSOEntities = new List<RptClosedSOEntity>();
                // The procedure runs once per customer, in collection order, and the procedure
                // name and parameters are set again before each execution.
                foreach (var customer in customerEntities)
                {
                    this._dBContext.ProcedureName = "RptARGetClosedSOReportData";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("IsOptSummaryChecked", (object)IsOptSummaryChecked ?? DBNull.Value);
                    // A customer without a name is sent as DBNull rather than as a null reference.
                    this._dBContext.AddParameters("SQCustomer", customer.CustomerName == null ? DBNull.Value : (object)customer.CustomerName);
                    this._dBContext.AddParameters("SQStart", (object)startdate ?? DBNull.Value);
                    this._dBContext.AddParameters("SQEnd", (object)finishdate ?? DBNull.Value);
                    // Only the first row of each result is kept, so each customer contributes at
                    // most one report entry.
                    RptClosedSOEntity entities = this._dBContext.ExecWithStoreProcedure<RptClosedSOEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                    // A customer whose call returns no rows is skipped, so three customers where
                    // one returns nothing give a list of two entries.
                    if (entities != null)
                    {
                        rptClosedSOEntities.Add(entities);
                    }
                }
                return rptClosedSOEntities;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
