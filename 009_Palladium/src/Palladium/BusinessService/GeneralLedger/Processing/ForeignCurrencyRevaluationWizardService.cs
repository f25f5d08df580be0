/*
 * Supplies the data used for foreign currency revaluation: the exchange rate of a currency on a
 * date, the company option flags, and a table of revaluation details. The rate and the details
 * come from stored procedures on the inherited context. The company options are read with LINQ
 * from the tblCoOpt table.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Processing
{
    public class ForeignCurrencyRevaluationWizardService: BaseService
    {
        public ForeignCurrencyRevaluationWizardService() : base(false)
        {
        }
        public decimal GetCurrencyRateExc(string custCurrencyCode, DateTime revaluationDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetCurrencyRateExc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustCurrencyCode", custCurrencyCode);
                _dBContext.AddParameters("RevaluationDate", revaluationDate);
                // When the procedure returns no rate, FirstOrDefault yields 0, so the caller gets
                // a rate of 0 instead of an exception.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public CoOptEntity FetchCompanyData()
        {
            try
            {
                // Only the first tblCoOpt row is used, and just its four journal-related flags are
                // copied. If the table is empty, the result is null.
                CoOptEntity entity = _dBContext.Repository<Model.tblCoOpt>().Table().Select(item => new CoOptEntity
                {
                    PCJournal = item.bitPCJournal,
                    JELinked = item.bitJELinked,
                    ProjJournal = item.bitProjJournal,
                    PCAllocPerc = item.bitPCAllocPerc
                }).FirstOrDefault();
                return entity;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        /// <summary>
        /// FinancialYearCurrent is false unless the caller passes true.
        /// </summary>
        public DataTable GetForeignRevaluationDetails(string invToFind, string AccountFor, DateTime RevaluationDate, String HomeCurrency, Boolean FinancialYearCurrent = false)
        {
            try
            {
                _dBContext.ProcedureName = "GetForeignCurrencyRevaluationDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQinvToFind", invToFind);
                _dBContext.AddParameters("SQAccount", AccountFor);
                _dBContext.AddParameters("SQRevauationDate", RevaluationDate);
                _dBContext.AddParameters("SQHomeCurrency", HomeCurrency);
                _dBContext.AddParameters("SQFinancialYearCurrent", FinancialYearCurrent);
                // Unlike the other calls, this one passes the procedure name and the parameter
                // collection directly and returns the rows as an untyped DataTable.
                DataTable dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                return dt;
            }
            catch(Exception Ex)
            {
                throw Ex;
            }
        }

    }
}
