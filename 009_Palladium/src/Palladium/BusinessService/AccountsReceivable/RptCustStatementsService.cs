/*
 * Supplies the data for customer statements and their related lists, mapping each stored procedure
 * or table query to typed rows, a string, a DataSet or a DataTable. Procedure calls share the
 * inherited _dBContext: a method assigns ProcedureName, calls CreateParameters, adds named values
 * and then executes. Because of that shared state, calls on one instance must not overlap. Most
 * statement queries add the fixed TYPENATIONALCUSTOMER value, and some also add fixed transaction
 * types, alongside caller input. The last four methods fetch per-document data by document number
 * or name. Every method catches any exception and rethrows it to the caller.
 */
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCustStatementsService : BaseService
    {
        /// <summary>
        /// Method description : Cal the sp rptGetCustStatementsSetup
        /// </summary>
        /// <param name="intType">
        ///             If  customer statement then = 0.
        ///             If  Unpaid/Paid Docs        = 1.
        ///             If  Unpaid Docs Only        = 2.
        ///             If  Paid Docs Only          = 3.
        ///             If  Overdue Docs Only       = 4.
        ///             If  Credit limit Overdue    = 5.</param>
        /// <param name="StatementDate"></param>
        /// <param name="IsBPToolsMode"></param>
        /// <param name="UserName"></param>
        /// <param name="IsShowCustInactiveChecked"></param>
        /// <param name="IsHirePurchase"></param>
        /// <param name="SelectedViewTearms"></param>
        /// <param name="SQOmit"></param>
        /// <param name="NumOmitValue"></param>
        /// <param name="isCheckedSearch"></param>
        /// <param name="searchTextForCustomer"></param>
        /// <param name="IsAdjustStatementtotalswithSalesOrder"></param>
        /// <param name="SQSortType"></param>
        /// <param name="OpenSalesOrder"></param>
        /// <returns></returns>
        public IEnumerable<Entities.CustomerStatementEntity> LoadItems(int intType, DateTime StatementDate, bool IsBPToolsMode, string UserName, bool IsShowCustInactiveChecked, bool IsHirePurchase, string SelectedViewTearms, int SQOmit, int NumOmitValue, bool isCheckedSearch, string searchTextForCustomer, bool IsAdjustStatementtotalswithSalesOrder, int SQSortType,bool OpenSalesOrder)
        {
            try
            {
                this._dBContext.ProcedureName = "rptGetCustStatementsSetup";
                this._dBContext.CreateParameters();
                // intType goes through as SQType with no range check, so any integer the caller
                // supplies reaches the procedure as is.
                this._dBContext.AddParameters("SQType", intType);
                this._dBContext.AddParameters("SQDate", StatementDate);
                this._dBContext.AddParameters("SQBPTools", IsBPToolsMode);
                this._dBContext.AddParameters("SQUserName", UserName);
                this._dBContext.AddParameters("SQInactive", IsShowCustInactiveChecked);
                this._dBContext.AddParameters("SQIsHP", IsHirePurchase);
                // A null terms selection is sent as DBNull.Value so the procedure receives SQL
                // NULL. The cast to object gives both branches of the conditional a common type,
                // which C# needs for the expression to compile.
                this._dBContext.AddParameters("SQTerm", SelectedViewTearms == null ? DBNull.Value : (object)SelectedViewTearms);
                // SQOmit takes the caller's integer, while NumOmitValue travels under the name
                // SQBalance. Renaming either side breaks the match with the procedure's parameter
                // names.
                this._dBContext.AddParameters("SQOmit", SQOmit);
                this._dBContext.AddParameters("SQBalance", NumOmitValue);
                // The search text is added whether or not isCheckedSearch is true, and null is not
                // converted here. The procedure receives both values and decides whether the text
                // applies.
                this._dBContext.AddParameters("SQSearch", isCheckedSearch);
                this._dBContext.AddParameters("SQSearchBy", searchTextForCustomer);
                this._dBContext.AddParameters("SQBalIncludeSO", IsAdjustStatementtotalswithSalesOrder);
                this._dBContext.AddParameters("SQSortType", SQSortType);
                this._dBContext.AddParameters("SQOpenSalesOrders", OpenSalesOrder);
                // Rows are mapped onto CustomerStatementEntity. The parameter array is copied from
                // the context at this point, after all fourteen values have been added.
                return _dBContext.ExecWithStoreProcedure<Entities.CustomerStatementEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the active document level flag
        /// </summary>
        /// <returns></returns>
        public bool ActiveDocumentLevelFlg()
        {
            try
            {
                // Reads bitARSalesPersonLevel, as the profitability service does; with no tblCoOpt
                // row it returns false.
                return _dBContext.Repository<Palladium.Model.tblCoOpt>().Table().Select(col => col.bitARSalesPersonLevel).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the company list data for the report
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CompanyListReportDataEntity> GetCompanyList()
        {
            try
            {
                // Nothing is added after CreateParameters, so the procedure runs with an empty
                // parameter array.
                this._dBContext.ProcedureName = "rptARGetCustomerList";
                this._dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<CompanyListReportDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get the Department List report data
        /// </summary>
        /// <param name="IsOmitZeroBalanceOnly"></param>
        /// <param name="IsOmitLessthan"></param>
        /// <param name="NumOmitValue"></param>
        /// <param name="StatementDate"></param>
        /// <param name="SelectedViewTearms"></param>
        /// <param name="IsBPToolsMode"></param>
        /// <param name="UserName"></param>
        /// <param name="IsShowCustInactiveChecked"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public IEnumerable<DepartmentListReportDataEntity> GetDepartmentList(bool IsOmitZeroBalanceOnly,
        bool IsOmitLessthan,int NumOmitValue, DateTime StatementDate, string SelectedViewTearms,
        bool IsBPToolsMode, string UserName,bool IsShowCustInactiveChecked,string ItemList)
        {
            try
            {
                this._dBContext.ProcedureName = "rptARGetDepartmentList";
                this._dBContext.CreateParameters();
                // The two omit flags and the numeric threshold are sent independently, so both
                // flags may be true at once. How they combine is left to the procedure.
                this._dBContext.AddParameters("optOmitZero", IsOmitZeroBalanceOnly);
                this._dBContext.AddParameters("optOmitLesser", IsOmitLessthan);
                this._dBContext.AddParameters("nudOmitLess", NumOmitValue);
                // SQConsolidated always takes the fixed TYPENATIONALCUSTOMER value from mEntEnums
                // and never comes from caller input.
                this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);
                this._dBContext.AddParameters("SQFinish", StatementDate);
                this._dBContext.AddParameters("cboTerms", SelectedViewTearms);
                this._dBContext.AddParameters("IsInactive", IsShowCustInactiveChecked);
                this._dBContext.AddParameters("blnBPToolsMode", IsBPToolsMode);
                this._dBContext.AddParameters("SQUserName", UserName);
                this._dBContext.AddParameters("ItemList", ItemList);
                return _dBContext.ExecWithStoreProcedure<DepartmentListReportDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the catagories List report data
        /// </summary>
        /// <param name="IsOmitZeroBalanceOnly"></param>
        /// <param name="IsOmitLessthan"></param>
        /// <param name="NumOmitValue"></param>
        /// <param name="StatementDate"></param>
        /// <param name="SelectedViewTearms"></param>
        /// <param name="IsBPToolsMode"></param>
        /// <param name="UserName"></param>
        /// <param name="IsShowCustInactiveChecked"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public IEnumerable<DepartmentListReportDataEntity> GetCatagoriestList(bool IsOmitZeroBalanceOnly,
        bool IsOmitLessthan, int NumOmitValue, DateTime StatementDate, string SelectedViewTearms,
        bool IsBPToolsMode, string UserName, bool IsShowCustInactiveChecked, string ItemList)
        {
            try
            {
                // This builds exactly the same ten parameters as GetDepartmentList and maps to the
                // same DepartmentListReportDataEntity, differing only in the procedure it names.
                // Keep the two parameter lists in step when changing either.
                this._dBContext.ProcedureName = "rptARGetCatagoriesList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("optOmitZero", IsOmitZeroBalanceOnly);
                this._dBContext.AddParameters("optOmitLesser", IsOmitLessthan);
                this._dBContext.AddParameters("nudOmitLess", NumOmitValue);
                this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);
                this._dBContext.AddParameters("SQFinish", StatementDate);
                this._dBContext.AddParameters("cboTerms", SelectedViewTearms);
                this._dBContext.AddParameters("IsInactive", IsShowCustInactiveChecked);
                this._dBContext.AddParameters("blnBPToolsMode", IsBPToolsMode);
                this._dBContext.AddParameters("SQUserName", UserName);
                this._dBContext.AddParameters("ItemList", ItemList);
                return _dBContext.ExecWithStoreProcedure<Entities.AccountsReceivable.DepartmentListReportDataEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the CustomerStat report data; When Atcriteria=as at statement date ,intTransType=0 and  SQIsShowOpenSalesOrders is checked
        /// </summary>
        /// <param name="IsDisplayOpenSalesOrders"></param>
        /// <param name="IsUseCalandarAging"></param>
        /// <param name="IsAdjustStatementtotalswithSalesOrder"></param>
        /// <param name="intPeriod1"></param>
        /// <param name="intPeriod2"></param>
        /// <param name="intPeriod3"></param>
        /// <param name="StartDate"></param>
        /// <param name="StatementDate"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public IEnumerable<CustomerStatReportDataEntity> GetCustomerStatReportDataList(bool IsDisplayOpenSalesOrders,bool IsUseCalandarAging,
            bool IsAdjustStatementtotalswithSalesOrder,int intPeriod1,int intPeriod2,int intPeriod3,DateTime StartDate,DateTime StatementDate,string ItemList)
             {
                try
                {
                    this._dBContext.ProcedureName = "rptARGetCustomerStatReportDataList";
                    this._dBContext.CreateParameters();
                    // The three aging periods go through as plain integers. ItemList is sent as
                    // SQCustName here, whereas the other statement queries in this class send it
                    // as SQCustID.
                    this._dBContext.AddParameters("chkOpenSalesOrder", IsDisplayOpenSalesOrders);
                    this._dBContext.AddParameters("chkUseCalAge", IsUseCalandarAging);
                    this._dBContext.AddParameters("chkAffectBalanceWithSOCR", IsAdjustStatementtotalswithSalesOrder);
                    this._dBContext.AddParameters("SQPeriod1", intPeriod1);
                    this._dBContext.AddParameters("SQPeriod2", intPeriod2);
                    this._dBContext.AddParameters("SQPeriod3", intPeriod3);
                    this._dBContext.AddParameters("SQStart", StartDate);
                    // StartDate and StatementDate become SQStart and SQFinish, the two ends of the
                    // statement period.
                    this._dBContext.AddParameters("SQFinish", StatementDate);
                    this._dBContext.AddParameters("SQCustName", ItemList);
                    this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);

                    return _dBContext.ExecWithStoreProcedure<CustomerStatReportDataEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

        /// <summary>
        /// Get the CustomerStat report data; When Atcriteria = all transaction to statement date 
        /// and intTransType = 3
        /// </summary>
        /// <param name="IsDisplayOpenSalesOrders"></param>
        /// <param name="IsUseCalandarAging"></param>
        /// <param name="IsDocumentDate"></param>
        /// <param name="intPeriod1"></param>
        /// <param name="intPeriod2"></param>
        /// <param name="intPeriod3"></param>
        /// <param name="SQAsAtCriteria"></param>
        /// <param name="StatementDate"></param>
        /// <param name="dteIncludePaidIn"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>

        public IEnumerable<CustomerStatReportDataListEntity> GetCustomerStatAllDataListReport(bool IsDisplayOpenSalesOrders, bool IsUseCalandarAging,
            bool IsDocumentDate, int intPeriod1, int intPeriod2,
            int intPeriod3, DateTime SQAsAtCriteria, DateTime StatementDate, DateTime dteIncludePaidIn, string ItemList)
        {
            try
            {
                this._dBContext.ProcedureName = "GetCustomerStatements";
                this._dBContext.CreateParameters();
                // Twelve values are sent. StatementDate goes as SQAsAt, the separate
                // SQAsAtCriteria date goes under its own name, and dteIncludePaidIn becomes
                // SQPaidIn. Callers must keep these three dates in the right argument positions,
                // since all are DateTime and a swap still compiles.
                this._dBContext.AddParameters("SQOpenSalesOrder", IsDisplayOpenSalesOrders);
                this._dBContext.AddParameters("SQUseCalAge", IsUseCalandarAging);
                this._dBContext.AddParameters("SQShowDoc", IsDocumentDate);
                this._dBContext.AddParameters("SQPeriod1", intPeriod1);
                this._dBContext.AddParameters("SQPeriod2", intPeriod2);
                this._dBContext.AddParameters("SQPeriod3", intPeriod3);
                this._dBContext.AddParameters("SQAsAt", StatementDate);
                this._dBContext.AddParameters("SQCustID", ItemList);
                this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);
                // The transaction type is fixed to ALLTRANSACTIONS, so callers cannot choose
                // another type through this method.
                this._dBContext.AddParameters("SQintTransType", mEnums.PL_CustTransType.ALLTRANSACTIONS);
                this._dBContext.AddParameters("SQPaidIn", dteIncludePaidIn);
                this._dBContext.AddParameters("SQAsAtCriteria", SQAsAtCriteria);
                return _dBContext.ExecWithStoreProcedure<CustomerStatReportDataListEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the CustomerStat report data; When Atcriteria = All transaction to statement date
        /// and intTransType = 3
        /// </summary>
        /// <param name="IsDocumentDate"></param>
        /// <param name="IsUseCalandarAging"></param>
        /// <param name="intPeriod1"></param>
        /// <param name="intPeriod2"></param>
        /// <param name="intPeriod3"></param>
        /// <param name="SQAsAtCriteria"></param>
        /// <param name="StatementDate"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public IEnumerable<CustomerStatReportDataListEntity> GetdsCustStatementsCustomerStatAllDataListReport(bool IsDocumentDate, bool IsUseCalandarAging,
            int intPeriod1, int intPeriod2,
            int intPeriod3, DateTime SQAsAtCriteria, DateTime StatementDate,string ItemList)
        {
            try
            {
                // This has the same shape as GetCustomerStatAllDataListReport but without the
                // open-sales-order flag or the paid-in date, giving ten values. Aging and
                // document-date flags use the chkUseCalAge and optShowDoc names instead of the
                // SQ-prefixed ones.
                this._dBContext.ProcedureName = "rptARGetGetdsCustStatementsCustomerStatAllReportDataList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("chkUseCalAge", IsUseCalandarAging);
                this._dBContext.AddParameters("optShowDoc", IsDocumentDate);
                this._dBContext.AddParameters("SQPeriod1", intPeriod1);
                this._dBContext.AddParameters("SQPeriod2", intPeriod2);
                this._dBContext.AddParameters("SQPeriod3", intPeriod3);
                this._dBContext.AddParameters("SQAsAt", StatementDate);
                this._dBContext.AddParameters("SQCustID", ItemList);
                this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);
                this._dBContext.AddParameters("SQintTransType", mEnums.PL_CustTransType.ALLTRANSACTIONS);
                this._dBContext.AddParameters("SQAsAtCriteria", SQAsAtCriteria);
                return _dBContext.ExecWithStoreProcedure<CustomerStatReportDataListEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get  the CustomerStat report data; When  Atcriteria=as at statement date ,intTransType=2, and  SQIsShowOpenSalesOrders is  checked
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="StatementDate"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public IEnumerable<CustomerStatDisplayDiscEntity> GetCustomerStatDisplayDiscReportDataList(DateTime StartDate,DateTime StatementDate, string ItemList)
        {
            try
            {
                // Only four values are sent: the two period dates, the customer string as SQCustID
                // and the fixed consolidated value. No transaction type is passed, unlike the
                // NotDisplay variants.
                this._dBContext.ProcedureName = "rptARGetCustomerStatDisplayDiscReportDataList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQStart", StartDate);
                this._dBContext.AddParameters("SQFinish", StatementDate);
                this._dBContext.AddParameters("SQCustID", ItemList);
                this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);

                return _dBContext.ExecWithStoreProcedure<Entities.CustomerStatDisplayDiscEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the  report data; When  Atcriteria=as at statement date ,intTransType=3, and  SQIsShowOpenSalesOrders is checked
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="StatementDate"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public IEnumerable<CustomerStatDisplayDiscEntity> GetCustomerStatIsDisplayOpenSalesOrdersReportDataList(DateTime StartDate, DateTime StatementDate, string ItemList)
        {
            try
            {
                // The parameters match GetCustomerStatDisplayDiscReportDataList exactly, and both
                // map to CustomerStatDisplayDiscEntity. Only the procedure name differs.
                this._dBContext.ProcedureName = "rptARGetCustomerStatIsDisplayOpenSalesOrdersReportDataList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQStart", StartDate);
                this._dBContext.AddParameters("SQFinish", StatementDate);
                this._dBContext.AddParameters("SQCustID", ItemList);
                this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);
                return _dBContext.ExecWithStoreProcedure<Entities.CustomerStatDisplayDiscEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the CustomerStat report data; When  Atcriteria=as at statement date ,intTransType=2, and  SQIsShowOpenSalesOrders is not checked
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="StatementDate"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public IEnumerable<CustomerStatDisplayDiscEntity> GetCustomerStatNotDisplayDiscReportDataList(DateTime StartDate, DateTime StatementDate, string ItemList)
        {
            try
            {
                this._dBContext.ProcedureName = "rptARGetCustomerStatNotDisplayDiscReportDataList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQStart", StartDate);
                this._dBContext.AddParameters("SQFinish", StatementDate);
                this._dBContext.AddParameters("SQCustID", ItemList);
                // Two transaction-type values are sent under different names: SQTransType carries
                // DUETRANSACTIONSONLY and SQintTransType carries ALLTRANSACTIONS. The procedure
                // receives both and applies each as it defines.
                this._dBContext.AddParameters("SQTransType", mEnums.PL_CustTransType.DUETRANSACTIONSONLY);
                this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);
                this._dBContext.AddParameters("SQintTransType", mEnums.PL_CustTransType.ALLTRANSACTIONS);

                return _dBContext.ExecWithStoreProcedure<Entities.CustomerStatDisplayDiscEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the CustomerStat report data; When  Atcriteria=as at statement date ,intTransType=3, and  SQIsShowOpenSalesOrders is not checked
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="StatementDate"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public IEnumerable<CustomerStatDisplayDiscEntity> GetCustomerStatIsNotDisplayOpenSalesOrdersReportDataList(DateTime StartDate, DateTime StatementDate, string ItemList)
        {
            try
            {
                // This sends the same six parameters as
                // GetCustomerStatNotDisplayDiscReportDataList, including both transaction-type
                // values. Only the procedure differs.
                this._dBContext.ProcedureName = "rptARGetCustomerStatIsNotDisplayOpenSalesOrdersReportDataList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQStart", StartDate);
                this._dBContext.AddParameters("SQFinish", StatementDate);
                this._dBContext.AddParameters("SQCustID", ItemList);
                this._dBContext.AddParameters("SQTransType", mEnums.PL_CustTransType.DUETRANSACTIONSONLY);
                this._dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.TYPENATIONALCUSTOMER);
                this._dBContext.AddParameters("SQintTransType", mEnums.PL_CustTransType.ALLTRANSACTIONS);

                return _dBContext.ExecWithStoreProcedure<Entities.CustomerStatDisplayDiscEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the CustomerStat report data; get the Periods list;
        /// </summary>
        /// <returns></returns>
        public List<int> NumAgingPeriodsValues()
        {
            try
            {
                // Only the procedure name is set, and the execute call gets no parameter array.
                // Results are mapped as List<int> and the first is returned, or null when the
                // procedure yields none.
                this._dBContext.ProcedureName = "NumAgingPeriodsValues";
                return _dBContext.ExecWithStoreProcedure<List<int>>(_dBContext.GetExecuteSqlCommand()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the contractList
        /// </summary>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public string GetContractList(string ItemList)
        {
            try
            {
                this._dBContext.ProcedureName = "rptARGetContractList";
                this._dBContext.CreateParameters();
                // ItemList is sent as SQstrCustName. The first string returned is the result, and
                // FirstOrDefault gives null when the procedure returns no rows.
                this._dBContext.AddParameters("SQstrCustName", ItemList);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get  view terms
        /// </summary>
        /// <returns></returns>

        public IEnumerable<string> GetViewTearmsData()
        {
            try
            {
                // Reads strTerm from every tblTerm row. ToList runs the query here, so a database
                // error surfaces inside this try block rather than later when the caller
                // enumerates.
                return _dBContext.Repository<Model.tblTerm>().Table().Select(col => col.strTerm).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Populate Fill Data CustomerStatements
        /// </summary>
        /// <returns></returns>
        public DataSet FillDataCustomerStatements(bool displayLogo, string docNumber,string custName, string location)
        {
            try
            {
                // Consolidated is always sent as 1. The procedure name and the parameter
                // collection itself, not an array copy, go to ExecWithStoreProcedureDataset, which
                // returns the whole DataSet.
                this._dBContext.ProcedureName = "FillDataCustomerStatements";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.AddParameters("CustName", custName);
                this._dBContext.AddParameters("DisplayLogo", displayLogo);
                this._dBContext.AddParameters("Consolidated", 1);
                this._dBContext.AddParameters("Location", location);
                return _dBContext.ExecWithStoreProcedureDataset(this._dBContext.ProcedureName, this._dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get EFD sales invoice response details for ARdocs
        /// </summary>
        /// <returns></returns>
        public DataTable GetEFDSigninvoiceResponseDetailsForAR(string docNumber)
        {
            try
            {
                // DocNumber is the only parameter. The procedure name and parameter collection go
                // to ExecWithStoreProcedureDataTable, which returns a single DataTable.
                this._dBContext.ProcedureName = "GetEFDSigninvoiceResponseDetailsForAR";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(this._dBContext.ProcedureName, this._dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get sales invoice backOrders
        /// </summary>
        /// <returns></returns>
        public DataTable GetSalesInvoiceBackOrders(string docNumber)
        {
            try
            {
                // Follows the same single-DocNumber pattern as the preceding method, with only the
                // procedure name changed.
                this._dBContext.ProcedureName = "GetSalesInvoiceBackOrders";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(this._dBContext.ProcedureName, this._dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get EFD Kenya sales invoice response details for ARdocs
        /// </summary>
        /// <returns></returns>
        public DataTable GetEFDKenyaSigninvoiceResponseDetailsForAR(string docNumber)
        {
            try
            {
                // Follows the same single-DocNumber pattern again, differing from the other two
                // DataTable methods only in the procedure it names.
                this._dBContext.ProcedureName = "GetEFDKenyaSigninvoiceResponseDetailsForAR";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(this._dBContext.ProcedureName, this._dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the forms docs list for the customer statement
        /// </summary>
        /// <returns></returns>
        public IEnumerable<String> GetFormsDocsListForCustomerStatment(string docName, string machineName)
        {
            try
            {
                // Both strings are sent as DocName and MachineName. ToList materialises the names
                // before returning, so the caller gets a filled list even though the declared type
                // is IEnumerable.
                this._dBContext.ProcedureName = "GetFormsDocsListForCustomerStatment";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocName", docName);
                this._dBContext.AddParameters("MachineName", machineName);
                return _dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
