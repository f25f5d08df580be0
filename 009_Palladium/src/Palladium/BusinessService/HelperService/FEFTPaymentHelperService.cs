using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Services;
using Palladium.Common.Shared;
using Palladium.Entities;

namespace Palladium.BusinessService.HelperService
{
    /// <summary>
    /// Sends the card/mobile (FEFT) payments of a document to the tender type's FEFT server: a sale
    /// for each payment, a reversal for a credit note. PaymentMethod and ExceptionDetails tell of
    /// the payment that failed.
    /// </summary>
    public class FEFTPaymentHelperService
    {
        /// <summary>The tender name of the payment last sent.</summary>
        public string PaymentMethod { get; set; } = string.Empty;

        /// <summary>Why the last payment failed (the server's message or the lack of an answer).</summary>
        public string ExceptionDetails { get; set; } = string.Empty;

        /// <summary>
        /// True when every payment is approved (response code "00"); stops at the first that is not.
        /// </summary>
        public bool ProcessFEFTTransaction(List<FEFTPaymentEntity> payments, DocumentSourceModules module = DocumentSourceModules.AR)
        {
            var tenderTypesService = new TenderTypesService();
            foreach (var payment in payments)
            {
                PaymentMethod = payment.TenderName;
                var settings = tenderTypesService.GetFEFTSettings(payment.TenderName).ToList();
                if (settings.Count == 0 || !settings[0].IsFEFTIntegration)
                {
                    continue;
                }
                settings.ForEach(s => s.ServerUrl = EncryptionHelper.DecryptString(s.ServerUrl, SystemVariables.PL_EncryptKeyOwnership));
                var helper = new FEFTServiceHelper(settings);
                string responseCode, message;
                if (payment.IsCreditNote)
                {
                    var reversal = helper.SendFEFTReversalRequest(payment.documentNumber, payment.Amount);
                    responseCode = reversal?.ResponseCode;
                    message = reversal?.Message;
                }
                else
                {
                    var sale = helper.SendFEFTSaleRequest("0", payment.documentNumber, payment.Amount, payment.Tillno, payment.CashierId);
                    responseCode = sale?.ResponseCode;
                    message = sale?.Message;
                }
                if (responseCode != "00")
                {
                    ExceptionDetails = responseCode == null ? "No response from the FEFT server." : responseCode + " " + message;
                    return false;
                }
            }
            return true;
        }
    }
}
