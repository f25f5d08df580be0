/*
 * Supports payment plan entry: it reads a tax rate, a currency symbol and a customer invoice email
 * through repository queries, and writes a payment plan through the PaymentPlanInsert procedure.
 * Each lookup filters by exact key and falls back to a default when nothing matches. The insert is
 * the only method wrapped in a TransactionScope.
 */
using System;
using System.Linq;
using System.Transactions;
using Palladium.Model;
using Palladium.Entities;
namespace Palladium.BusinessService.AccountsReceivable
{
    public class PaymentPlanService: BaseService
    {
        public PaymentPlanService() : base(false)
        {
        }

        #region Get tax rate for tax code
        public decimal GetTaxRate(string taxCode)
        {
            try
            {
                // FirstOrDefault returns 0 when no tax code matches, so an unknown code reads as a
                // zero rate.
                return _dBContext.Repository<tblTaxCodeExt>()
                  .Table().Where(p => p.strTaxCode == taxCode)
                  .Select(y => y.decRate).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Payment plan insert
        /// <summary>
        /// Insert into PaymentPlan
        /// </summary>
        /// <returns></returns>
        public string PaymentPlanInsert(PaymentPlanEntity paymentPlanEntityObject, string customerName)
        {
            try
            {
                // The scope is completed only after the procedure and Save both succeed. Any
                // exception skips Complete, and the insert rolls back when the scope is disposed.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "PaymentPlanInsert";
                    _dBContext.CreateParameters();
                    // Amounts are sent as a base value and an F-suffixed counterpart, next to
                    // Currency, IsForeign and Exchange; each parameter name must match the
                    // procedure's own parameter.
                    _dBContext.AddParameters("InvDocId", paymentPlanEntityObject.InvDocID);
                    _dBContext.AddParameters("Total", paymentPlanEntityObject.Total);
                    _dBContext.AddParameters("InsuranceRate", paymentPlanEntityObject.InsuranceRate);
                    _dBContext.AddParameters("Deposit", paymentPlanEntityObject.Deposit);
                    _dBContext.AddParameters("InstallmentAmount", paymentPlanEntityObject.InstallmentAmount);
                    _dBContext.AddParameters("LastInstallment", paymentPlanEntityObject.LastInstallment);
                    _dBContext.AddParameters("FCPrtn", paymentPlanEntityObject.FcPrtn);
                    _dBContext.AddParameters("FCLastPrtn", paymentPlanEntityObject.FcLastPrtn);
                    _dBContext.AddParameters("Currency", paymentPlanEntityObject.Currency);
                    _dBContext.AddParameters("IsForeign", paymentPlanEntityObject.IsForeign);
                    _dBContext.AddParameters("Exchange", paymentPlanEntityObject.Exchange);
                    _dBContext.AddParameters("TotalF", paymentPlanEntityObject.TotalF);
                    _dBContext.AddParameters("InsuranceF", paymentPlanEntityObject.InsuranceRateF);
                    _dBContext.AddParameters("DepositF", paymentPlanEntityObject.DepositF);
                    _dBContext.AddParameters("InstallmentAmountF", paymentPlanEntityObject.InstallmentAmountF);
                    _dBContext.AddParameters("LastInstallmentF", paymentPlanEntityObject.LastInstallmentF);
                    _dBContext.AddParameters("FcPrtnF", paymentPlanEntityObject.FcPrtnF);
                    _dBContext.AddParameters("FcLastPrtnF", paymentPlanEntityObject.FcLastPrtnF);
                    _dBContext.AddParameters("InterestRate", paymentPlanEntityObject.InterestRate);
                    _dBContext.AddParameters("InstallmentPeriod", paymentPlanEntityObject.InstallmentPeriod);
                    _dBContext.AddParameters("FirstInstallmentDate", paymentPlanEntityObject.FirstInstallmentDate);
                    // The customer name comes from the separate argument, not from
                    // paymentPlanEntityObject.
                    _dBContext.AddParameters("CustomerName", customerName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Get Currency Symbol
        public string GetCurrencySymbol(string currencyCode)
        {
            try
            {
                // Returns null when no currency matches currencyCode.
                return _dBContext.Repository<tblCurrency>().Table().Where(x => x.strCurrency == currencyCode).Select(x => x.strCurrSymbol).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region get strEmailAddress
        public string GetstrEmailAddress(string CustName)
        {
            try
            {
                // The ?? operator turns both a missing customer and a null strEmailInv into an
                // empty string, so callers never receive null.
                string strEmailInv = _dBContext.Repository<tblCustomer>().Table()
                                    .Where(x => x.strCustName == CustName)
                                    .Select(a => a.strEmailInv).FirstOrDefault() ?? "";
                return strEmailInv;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
