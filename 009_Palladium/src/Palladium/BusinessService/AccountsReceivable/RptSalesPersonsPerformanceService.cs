/*
 * Runs the accounts-receivable salesperson performance reports against the database and returns
 * typed rows. Apart from the generic grid method, each report sets a stored procedure name on the
 * shared context inherited from BaseService, rebuilds its parameters with CreateParameters, and
 * executes it. Seven of them take the same reference, start, end and line-level values under the
 * names SQRef, SQStart, SQEnd and SQLineLevel and differ only in procedure and entity type. The
 * grid method instead forwards a caller-built statement to ExecuteStetement and maps rows to a
 * caller-chosen type. Because the procedure name and parameters live on the shared context, each
 * call must complete before the next one on the same instance sets them.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptSalesPersonsPerformanceService:BaseService
    {
        /// <summary>
        /// Hands the caller's statement text to ExecuteStetement as its only argument and maps the
        /// rows onto T, so T has to match the columns the statement returns.
        /// </summary>
        public IEnumerable<T> SalesPersonsPerformanceGrid<T>(string sqlquery)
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
        /// Produces the ungrouped summary via RptARSalesPersonPerfSumUnGroup; start and end are
        /// sent as DateTime values unchanged, so any time-of-day part reaches the procedure exactly
        /// as the caller built it.
        /// </summary>
        public IEnumerable<SalesPersonsPerfSumEntity> SalesPersonsPerfSumReport(string reference, DateTime start, DateTime end, bool lineLevel)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonPerfSumUnGroup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQRef", reference);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQLineLevel", lineLevel);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsPerfSumEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                // Rethrows the same exception object with no logging or recovery, as in every
                // query method of this class.
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same four arguments as SalesPersonsPerfSumReport but runs
        /// RptARSalesPersonPerfSumGrpInvCatgory and maps to SalesPersonsPrefGSumEntity.
        /// </summary>
        public IEnumerable<SalesPersonsPrefGSumEntity> SalesPersonsPrefGSumReport(string reference, DateTime start, DateTime end, bool lineLevel)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonPerfSumGrpInvCatgory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQRef", reference);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQLineLevel", lineLevel);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsPrefGSumEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Detail counterpart of the ungrouped summary: same four arguments, sent to
        /// RptARSalesPersonPerfDetailUnGrpInv.
        /// </summary>
        public IEnumerable<SalesPersonsPrefEntity> SalesPersonsPrefReport(string reference, DateTime start, DateTime end, bool lineLevel)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonPerfDetailUnGrpInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQRef", reference);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQLineLevel", lineLevel);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsPrefEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Detail counterpart of the grouped summary, sent to
        /// RptARSalesPersonPerfDetailGrpInvCategory with the same four arguments.
        /// </summary>
        public IEnumerable<SalesPersonsPerfGEntity> SalesPersonsPerfGReport(string reference, DateTime start, DateTime end, bool lineLevel)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonPerfDetailGrpInvCategory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQRef", reference);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQLineLevel", lineLevel);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsPerfGEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs RptARSalesPersonPerfDetailAC with the full four-argument set and maps the rows to
        /// SalesPersonsPrefAdjEntity.
        /// </summary>
        public IEnumerable<SalesPersonsPrefAdjEntity> SalesPersonsPrefAdjReport(string reference, DateTime start, DateTime end, bool lineLevel)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonPerfDetailAC";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQRef", reference);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQLineLevel", lineLevel);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsPrefAdjEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends only SQStart and SQEnd, with no reference or line-level value added, and maps the
        /// rows to SalesPersonsPerfPurchAdjEntity; the procedure name is the same one
        /// SalesPersonsPrefAdjReport sets.
        /// </summary>
        public IEnumerable<SalesPersonsPerfPurchAdjEntity> SalesPersonsPerfPurchAdjReport(DateTime start, DateTime end)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonPerfDetailAC";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsPerfPurchAdjEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The IF and else drill-down reports take identical arguments and differ only in procedure
        /// name and entity type; nothing here chooses between them, so that choice rests with the
        /// caller.
        /// </summary>
        public IEnumerable<SalesPersonsPerfIFDrillEntity> SalesPersonsPerfIFDrillReport(string reference, DateTime start, DateTime end, bool lineLevel)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonPerfIFDrillDown";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQRef", reference);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQLineLevel", lineLevel);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsPerfIFDrillEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Else branch of the drill-down, run through RptARSalesPersonPerfelseDrillDown.
        /// </summary>
        public IEnumerable<SalesPersonsPerfElseDrillEntity> SalesPersonsPerfElseDrillReport(string reference, DateTime start, DateTime end, bool lineLevel)
        {
            try
            {
                _dBContext.ProcedureName = "RptARSalesPersonPerfelseDrillDown";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQRef", reference);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQLineLevel", lineLevel);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsPerfElseDrillEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 

        public RptSalesPersonsPerformanceService() : base(false)
        {
        }
    }
}
