/*
 * Supplies data for splitting a payment across tender types. It covers tender types for a POS
 * drawer, an invoice's split-payment rows, the advance payment value and tender types for lay-by
 * documents, whether a tender type is cash, and an account's currency. Each action forwards to a
 * SplitPaymentsService created in the constructor. Only the first action takes a positional list;
 * the rest take one named string.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class SplitPaymentsController : Common.ApiController
    {
        private  SplitPaymentsService _splitPaymentsService;

        public SplitPaymentsController()
        {
            _splitPaymentsService = new SplitPaymentsService();
        }

        [HttpPost]
        public HttpResponseMessage GetTenderTypeForSplitPayments(ArrayList paramList)
        {
            // Read before HandleException is invoked. Entry 1 goes through Convert.ToBoolean, so
            // "false", false and null all give false, while any other string such as "no" throws
            // FormatException here.
            string POSDrawer = Convert.ToString(paramList[0]);
            bool isCashSale = Convert.ToBoolean(paramList[1]);

            return HandleException<IEnumerable<TenderTypesEntity>>(() =>
            {
                return _splitPaymentsService.GetTenderTypeForSplitPayments(POSDrawer, isCashSale);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvoiceDocSplitPmt(string id)
        {
            return HandleException<IEnumerable<InvoiceDocSplitPmtEntity>>(() =>
            {
                return _splitPaymentsService.GetInvoiceDocSplitPmt(id);
            });
        }

        /// <summary>
        /// Unlike GetInvoiceDocSplitPmt, the document value binds from a parameter named documentNo
        /// rather than id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAdvancePaymentValue(string documentNo)
        {
            return HandleException<decimal>(() =>
            {
                return _splitPaymentsService.GetAdvancePaymentValue(documentNo);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAdvancePaymentTenderTypesForLayBy(string documentNo)
        {
            return HandleException<IEnumerable<TenderTypesEntity>>(() =>
            {
                return _splitPaymentsService.GetAdvancePaymentTenderTypesForLayBy(documentNo);
            });
        }

        [HttpGet]
        public HttpResponseMessage CheckTenderTypeCash(string tenderType)
        {
            return HandleException<bool>(() =>
            {
                return _splitPaymentsService.CheckTenderTypeCash(tenderType);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAccountCurrency(string accountNumber)
        {
            return HandleException<CurrencyEntity>(() =>
            {
                return _splitPaymentsService.GetAccountCurrency(accountNumber);
            });
        }
    }
}
