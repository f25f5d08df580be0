/*
 * Gathers the data needed to send customers their price lists. It returns active price list codes,
 * customers matching a search, the dated periods of a price list, customer email status, a
 * price-based ID for a chosen period, and the report rows for one customer. GetPriceBasedID
 * returns the ID as a string, which is the form GetPriceListReportData takes for its
 * uidPriceBasedID argument. Procedure calls follow the shared _dBContext order of ProcedureName,
 * CreateParameters, AddParameters, then execute, while table reads go through Repository.
 * Exceptions are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class CustomerPricelistSendService : BaseService
    {
        public CustomerPricelistSendService()
            : base(false)
        {
        }

        /// <summary>
        /// Returns the codes of price data rows not marked inactive, copied into a list before
        /// returning.
        /// </summary>
        public IEnumerable<string> GetPricelists()
        {
            try
            {
                return _dBContext.Repository<Model.tblPriceData>().Table().Where(a => a.bitInactive == false).Select(a => a.strPricelist).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// A null search text is sent as an empty string here, not as DBNull.
        /// </summary>
        public IEnumerable<CustomerEntity> SearchCustomerForPricelistsSend(bool isCheckedInActive, string searchText, string selectedPricelist)
        {
            try
            {
                _dBContext.ProcedureName = "SearchCustomerForPricelistsSend";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedInActive", isCheckedInActive);
                _dBContext.AddParameters("SearchText", searchText ?? string.Empty);
                _dBContext.AddParameters("SelectedPricelist", selectedPricelist);
                var customers = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return customers;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<PriceListsByDateEntity> GetPricelistsByDate(string selectedPricelists)
        {
            try
            {
                // Only the exact spellings "All" and "ALL" select every period. Any other value,
                // including "all", is treated as a single price list code.
                if (selectedPricelists == "All" || selectedPricelists == "ALL")
                {
                    // The rows are copied into a list first, so the ascending sort by start date
                    // runs in memory on the projected entities.
                    return _dBContext.Repository<Model.tblPriceListsByDate>().Table().Select(a => new PriceListsByDateEntity
                    {
                        PriceBasedID = a.uidPriceBasedID,
                        StartDate = a.dteStartDate,
                        FinishDate = a.dteFinishDate
                    }).ToList().OrderBy(a => a.StartDate);
                }
                else
                {
                    return _dBContext.Repository<Model.tblPriceListsByDate>().Table().Where(a => a.strPricelist == selectedPricelists).Select(a => new PriceListsByDateEntity
                    {
                        PriceBasedID = a.uidPriceBasedID,
                        StartDate = a.dteStartDate,
                        FinishDate = a.dteFinishDate
                    }).ToList().OrderBy(a => a.StartDate);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns every customer, active or inactive, with only the name and email status filled
        /// in.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomerListForEmail()
        {
            try
            {
                return _dBContext.Repository<Model.tblCustomer>().Table().Select(a => new CustomerEntity { EmailStat = a.strEmailStat, CustomerName = a.strCustName }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string GetPriceBasedID(string pricelist, string priceListStartDate, string priceListEndDate)
        {
            try
            {
                // Both strings are parsed with Convert.ToDateTime, which throws on text it cannot
                // read. They are then resent as yyyy-MM-dd HH:mm:ss strings.
                var dteStart = Convert.ToDateTime(priceListStartDate);
                var dteFinish = Convert.ToDateTime(priceListEndDate);

                _dBContext.ProcedureName = "GetPriceBasedIDForCustomerPriceListReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Pricelist", pricelist);
                _dBContext.AddParameters("PriceListStartDate", dteStart.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("PriceListEndDate", dteFinish.ToString("yyyy-MM-dd HH:mm:ss"));
                // The first Guid the procedure yields is turned into its string form for the
                // caller.
                var data = (_dBContext.ExecWithStoreProcedure<Guid>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())).FirstOrDefault();

                return data.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches the report rows for one customer and one price period. The include-zero-prices
        /// flag is passed through to the procedure unchanged.
        /// </summary>
        public IEnumerable<InvEntity> GetPriceListReportData(string customerName, string pricelist, string uidPriceBasedID, bool isCheckedIncludeZeroPrices)
        {
            try
            {
                _dBContext.ProcedureName = "GetSendCustomerPriceListReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("Pricelist", pricelist);
                _dBContext.AddParameters("UidPriceBasedID", uidPriceBasedID);
                _dBContext.AddParameters("IsCheckedIncludeZeroPrices", isCheckedIncludeZeroPrices);
                var data = _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
