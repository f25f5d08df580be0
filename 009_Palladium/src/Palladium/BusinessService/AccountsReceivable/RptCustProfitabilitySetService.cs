/*
 * Runs the stored procedures behind the customer profitability report and graph, and reads one
 * company option flag. Each procedure call works on the inherited _dBContext. It assigns
 * ProcedureName, calls CreateParameters, adds named values and then executes. These steps must
 * stay in that order within a call, and calls on one instance must not overlap, because they share
 * that context. The report and graph queries build identical parameters and differ only in the
 * procedure they name. Every method catches any exception and rethrows it to the caller.
 */
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities.AccountsReceivable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCustProfitabilitySetService : BaseService 
    {
        /// <summary>
        /// Method description : Cal the sp rptARGetCustomerProfitabilityList
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Palladium.Entities.SalesPersonsSetupEntity> LoadItems(bool isInactive)
        {
            try
            {
                // ProcedureName must be assigned before GetExecuteSqlCommand is called, because
                // that call passes no procedure name of its own.
                this._dBContext.ProcedureName = "rptARGetCustomerProfitabilityList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsInactive", isInactive);
                // Rows are mapped onto SalesPersonsSetupEntity. ToArray copies the parameters just
                // added into the array handed to the execute call.
                return _dBContext.ExecWithStoreProcedure<Entities.SalesPersonsSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Profitability Report data
        /// </summary>
        /// <param name="IsLineLevel"></param>
        /// <param name="StartDate"></param>
        /// <param name="FinishDate"></param>
        /// <param name="itemList"></param>
        /// <param name="IsBPToolsMode"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public IEnumerable<Entities.AccountsReceivable.CustomerProfitabilityEntity> GetCustomerProfitabilityReportData(bool IsLineLevel, DateTime StartDate, DateTime FinishDate, string itemList,bool IsBPToolsMode,string UserName)
        {
            try
            {
                this._dBContext.ProcedureName = "rpAPGetCustomerProfiabilityReportData";
                this._dBContext.CreateParameters();
                // Six named values go to the procedure. SQStart and SQEnd carry the period dates,
                // and ItemList passes the caller's string through unchanged.
                this._dBContext.AddParameters("IsLineLevel", IsLineLevel);      
                this._dBContext.AddParameters("SQStart", StartDate);             
                this._dBContext.AddParameters("SQEnd", FinishDate);               
                this._dBContext.AddParameters("ItemList", itemList);
                this._dBContext.AddParameters("IsBPToolsMode", IsBPToolsMode);               
                this._dBContext.AddParameters("SQUserName", UserName);
                return _dBContext.ExecWithStoreProcedure<Entities.AccountsReceivable.CustomerProfitabilityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the profitability report data for graph.
        /// </summary>
        /// <param name="IsLineLevel"></param>
        /// <param name="StartDate"></param>
        /// <param name="FinishDate"></param>
        /// <param name="itemList"></param>
        /// <param name="IsBPToolsMode"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public IEnumerable<Entities.AccountsReceivable.CustomerProfitabilityEntity> GetCustomerProfitabilityGReportData(bool IsLineLevel, DateTime StartDate, DateTime FinishDate, string itemList, bool IsBPToolsMode, string UserName)
        {
            try
            {
                // This builds the same six parameters as GetCustomerProfitabilityReportData and
                // differs only in the procedure name, so a parameter change must be made in both
                // methods to keep the report and graph in step.
                this._dBContext.ProcedureName = "rpAPGetCustomerProfiabilityGReportData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsLineLevel", IsLineLevel);
                this._dBContext.AddParameters("SQStart", StartDate);
                this._dBContext.AddParameters("SQEnd", FinishDate);
                this._dBContext.AddParameters("ItemList", itemList);
                this._dBContext.AddParameters("IsBPToolsMode", IsBPToolsMode);
                this._dBContext.AddParameters("SQUserName", UserName);
                return _dBContext.ExecWithStoreProcedure<Entities.AccountsReceivable.CustomerProfitabilityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// Get active document level flag.
        /// </summary>
        /// <returns></returns>
        public bool ActiveDocumentLevelFlg()
        {
            try
            {
                // Takes bitARSalesPersonLevel from the first tblCoOpt row the query yields. When
                // the table has no rows, FirstOrDefault returns false.
                return _dBContext.Repository<Palladium.Model.tblCoOpt>().Table().Select(col => col.bitARSalesPersonLevel).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
