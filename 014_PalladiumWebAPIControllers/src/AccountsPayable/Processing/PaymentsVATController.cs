/*
 * Exposes VAT-payment operations for accounts payable as GET actions. Each action forwards its
 * bound parameters in order to a PaymentsVATService created with the controller. The result is
 * returned through the inherited HandleException.
 */
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.BusinessService.AccountPayable;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class PaymentsVATController : ApiController
    {
        private PaymentsVATService _paymentsVATService;
        public PaymentsVATController()
        {
            _paymentsVATService = new PaymentsVATService();
        }

        /// <summary>
        /// Eleven arguments, including a SalesHelperEntity and three account strings, go unchanged
        /// to the service. SalesVAT, PurchasesVAT and Amount are adjacent decimals, so swapping
        /// them in either signature would compile unnoticed.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SetupGLJournalEntry(SalesHelperEntity salesHelper, string Comment, DateTime paymentDate, string username, decimal SalesVAT, decimal PurchasesVAT, decimal Amount, string SalesAcct, string PurchAcct, string AcctFrom, int Department)
        {
            return HandleException(() =>
            { 
                return _paymentsVATService.SetupGLJournalEntry(salesHelper, Comment, paymentDate, username, SalesVAT, PurchasesVAT, Amount, SalesAcct, PurchAcct, AcctFrom, Department);
            });
        }

        /// <summary>
        /// ShowTransIndex is an int whose meaning is decided by the service. It is passed along
        /// with the journal date and tax name.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTaxTransactionsData(DateTime JournalDate, string TaxName, bool IsCurrent, int ShowTransIndex)
        {
            return HandleException(() =>
            {
                return _paymentsVATService.GetTaxTransactionsData(JournalDate, TaxName, IsCurrent, ShowTransIndex);  
            });
        }

        /// <summary>
        /// AllocatedAmt and UnAllocatedAmt are not compared or validated here. IsExists is passed
        /// through for the service to act on.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveTaxTransactionsData(long TaxId, decimal AllocatedAmt, decimal UnAllocatedAmt, bool IsExists)
        {
            return HandleException(() =>
            {
                return _paymentsVATService.SaveTaxTransactionsData(TaxId, AllocatedAmt, UnAllocatedAmt, IsExists);
            });
        }
    }
}
