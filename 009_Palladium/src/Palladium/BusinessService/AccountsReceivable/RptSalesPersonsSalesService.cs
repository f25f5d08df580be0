/*
 * Runs the accounts-receivable salesperson sales reports and a free-form grid query through the
 * database context inherited from BaseService. The detail and summary reports send the same ten
 * arguments, six Boolean Rbt flags, a date range and two name strings, to separate stored
 * procedures, so a change to those filters usually has to be made in both. The grid method
 * forwards a caller-built statement to ExecuteStetement and maps the rows onto a caller-chosen
 * type.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptSalesPersonsSalesService : BaseService 
    {
        /// <summary>
        /// Uses the same statement-forwarding steps as the other report services: the text goes in
        /// as sqlquery, and T must fit the returned columns.
        /// </summary>
        public IEnumerable<T> SalesPersonsGrid<T>(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<T>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The six flags are sent exactly as given, with no check here that only one is set, so the
        /// caller decides which combination the procedure sees; salesName and salesDocName are
        /// passed through unmodified.
        /// </summary>
        public IEnumerable<SalesPersonsSalesDetailRptEntity> DetailReport(bool lineLevel, bool accountSets, bool assets, bool item, bool service,
            bool all, DateTime start, DateTime end, string salesName, string salesDocName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonSalesDetail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("RbtLineLevel", lineLevel);
                _dBContext.AddParameters("RbtAccountSets", accountSets);
                _dBContext.AddParameters("RbtAssets", assets);
                _dBContext.AddParameters("RbtItem", item);
                _dBContext.AddParameters("RbtService", service);
                _dBContext.AddParameters("RbtAll", all);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQSalesName", salesName);
                _dBContext.AddParameters("SQSalesDocName", salesDocName);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsSalesDetailRptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                // Rethrows the caught exception object unchanged to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// Summary counterpart to DetailReport: identical parameter names and order, but a
        /// different procedure and result entity.
        /// </summary>
        public IEnumerable<SalesPersonsSalesSummaryRptEntity> SummaryReport(bool lineLevel, bool accountSets, bool assets, bool item, bool service,
            bool all, DateTime start, DateTime end, string salesName, string salesDocName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonSalesSummary";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("RbtLineLevel", lineLevel);
                _dBContext.AddParameters("RbtAccountSets", accountSets);
                _dBContext.AddParameters("RbtAssets", assets);
                _dBContext.AddParameters("RbtItem", item);
                _dBContext.AddParameters("RbtService", service);
                _dBContext.AddParameters("RbtAll", all);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQSalesName", salesName);
                _dBContext.AddParameters("SQSalesDocName", salesDocName);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsSalesSummaryRptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptSalesPersonsSalesService() : base(false)
        {
        }
    }
}
