/*
 * Holds a payment header with vendor, date, tender, account, currency and amounts, plus lines that
 * each name an invoice document, an amount and an optional discount. ExchangeRate, Prepayment and
 * DiscountTaken are nullable, so an absent value stays null instead of 0.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.AP
{
    public class Payment : BaseEntity
    {
        public string UserName { get; set; }

        public string VendNumber { get; set; }

        public DateTime DocDate { get; set; }

        public string TenderType { get; set; }

        public string IntAccount { get; set; }

        public string Source { get; set; }

        public string Comment { get; set; }

        public string Department { get; set; }

        public string CurrencyCode { get; set; }

        public decimal? ExchangeRate { get; set; }

        public decimal PaymentAmount { get; set; }

        public decimal? Prepayment { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// Lines starts null, and nothing checks that the line Amounts add up to PaymentAmount or
        /// Total.
        /// </summary>
        public List<PaymentLine> Lines { get; set; }
    }

    public class PaymentLine
    {
        public string InvoiceDocNo { get; set; }

        public decimal? DiscountTaken { get; set; }

        public decimal Amount { get; set; }
    }
}
