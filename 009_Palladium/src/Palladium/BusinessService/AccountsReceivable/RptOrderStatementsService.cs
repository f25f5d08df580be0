/*
 * Runs accounts-receivable order statement report queries through the database context inherited
 * from BaseService and returns the rows mapped to entity types. Every query method except
 * OrderStatSPCustStateOrdersOpt5 follows one sequence on that shared context: set ProcedureName,
 * reset the parameter list with CreateParameters, add named parameters, then pass the built
 * command and the parameter array to ExecWithStoreProcedure. The procedure name and parameters are
 * stored on the context rather than held locally, so one call has to finish building and executing
 * before another begins on the same instance. The generic methods hand a caller-built statement to
 * the ExecuteStetement procedure and let the caller choose the row type, while the others call
 * fixed procedures with typed arguments.
 */
using System;
using System.Collections.Generic;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptOrderStatementsService : BaseService
    {

        /// <summary>
        /// Sends the caller's full statement text as the single sqlquery argument to
        /// ExecuteStetement and maps the result rows onto T, so T's members must match the columns
        /// that statement returns. OrderStatSPCustStateOrdersOpt2, Opt6, Opt7 and Opt8 have exactly
        /// the same body.
        /// </summary>
        public IEnumerable<T> OrderStatementsServiceGridEnable<T>(string sqlquery)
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
                // Rethrows the caught exception object to the caller with no logging or recovery;
                // the same catch ends every query method in this class.
                throw ex;
            }
        }
        /// <summary>
        /// Passes all five filter values to RptAROrderStatementGridLoad unchanged; consolidated is
        /// an int while the other flags are Boolean, so callers supply whatever numeric value the
        /// procedure expects.
        /// </summary>
        public IEnumerable<RptOrderStatementGridEntity> OrderStatementGrid(Boolean search, string searchText, Boolean inActive, string userName, int consolidated)
        {
            try
            {
                _dBContext.ProcedureName = "RptAROrderStatementGridLoad";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQSearch", search);
                _dBContext.AddParameters("SQSearchText", searchText);
                _dBContext.AddParameters("SQInActive", inActive);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQConsolidated", consolidated);
                return _dBContext.ExecWithStoreProcedure<RptOrderStatementGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
 
        /// <summary>
        /// Fetches statement orders through SPCustStatOrdersOpt1 using only the consolidated value
        /// and the customer string as arguments.
        /// </summary>
        public IEnumerable<RptOrderStatSPCustStateOrdersOpt1Entity> OrderStatSPCustStateOrdersOpt1(int consolidated, string customer)
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatOrdersOpt1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQConsolidated", consolidated);
                _dBContext.AddParameters("SQCustomer", customer);
                return _dBContext.ExecWithStoreProcedure<RptOrderStatSPCustStateOrdersOpt1Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Passes Opt straight through to SPCustStatOrders with the other three arguments; whatever
        /// Opt is, the rows are mapped to RptOrderStatSPCustStateOrdersOpt1Entity, so the columns
        /// the procedure returns must fit that type.
        /// </summary>
        public IEnumerable<RptOrderStatSPCustStateOrdersOpt1Entity> OrderStatSPCustStateOrders(int Opt, int SQConsolidated, string SQCustomer, Boolean SQbitDisplayLogo)
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatOrders";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", Opt);
                _dBContext.AddParameters("SQConsolidated", SQConsolidated);
                _dBContext.AddParameters("SQCustomer", SQCustomer);
                _dBContext.AddParameters("SQbitDisplayLogo", SQbitDisplayLogo);
                return _dBContext.ExecWithStoreProcedure<RptOrderStatSPCustStateOrdersOpt1Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes the same two arguments as OrderStatSPCustStateOrdersOpt1 but runs
        /// SPCustStatOrdersOpt4 and maps to the Opt4 entity type.
        /// </summary>
        public IEnumerable<RptOrderStatSPCustStateOrdersOpt4Entity> OrderStatSPCustStateOrdersOpt4(int consolidated, string customer)
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatOrdersOpt4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQConsolidated", consolidated);
                _dBContext.AddParameters("SQCustomer", customer);
                return _dBContext.ExecWithStoreProcedure<RptOrderStatSPCustStateOrdersOpt4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<RptOrderStatSPCustStateOrdersOpt5Entity> OrderStatSPCustStateOrdersOpt5()
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatOrdersOpt5";
                // Empties the parameter list left on the shared context instead of calling
                // CreateParameters, and the call below sends an empty argument array, so
                // SPCustStatOrdersOpt5 runs with no arguments.
                _dBContext.Parameters.Clear();
                return _dBContext.ExecWithStoreProcedure<RptOrderStatSPCustStateOrdersOpt5Entity>(_dBContext.GetExecuteSqlCommand(), new object[0]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Identical to OrderStatementsServiceGridEnable: the statement text comes from the caller
        /// and only the method name differs.
        /// </summary>
        public IEnumerable<T> OrderStatSPCustStateOrdersOpt2<T>(string sqlquery)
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
        public IEnumerable<T> OrderStatSPCustStateOrdersOpt7<T>(string sqlquery)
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
        public IEnumerable<T> OrderStatSPCustStateOrdersOpt8<T>(string sqlquery)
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
        public IEnumerable<T> OrderStatSPCustStateOrdersOpt6<T>(string sqlquery)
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

        public RptOrderStatementsService() : base(false)
        {
        }
    }

}
