/*
 * Supplies the sales-trends-by-customer report from nine stored procedures, one per method: a
 * filtered customer list, two decimal totals, a customer currency lookup, three formatted row
 * sets, a customer list and company images. Every method sets ProcedureName, calls
 * CreateParameters, adds named parameters and executes on the shared inherited context, so each
 * call replaces the procedure name set by the previous one. The three single-value methods keep
 * only the first value returned and then call Save on the context before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptSalesTrendsCSetService : BaseService
    {
        /// <summary>
        /// The fourteen arguments map one to one onto named parameters, with IsNoFilter sent as
        /// IsOptNoFilter. The six IsOpt flags are passed unchanged with no check on how many are
        /// set, so the procedure decides how they combine.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomerInfo(bool IsNoFilter, bool IsOptIYTD, bool IsOptI90, bool IsOptI180, bool IsOptDYTD, bool IsOptD90, bool IsOptD180
            , bool isInactive, DateTime startDate1, DateTime endDate1, DateTime startDate2, DateTime endDate2, bool IsBPToolsMode, string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetSalesTrndsByCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptNoFilter", IsNoFilter);
                _dBContext.AddParameters("IsOptIYTD", IsOptIYTD);
                _dBContext.AddParameters("IsOptI90", IsOptI90);
                _dBContext.AddParameters("IsOptI180", IsOptI180);
                _dBContext.AddParameters("IsOptDYTD", IsOptDYTD);
                _dBContext.AddParameters("IsOptD90", IsOptD90);
                _dBContext.AddParameters("IsOptD180", IsOptD180);
                _dBContext.AddParameters("IsInactive", isInactive);
                // Two separate date ranges are sent, the first as SQStart1/SQEnd1 and the second
                // as SQStart2/SQEnd2, so the procedure receives both periods in one call.
                _dBContext.AddParameters("SQStart1", startDate1);
                _dBContext.AddParameters("SQEnd1", endDate1);
                _dBContext.AddParameters("SQStart2", startDate2);
                _dBContext.AddParameters("SQEnd2", endDate2);
                _dBContext.AddParameters("IsBPToolsMode", IsBPToolsMode);
                _dBContext.AddParameters("UserName", UserName);
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal getTotalSalesValue(DateTime startDate, DateTime endDate)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetSalesTrndsByCustomeroptFormatCReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", endDate);
                // FirstOrDefault keeps only the first value; when the procedure returns no rows,
                // the total is decimal 0 rather than an error.
                var result = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Save runs only after the value has been read, so if Save throws, the catch
                // rethrows and the computed total never reaches the caller.
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal getTotalCustomerValue(DateTime startDate, DateTime endDate,string ItemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetCustomerTotalValueReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", endDate);
                _dBContext.AddParameters("ItemList", ItemList);
                // As in getTotalSalesValue, no rows give 0; ItemList is the only extra input.
                var result = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The argument named Currency is sent as SQCustName, and the first string returned is the
        /// answer; with no rows the method returns null.
        /// </summary>
        public string GetCustomerCurrency(string Currency)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetCustomerCurrencyList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCustName", Currency);
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns rows for the format report over a date range narrowed by ItemList; the list
        /// string is passed through unparsed.
        /// </summary>
        public IEnumerable<SalesTrndsByCustomerFormatEntity> GetSalesGetSalesTrndsByCustomeroptFormatReportData(DateTime startDate, DateTime endDate, string ItemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetSalesTrndsByCustomeroptFormatReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", endDate);
                _dBContext.AddParameters("ItemList", ItemList);
                return _dBContext.ExecWithStoreProcedure<SalesTrndsByCustomerFormatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only ItemList is sent, so these rows are not limited by date here.
        /// </summary>
        public IEnumerable<CustomerListReportDataEntity> GetCustomerListReportData(string ItemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetCustomerListReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", ItemList);
                return _dBContext.ExecWithStoreProcedure<CustomerListReportDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The boolean is sent as SQbitDisplayLogo; whether images come back when it is false is
        /// decided by rptARGetCompanyImages.
        /// </summary>
        public IEnumerable<CompanyImageList> GetCompanyImages(bool LogoARCustomerStatements)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetCompanyImages";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQbitDisplayLogo", LogoARCustomerStatements);
                return _dBContext.ExecWithStoreProcedure<CompanyImageList>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes the same date range and item list inputs as the plain format method, but the rows
        /// map to SalesTrndsByCustomerFormatREntity.
        /// </summary>
        public IEnumerable<SalesTrndsByCustomerFormatREntity> GetSalesGetSalesTrndsByCustomeroptFormatRReportData(DateTime startDate, DateTime endDate, string ItemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetSalesTrndsByCustomeroptFormatRReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", endDate);
                _dBContext.AddParameters("ItemList", ItemList);
                return _dBContext.ExecWithStoreProcedure<SalesTrndsByCustomerFormatREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the ReportData1 procedure with only ItemList, returning the same entity type as the
        /// dated R variant but with no date bounds sent.
        /// </summary>
        public IEnumerable<SalesTrndsByCustomerFormatREntity> GetSalesGetSalesTrndsByCustomeroptFormatRReportData1(string ItemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetSalesTrndsByCustomeroptFormatRReportData1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", ItemList);
                return _dBContext.ExecWithStoreProcedure<SalesTrndsByCustomerFormatREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public RptSalesTrendsCSetService() : base(false)
        {
        }

    }
}
