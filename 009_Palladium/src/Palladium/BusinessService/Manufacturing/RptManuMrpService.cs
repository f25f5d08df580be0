/*
 * Wraps the queries behind an MRP report screen: the grid load, a components summary built from
 * XML input, three runs of caller-supplied SQL text that differ only in the entity type the rows
 * are mapped to, and sales and purchase lookups for one part number. Each method sets the
 * procedure name and parameters on the shared _dBContext and returns the mapped sequence without
 * ToList, so callers get whatever ExecWithStoreProcedure yields. Exceptions are rethrown with
 * throw, which keeps their stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Manufacturing
{
    public class RptManuMrpService : BaseService
    {
        public IEnumerable<Palladium.Entities.Manufacturing.RptManuMrpEntity> MrpGrid(string SQSearchBy,bool chkInactiveItems,string SQUserName,bool blnBPToolsMode)
        {
            try
            {
                // The search text, user name and both flags are all sent; the procedure decides
                // how each one filters the grid.
                _dBContext.ProcedureName = "rptManuMRPGridLoad";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQSearchBy", SQSearchBy);
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                _dBContext.AddParameters("SQUserName", SQUserName);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                return _dBContext.ExecWithStoreProcedure<Entities.Manufacturing.RptManuMrpEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {

                throw;
            }
        }
        public IEnumerable<Palladium.Entities.Manufacturing.MrpManuSetSummaryOfComponentsEntity> SetSummaryOfComponents(string xmlData, bool PL_InvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "RptManuMRPSetSummaryOfComponents";
                _dBContext.CreateParameters();
                // xmlData goes to the procedure as plain text, so the caller must build XML in the
                // shape the procedure reads; PL_InvSortDescription is passed alongside it.
                _dBContext.AddParameters("xmlData", xmlData);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<Entities.Manufacturing.MrpManuSetSummaryOfComponentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {

                throw;
            }
        }

        public IEnumerable<Entities.Manufacturing.ManuMrpReportEntity> GetelseReport(string sqlquery)
        {
            try
            {
                // The whole query comes from the caller in sqlquery; this method adds nothing to
                // it and only picks ManuMrpReportEntity as the row shape, so the query's columns
                // must fit that entity.
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<Entities.Manufacturing.ManuMrpReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {
                throw;
            }


        }

        public IEnumerable<Entities.Manufacturing.GetComponentsEntity> GetComponents(string sqlquery)
        {
            try
            {
                // Same procedure and parameter as GetelseReport; only the row type,
                // GetComponentsEntity, differs.
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<Entities.Manufacturing.GetComponentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
               
            }
            catch (Exception)
            {
                throw;
            }


        }

        public IEnumerable<Entities.Manufacturing.RptManuReportEntity> GetReport(string sqlquery)
        {
            try
            {
                // Same pattern again, with rows mapped to RptManuReportEntity.
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<Entities.Manufacturing.RptManuReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception)
            {
                throw;
            }


        }

        public IEnumerable<Entities.OrderDocDTEntity> GetSaleslist_partnumber(string PartNumber, DateTime SalesDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetSaleslistpartnumber";
                _dBContext.CreateParameters();
                // The date is passed as a DateTime value, not as formatted text.
                _dBContext.AddParameters("SQdate", SalesDate);
                _dBContext.AddParameters("PartNumber", PartNumber);
                return _dBContext.ExecWithStoreProcedure<Entities.OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception)
            {
                throw;
            }
        }

        public IEnumerable<Entities.OrderDocDTEntity> GetPurchaselist_partnumber(string PartNumber, DateTime PurchaseDate)
        {
            try
            {
                // Mirrors the sales lookup with the same parameter names, so only the procedure
                // differs.
                _dBContext.ProcedureName = "GetPurchaselistpartnumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdate", PurchaseDate);
                _dBContext.AddParameters("PartNumber", PartNumber);
                return _dBContext.ExecWithStoreProcedure<Entities.OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception)
            {
                throw;
            }
        }
        public RptManuMrpService()
            : base(false)
        {
        }
    }
}
