/*
 * Reads tender types, split-payment lines, advance-payment values and account currencies through
 * the `_dBContext` inherited from `BaseService`. Five methods run stored procedures in the same
 * order: name the procedure, call `CreateParameters`, add parameters, execute.
 * `GetAccountCurrency` instead joins account and currency tables with LINQ. Single-value lookups
 * take the first row, so no rows give 0, false or null, and each catch rethrows the caught
 * exception.
 */
namespace Palladium.BusinessService
{
    #region Reference
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;

    using Palladium.Common.Shared;
    using Palladium.Entities;
    using Palladium.Model.DBContext;
    using Palladium.Model;
    #endregion

    /// <summary>
    /// Split Payments Service
    /// </summary>
    public class SplitPaymentsService : BaseService
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SplitPaymentsService"/> class.
        /// </summary>
        public SplitPaymentsService()
            : base(false)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get Tender Types For Split Payments
        /// </summary>
        /// <param name="pOSDrawer">POS Drawer Value</param>
        /// <param name="isCashSale">IsCashSale value</param>
        /// <returns>Tender Types Entity</returns>
        public IEnumerable<TenderTypesEntity> GetTenderTypeForSplitPayments(string pOSDrawer, bool isCashSale)
        {
            try
            {
                this._dBContext.ProcedureName = "GetTenderTypeForSplitPayments";
                this._dBContext.CreateParameters();

                // `pOSDrawer.Length` is read before the procedure runs, so a null drawer throws
                // `NullReferenceException` here, which the catch rethrows. For a drawer of "D01"
                // the procedure receives `POSDrawerLength` 3 alongside the drawer text.
                this._dBContext.AddParameters("POSDrawerLength", pOSDrawer.Length);
                this._dBContext.AddParameters("POSDrawer", pOSDrawer);
                this._dBContext.AddParameters("IsCashSale", isCashSale);
                // The home currency comes from the static `SystemVariables.PL_HomeCurrencyCode`
                // rather than from the caller, so the result depends on that global value at call
                // time.
                this._dBContext.AddParameters("HomeCurrency", SystemVariables.PL_HomeCurrencyCode);

                return this._dBContext.ExecWithStoreProcedure<TenderTypesEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Invoice DocSplit Pmt
        /// </summary>
        /// <param name="documentNo">Document Number</param>
        /// <returns>Invoice Doc Split Payment Entity</returns>
        public IEnumerable<InvoiceDocSplitPmtEntity> GetInvoiceDocSplitPmt(string documentNo)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvoiceDocSplitPmt";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("DocumentNo", documentNo);

                return this._dBContext.ExecWithStoreProcedure<InvoiceDocSplitPmtEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Advance Payment Value
        /// </summary>
        /// <param name="documentNo">Document Number</param>
        /// <returns>Financial Value</returns>
        public decimal GetAdvancePaymentValue(string documentNo)
        {
            try
            {
                this._dBContext.ProcedureName = "GetAdvancePaymentValue";
                this._dBContext.CreateParameters();

                // The document number is sent under the parameter name `LaybyOrder`. With no row
                // returned, the method gives 0.
                this._dBContext.AddParameters("LaybyOrder", documentNo);

                return this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Advance Payment Tender Types For Lay By
        /// </summary>
        /// <param name="documentNo">Document Number</param>
        /// <returns>Tender Types Entity</returns>
        public IEnumerable<TenderTypesEntity> GetAdvancePaymentTenderTypesForLayBy(string documentNo)
        {
            try
            {
                this._dBContext.ProcedureName = "GetAdvancePaymentTenderTypesForLayBy";
                this._dBContext.CreateParameters();

                // Sends the same `LaybyOrder` parameter as `GetAdvancePaymentValue` but returns
                // every tender row rather than a single value.
                this._dBContext.AddParameters("LaybyOrder", documentNo);

                return this._dBContext.ExecWithStoreProcedure<TenderTypesEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Check Tender Type Cash
        /// </summary>
        /// <param name="tenderType">Tender Type</param>
        /// <returns>IsCash</returns>
        public bool CheckTenderTypeCash(string tenderType)
        {
            try
            {
                this._dBContext.ProcedureName = "CheckTenderTypeCash";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("TenderType", tenderType);

                // An unknown tender type gives no rows and therefore reads as false, the same
                // result as a tender that is not cash.
                return this._dBContext.ExecWithStoreProcedure<bool>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Account Currency
        /// </summary>
        /// <param name="accountNumber">Account Number</param>
        /// <returns>Currency Entity</returns>
        public CurrencyEntity GetAccountCurrency(String accountNumber)
        {
            try
            {
                // This is an inner join, so an account whose `strCurrency` has no `tblCurrency`
                // row yields null, as does an account number that matches nothing. If several rows
                // match, the first is returned.
                return
                    (from account in this._dBContext.Repository<tblAccount>().Table()
                     join currency in this._dBContext.Repository<tblCurrency>().Table()
                     on account.strCurrency equals currency.strCurrency
                     where account.intGLNumber == accountNumber
                     select new CurrencyEntity()
                     {
                         CurrencyCode = currency.strCurrency,
                         CurrencySymbol = currency.strCurrSymbol
                     }
                    ).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Methods
    }
}
