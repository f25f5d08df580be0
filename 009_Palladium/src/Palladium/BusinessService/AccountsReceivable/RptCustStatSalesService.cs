/*
 * Serves the customer statement and sales report. GetCustStatSalesCustData fills the customer
 * picker, and every other method calls the single procedure SPCustStatSales, where the Opt value
 * picks what it returns: company data, customer data, logo data, the customer's currency or the
 * statement lines. The caller chooses Opt; each method only sets the parameters that option needs
 * and reads the result as a DataTable, a DataSet or a single string. All of them use the
 * _dBContext inherited from BaseService, or the one built from a non-empty connection string in
 * the constructor.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Entities = Palladium.Entities.AccountsReceivable;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCustStatSalesService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;
        
     
        /// <summary>
        /// Loads company settings through a CommonService on an empty connection string and keeps
        /// the inherited context.
        /// </summary>
        public RptCustStatSalesService()
            : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// Settings and, when the string is non-empty, the data context both use the given
        /// connection string.
        /// </summary>
        public RptCustStatSalesService(string connectionString)
          : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }

        #region "Public Methods"
        /// <summary>
        /// Returns customers for the picker; consolidated is an int passed straight through as
        /// SQConsolidated, and a null search text becomes SQL NULL.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustStatSalesCustData(bool isOptSearch, string searchTextCustomer, int consolidated, bool isShowCustInactiveChecked, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetCustStatSalesCustData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                _dBContext.AddParameters("SearchText", searchTextCustomer ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQConsolidated", consolidated);
                _dBContext.AddParameters("IsCheckedInActive", isShowCustInactiveChecked);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends only Opt and returns the first result as a DataTable.
        /// </summary>
        public DataTable GetCompanyData(int Opt)
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", Opt);

                // Unlike the entity queries, this overload takes the procedure name and the
                // parameter list rather than a command and an array.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns every result set for the chosen Opt as a DataSet; a null customer name is sent
        /// as SQL NULL.
        /// </summary>
        public DataSet GetCustomerReportData(int Opt, string customername)
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", Opt);
                _dBContext.AddParameters("SQCustName", customername ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends Opt and the display-logo flag and returns the DataSet that carries the company
        /// logo data.
        /// </summary>
        public DataSet GetCompanyImageLogoReportData(int Opt, bool bitDisplayLogo)
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", Opt);
                _dBContext.AddParameters("SQbitDisplayLogo", bitDisplayLogo);

                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads the customer's currency as a single string.
        /// </summary>
        public string GetCustomerCurrencyReportData(int Opt, string customername)
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", Opt);
                _dBContext.AddParameters("SQCustName", customername ?? (object)DBNull.Value);

                // FirstOrDefault takes the first value returned and yields null when the procedure
                // returns no rows.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the statement lines for one customer and date range as a DataTable.
        /// </summary>
        public DataTable GetCustomerSalesStatementsReportData(int Opt, string customername, DateTime startdate, DateTime finishdate, int consolidated)
        {
            try
            {
                _dBContext.ProcedureName = "SPCustStatSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", Opt);
                // These values go in as given: a null name is not swapped for DBNull, and the
                // dates are DateTime values rather than the formatted text used elsewhere.
                _dBContext.AddParameters("SQCustName", customername);
                _dBContext.AddParameters("SQStart", startdate);
                _dBContext.AddParameters("SQEnd", finishdate);
                _dBContext.AddParameters("SQConsolidated", consolidated);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
