/*
 * Gets the rebate income report's data through stored procedures. Each method loads a procedure
 * name and its parameters into the _dBContext it inherits from BaseService, runs the procedure and
 * reads the rows into a list. Because the procedure and parameter list live on that shared
 * context, each call must set them in order and finish before another call on the same instance
 * starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// Rebate income report: the rebates, the vendors to pick from and the report rows, one procedure per method.
    /// </summary>
    public class APRebateIncomeReportService : BaseService
    {
        public APRebateIncomeReportService() : base(false)
        {
        }

        public IEnumerable<APRebateIncomeReportEntity> GetRebateReportData(string qualiRebate, string showType, bool chkShowary, DateTime dteFrom, DateTime dteTo)
        {
            // The procedure name is set first. CreateParameters then starts this call's parameter
            // list, before any values are added.
            _dBContext.ProcedureName = "GetRebateReportData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("QualiRebate", qualiRebate);
            _dBContext.AddParameters("ShowType", showType);
            // The flag is passed as a bool value; its meaning is decided inside the procedure.
            _dBContext.AddParameters("ChkShowary", chkShowary);
            _dBContext.AddParameters("DteFrom", dteFrom);
            _dBContext.AddParameters("DteTo", dteTo);
            // ToList reads all the rows now, before the context is given another procedure.
            return _dBContext.ExecWithStoreProcedure<APRebateIncomeReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public IEnumerable<VendorEntity> LoadVendors(bool chkActiveVendors, string activeAsOfDate, bool chkAllVendors, string strWhereClause)
        {
            _dBContext.ProcedureName = "GetRebateReportVendors";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("ChkActiveVendors", chkActiveVendors);
            _dBContext.AddParameters("ActiveAsOfDate", activeAsOfDate);
            _dBContext.AddParameters("ChkAllVendors", chkAllVendors);
            // The where-clause text goes to the procedure as a parameter value. How it filters is
            // up to the procedure.
            _dBContext.AddParameters("WhereClause", strWhereClause);
            return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public IEnumerable<APRebateIncomeReportEntity> LoadRebates(string qualiRebate, bool chkShowary, string strWhereClause)
        {
            _dBContext.ProcedureName = "GetRebateReportRebates";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("QualiRebate", qualiRebate);
            _dBContext.AddParameters("ChkShowary", chkShowary);
            _dBContext.AddParameters("WhereClause", strWhereClause);
            // Uses the same entity type as the report rows.
            return _dBContext.ExecWithStoreProcedure<APRebateIncomeReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }
    }
}
