/*
 * Wraps the MRP report queries: each public method stores a stored procedure name and its input
 * values on the _dBContext inherited from BaseService, then asks that context for the command text
 * and an array copy of the parameters, and returns the rows mapped to an entity type. Every method
 * sets ProcedureName and calls CreateParameters before adding its own values, and reads the
 * command and parameters back only in its final call. GetComponents and GetelseReport differ from
 * the rest by sending a whole statement built by the caller.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Palladium.BusinessService.Inventory
{
    public class RptMrpReportService : BaseService
    {
        /// <summary>
        /// Loads the MRP grid; the four inputs go by name to rptInvMRPGridLoad as given, with no
        /// substitution for a null search text or user name.
        /// </summary>
        public IEnumerable<MrpReportEntity> MrpGrid(string SQSearchBy, bool chkInactiveItems, string SQUserName, bool BPToolsMode)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvMRPGridLoad";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQSearchBy", SQSearchBy);
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                _dBContext.AddParameters("SQUserName", SQUserName);
                _dBContext.AddParameters("BPToolsMode", BPToolsMode);
                return _dBContext.ExecWithStoreProcedure<MrpReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Passes the caller's full statement as the single sqlquery value to ExecuteStetement and
        /// maps the result to GetComponentsEntity.
        /// </summary>
        public IEnumerable<GetComponentsEntity> GetComponents(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<GetComponentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Same call as GetComponents, mapped to MrpReportEntity instead, so the statement must
        /// return columns that fit that type.
        /// </summary>
        public IEnumerable<MrpReportEntity> GetelseReport(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<MrpReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// xmlData travels as one string; its layout is whatever RptInvMRPSetSummaryOfComponents
        /// reads, with the sort flag beside it.
        /// </summary>
        public IEnumerable<MrpSetSummaryOfComponentsEntity> SetSummaryOfComponents(string xmlData, bool PL_InvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvMRPSetSummaryOfComponents";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("xmlData", xmlData);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<MrpSetSummaryOfComponentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Refreshes the report for one part number, passing the description sort flag with it.
        /// </summary>
        public IEnumerable<RptMrpReportEntity> GetReport(string SQPartNumber, bool PL_InvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvMRPRefresh";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", SQPartNumber);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<RptMrpReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        public IEnumerable<OrderDocDTEntity> GetSaleslist_partnumber(string PartNumber, DateTime SalesDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetSaleslistpartnumber";
                _dBContext.CreateParameters();
                // The date is added before the part number, reversing the argument order, and goes
                // under the name SQdate.
                _dBContext.AddParameters("SQdate", SalesDate);
                _dBContext.AddParameters("PartNumber", PartNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }
        public IEnumerable<OrderDocDTEntity> GetPurchaselist_partnumber(string PartNumber, DateTime PurchaseDate)
        {
            try
            {
                // Mirrors the sales lookup with the purchase procedure; the date again goes under
                // SQdate ahead of PartNumber.
                _dBContext.ProcedureName = "GetPurchaselistpartnumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdate", PurchaseDate);
                _dBContext.AddParameters("PartNumber", PartNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        public RptMrpReportService() : base(false)
        {
        }
    }
}
