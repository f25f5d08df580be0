/*
 * Fetches accounts-receivable call sheet rows by running named stored procedures through the
 * _dBContext object inherited from BaseService. Every method works that shared object in the same
 * order: it sets ProcedureName, calls CreateParameters, adds named values, then passes
 * GetExecuteSqlCommand() and the parameter array to ExecWithStoreProcedure, which returns rows
 * typed as the requested entity. The procedure name and the parameter list live on _dBContext and
 * not in locals, so each call replaces the previous call's setup. Calls on one instance therefore
 * have to run one at a time. The grid methods feed the search lists, while the FilterBy methods
 * and their R twins return report rows. The two RecPeriod overloads either run a statement the
 * caller supplies or read the period values. Any exception is caught and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Palladium.Model;
using Palladium.Entities;
using Palladium.Model.DBContext;
using Palladium.Entities.Inventory;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCallSheetService : BaseService
    {        

        /// <summary>
        /// All three arguments pass straight through as SQ-prefixed parameters. Search and userName
        /// are not checked here before they are added.
        /// </summary>
        public IEnumerable<RptCallSheetGridEntity> CallSheetAllCustomers(string search, string userName, bool bitCondition)
        {
            try
            {
                // The return statement calls GetExecuteSqlCommand only after this name and the
                // parameters are in place, so the command it yields reflects this call's setup.
                _dBContext.ProcedureName = "RptARCallSheetAllCustomers";
                // The AddParameters calls below depend on this running first. The same order
                // repeats in every method of the file except the parameterless RecPeriod.
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQSearchBy", search);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQBitCondition", bitCondition);

                // ToArray builds a new array from the values added above, and that array is what
                // the executor receives.
                return _dBContext.ExecWithStoreProcedure<RptCallSheetGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Nothing is absorbed here, so callers must handle database errors themselves.
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same inputs and parameter names as CallSheetAllCustomers; only the procedure
        /// differs.
        /// </summary>
        public IEnumerable<RptCallSheetGridEntity> CallSheetCategory(string search, string userName, bool bitCondition)
        {
            try
            {
                _dBContext.ProcedureName = "RptARCallSheetCategory";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQSearchBy", search);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQBitCondition", bitCondition);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike the customer and category lookups, this method sends no SQUserName parameter.
        /// </summary>
        public IEnumerable<RptCallSheetGridEntity> CallSheetDepartment(string search, bool bitCondition)
        {
            try
            {
                // Procedure names are matched as written. Changing this string without renaming
                // the procedure would break the lookup.
                _dBContext.ProcedureName = "RptARCallSheetDeptartments";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQSearchBy", search);
                _dBContext.AddParameters("SQBitCondition", bitCondition);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no arguments. The parameter list is still created and passed, just with no values
        /// added.
        /// </summary>
        public IEnumerable<RptCallSheetGridEntity> GetESDKENYA()
        {
            try
            {
                _dBContext.ProcedureName = "GetESDKENYA";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptCallSheetGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike the other string lookups here, a null barcode or part number is turned into
        /// DBNull.Value before it is added, so a missing value reaches the procedure as SQL NULL.
        /// </summary>
        public IEnumerable<RptCallSheetGridEntity> GetESDKENYABARCODE(string SQBarCode, string SQPartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetESDKENYABARCODE";
                _dBContext.CreateParameters();
                // The (object) cast is needed because the conditional's two branches, DBNull and
                // string, would otherwise have no common type. For example,
                // GetESDKENYABARCODE(null, "X1") sends SQBarCode = NULL and SQPartNum = 'X1'.
                _dBContext.AddParameters("SQBarCode", SQBarCode == null ? System.DBNull.Value : (object)SQBarCode);
                _dBContext.AddParameters("SQPartNum", SQPartNum == null ? System.DBNull.Value : (object)SQPartNum);
                return _dBContext.ExecWithStoreProcedure<RptCallSheetGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes only search and bitCondition, like CallSheetDepartment, so no user name is sent.
        /// </summary>
        public IEnumerable<RptCallSheetGridEntity> CallSheetSalesPersons(string search, bool bitCondition)
        {
            try
            {
                _dBContext.ProcedureName = "RptARCallSheetSalesPersons";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQSearchBy", search);
                _dBContext.AddParameters("SQBitCondition", bitCondition);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs SQL text built by the caller through the ExecuteStetement procedure, passing the
        /// whole statement as the single sqlquery parameter. The text is passed on exactly as
        /// given, and T must match the columns the statement returns.
        /// </summary>
        public IEnumerable<T> RecPeriod<T>(string sqlquery)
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
        /// This overload takes no input. It does not call CreateParameters; it clears any existing
        /// list, skipping the clear when Parameters is null. It then passes a fresh empty array
        /// rather than Parameters.ToArray(), so RptARCallSheetPeriod receives no parameters
        /// whatever the shared list held.
        /// </summary>
        public IEnumerable<RptCallSheetValuesEntity> RecPeriod()
        {
            try
            {
                _dBContext.ProcedureName = "RptARCallSheetPeriod";
                _dBContext.Parameters?.Clear();
                return _dBContext.ExecWithStoreProcedure<RptCallSheetValuesEntity>(_dBContext.GetExecuteSqlCommand(), new object[0]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns report rows for the category view. All seven inputs are forwarded by name
        /// exactly as given, with no conversion or defaulting in C#.
        /// </summary>
        public IEnumerable<RptCallSheetReportEntity> CallSheetFilterByCategory(bool netValue, bool all, string userName, DateTime asAt, DateTime paidIn, int intTransType, string oldItem)
        {
            try
            {
                _dBContext.ProcedureName = "rptARCallSheetFilterByCategory";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQOptNetValue", netValue);
                _dBContext.AddParameters("SQOptAll", all);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQPaidIn", paidIn);
                _dBContext.AddParameters("SQintTransType", intTransType);
                _dBContext.AddParameters("SQOldItem", oldItem);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Takes the same parameters as CallSheetFilterByCategory; only the procedure name differs.
        /// A parameter added to one of these methods is not picked up by its twin.
        /// </summary>
        public IEnumerable<RptCallSheetReportEntity> CallSheetFilterByCategoryR(bool netValue, bool all, string userName, DateTime asAt, DateTime paidIn, int intTransType, string oldItem)
        {
            try
            {
                _dBContext.ProcedureName = "rptARCallSheetFilterByCategoryR";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQOptNetValue", netValue);
                _dBContext.AddParameters("SQOptAll", all);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQPaidIn", paidIn);
                _dBContext.AddParameters("SQintTransType", intTransType);
                _dBContext.AddParameters("SQOldItem", oldItem);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Customer view, with the same seven arguments and parameter names as the category pair.
        /// </summary>
        public IEnumerable<RptCallSheetReportEntity> CallSheetFilterByCustomer(bool netValue, bool all, string userName, DateTime asAt, DateTime paidIn, int intTransType, string oldItem)
        {
            try
            {
                _dBContext.ProcedureName = "rptARCallSheetFilterByCustomer";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQOptNetValue", netValue);
                _dBContext.AddParameters("SQOptAll", all);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQPaidIn", paidIn);
                _dBContext.AddParameters("SQintTransType", intTransType);
                _dBContext.AddParameters("SQOldItem", oldItem);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// R twin of the customer filter, with identical arguments and parameter names.
        /// </summary>
        public IEnumerable<RptCallSheetReportEntity> CallSheetFilterByCustomerR(bool netValue, bool all, string userName, DateTime asAt, DateTime paidIn, int intTransType, string oldItem)
        {
            try
            {
                _dBContext.ProcedureName = "rptARCallSheetFilterByCustomerR";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQOptNetValue", netValue);
                _dBContext.AddParameters("SQOptAll", all);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQPaidIn", paidIn);
                _dBContext.AddParameters("SQintTransType", intTransType);
                _dBContext.AddParameters("SQOldItem", oldItem);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The department filters take six arguments. There is no userName, so SQUserName is not
        /// sent, matching CallSheetDepartment.
        /// </summary>
        public IEnumerable<RptCallSheetReportEntity> CallSheetFilterByDept(bool netValue, bool all, DateTime asAt, DateTime paidIn, int intTransType, string oldItem)
        {
            try
            {
                _dBContext.ProcedureName = "rptARCallSheetFilterByDept";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQOptNetValue", netValue);
                _dBContext.AddParameters("SQOptAll", all);
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQPaidIn", paidIn);
                _dBContext.AddParameters("SQintTransType", intTransType);
                _dBContext.AddParameters("SQOldItem", oldItem);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// R twin of the department filter, with the same six parameters.
        /// </summary>
        public IEnumerable<RptCallSheetReportEntity> CallSheetFilterByDeptR(bool netValue, bool all, DateTime asAt, DateTime paidIn, int intTransType, string oldItem)
        {
            try
            {
                _dBContext.ProcedureName = "rptARCallSheetFilterByDeptR";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQOptNetValue", netValue);
                _dBContext.AddParameters("SQOptAll", all);
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQPaidIn", paidIn);
                _dBContext.AddParameters("SQintTransType", intTransType);
                _dBContext.AddParameters("SQOldItem", oldItem);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sales person filter, with seven arguments including userName.
        /// </summary>
        public IEnumerable<RptCallSheetReportEntity> CallSheetFilterBySalesPersons(bool netValue, bool all, string userName, DateTime asAt, DateTime paidIn, int intTransType, string oldItem)
        {
            try
            {
                _dBContext.ProcedureName = "rptARCallSheetFilterBySalesPersons";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQOptNetValue", netValue);
                _dBContext.AddParameters("SQOptAll", all);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQPaidIn", paidIn);
                _dBContext.AddParameters("SQintTransType", intTransType);
                _dBContext.AddParameters("SQOldItem", oldItem);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// R twin of the sales person filter, with identical parameters.
        /// </summary>
        public IEnumerable<RptCallSheetReportEntity> CallSheetFilterBySalesPersonsR(bool netValue, bool all, string userName, DateTime asAt, DateTime paidIn, int intTransType, string oldItem)
        {
            try
            {
                _dBContext.ProcedureName = "rptARCallSheetFilterBySalesPersonsR";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQOptNetValue", netValue);
                _dBContext.AddParameters("SQOptAll", all);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQPaidIn", paidIn);
                _dBContext.AddParameters("SQintTransType", intTransType);
                _dBContext.AddParameters("SQOldItem", oldItem);

                return _dBContext.ExecWithStoreProcedure<RptCallSheetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes false to BaseService, as every service in these files does; the flag's effect is
        /// defined in BaseService.
        /// </summary>
        public RptCallSheetService() : base(false)
        {
        }
    }
}
