/*
 * Supplies lookup data for a customer order form: customers, tax codes, inventory, price lists,
 * trade discount matrices and value-based pricing. Most methods call one stored procedure through
 * the inherited _dBContext, setting ProcedureName, then CreateParameters, then each named
 * parameter, before executing. Two methods instead query tables directly through Repository.
 * Single-row lookups keep the first row with FirstOrDefault and so return null when nothing
 * matches. Several methods take the same customer name and expiry date pair and differ only in the
 * procedure they call and the entity they map to. Exceptions are rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class CustomerOrderFormSendService : BaseService
    {
        public CustomerOrderFormSendService()
            : base(false)
        {
        }

        /// <summary>
        /// A null search text or price list is sent as DBNull, while the inactive flag is sent as
        /// given.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomerInfo(bool isCheckedInActive, string search, string strPricelist)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedInActive", isCheckedInActive);
                _dBContext.AddParameters("SearchText", search ?? (object)DBNull.Value);
                _dBContext.AddParameters("strPricelist", strPricelist ?? (object)DBNull.Value);
                var data = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first tax code row for the given code, or null when the procedure returns
        /// none.
        /// </summary>
        public TaxCodeExtEntity GetCustomerTaxCode(string taxCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerTaxCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TaxCode", taxCode);
                var data = _dBContext.ExecWithStoreProcedure<TaxCodeExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up inventory rows for one customer name. Unlike the search text in
        /// GetCustomerInfo, the name is passed without any conversion to DBNull.
        /// </summary>
        public IEnumerable<InvEntity> GetInvCustomerData(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCustomerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", customerName);
                var data = _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The price list code is sent under the parameter name CustName. Only the first matching
        /// row is returned, or null if there is none.
        /// </summary>
        public PriceListsByDateEntity GetPriceListData(string priceList)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", priceList);
                var data = _dBContext.ExecWithStoreProcedure<PriceListsByDateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists active customers only. A missing delivery method code becomes an empty string, so
        /// callers never receive null for that field. The projection is deferred until the caller
        /// enumerates it.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomers()
        {
            try
            {
                return _dBContext.Repository<Model.tblCustomer>().Table().Where(x => x.bitInactive == false).Select(x => new CustomerEntity
                {
                    CustomerName = x.strCustName,
                    CustomerDesc = x.strCustDesc,
                    DelMethodCode = x.strDelMethodCode ?? string.Empty
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns trade discount matrix rows for a customer as of the expiry date. GetMatrixData
        /// below takes the same arguments and maps to the same entity type, but calls a separate
        /// procedure.
        /// </summary>
        public IEnumerable<TradeDiscountMatrixEntity> GetTradeDiscountMatrixData(string custName, DateTime expiryDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetTradeDiscountMatrixData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", custName);
                _dBContext.AddParameters("ExpiryDate", expiryDate);
                var data = _dBContext.ExecWithStoreProcedure<TradeDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TradeDiscountMatrixEntity> GetMatrixData(string custName, DateTime expiryDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetMatrixData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", custName);
                _dBContext.AddParameters("ExpiryDate", expiryDate);
                var data = _dBContext.ExecWithStoreProcedure<TradeDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns inventory rows for the customer's order as of the expiry date.
        /// GetCustomerTaxCodeData takes the same two parameters and also maps to InvEntity,
        /// differing only in the procedure name.
        /// </summary>
        public IEnumerable<InvEntity> GetCustomerOrderInvData(string custName, DateTime expiryDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerOrderInvData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", custName);
                _dBContext.AddParameters("ExpiryDate", expiryDate);

                var data = _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvEntity> GetCustomerTaxCodeData(string custName, DateTime expiryDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerTaxCodeData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", custName);
                _dBContext.AddParameters("ExpiryDate", expiryDate);
                var data = _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Passes the contract pricing code under the parameter name ValueBased, together with the
        /// customer name.
        /// </summary>
        public IEnumerable<ValueBasedPricingDTEntity> GetCustomerValueBasedData(string custName, string custContractPricingCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerValueBasedData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", custName);
                _dBContext.AddParameters("ValueBased", custContractPricingCode);
                var data = _dBContext.ExecWithStoreProcedure<ValueBasedPricingDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the codes of price lists whose finish date falls today or later, judged by
        /// calendar day only.
        /// </summary>
        public IEnumerable<PriceListEntity> GetPriceList()
        {
            try
            {
                // AsEnumerable pulls every tblPriceListsByDate row into memory, so the date
                // formatting in the filter runs in .NET code. Formatting both dates as yyyy-MM-dd
                // and parsing them back drops the time of day. For example, a list finishing at
                // 09:00 today still passes when the check runs at 17:00 today, while one that
                // finished yesterday does not.
                return _dBContext.Repository<Model.tblPriceListsByDate>().Table().AsEnumerable().Where(x =>
                    Convert.ToDateTime(x.dteFinishDate.ToString("yyyy-MM-dd")) >=
                    Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"))).Select(x => new PriceListEntity
                    {
                        PriceList = x.strPricelist
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
