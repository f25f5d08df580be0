/*
 * Looks up tender types and deposits for payment plans through two stored procedures on the shared
 * _dBContext. Each method returns the result of ExecWithStoreProcedure directly, without ToList or
 * FirstOrDefault, and neither opens a transaction scope.
 */
using System;
using System.Collections.Generic;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class PaymentPlanDepositService: BaseService
    {
        public PaymentPlanDepositService() : base(false)
        {
        }

        #region Get Tender Type For Payment Plan Deposit
        public IEnumerable<TenderTypesEntity> GetTenderTypeForPaymentPlanDeposit(string pOSDrawer, bool isCashSale)
        {
            try
            {
                _dBContext.ProcedureName = "GetTenderTypeForPaymentPlanDeposit";
                _dBContext.CreateParameters();
                // The length of pOSDrawer is sent alongside its text; a null pOSDrawer throws
                // NullReferenceException here, before any database call.
                _dBContext.AddParameters("POSDrawerLength", pOSDrawer.Length);
                _dBContext.AddParameters("POSDrawer", pOSDrawer);
                _dBContext.AddParameters("IsCashSale", isCashSale);
                return _dBContext.ExecWithStoreProcedure<TenderTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Get Payment Plan Deposit 
        public IEnumerable<PaymentPlanDepositEntity> GetPaymentPlanDeposit(string documentNo)
        {
            try
            {
                _dBContext.ProcedureName = "GetPaymentPlanDeposit";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNo", documentNo);
                // Returns every deposit row the procedure yields for the document number, which
                // may be none.
                return _dBContext.ExecWithStoreProcedure<PaymentPlanDepositEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
