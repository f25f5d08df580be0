using System;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// One payout from a drawer: vendor, amount, credit account, currency, bank amount and GL
    /// posting helper.
    /// </summary>
    public class POSPayoutEntity
    {
        /// <summary>
        /// Vendor Code (Optional)
        /// </summary>
        public string VendCode { get; set; }

        /// <summary>
        /// Vendor Description
        /// </summary>
        public string VendDesc { get; set; }

        /// <summary>
        /// Payout Reference (Optional)
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Comment (Optional)
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Payout Amount
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Payout Account (Credit)
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// Payout Document Number
        /// </summary>
        public string DocNumber { get; set; }

        /// <summary>
        /// Next Payout Document Number
        /// </summary>
        public long NextPYNumber { get; set; }

        /// <summary>
        /// Payout Date
        /// </summary>
        public DateTime DocDate { get; set; }

        /// <summary>
        /// Payout Currency Code
        /// </summary>
        public string CurrencyCode { get; set; }
        
        /// <summary>
        /// User
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Bank Currency
        /// </summary>
        public string BankCurrency { get; set; }

        /// <summary>
        /// Bank Amount
        /// </summary>
        public decimal BankAmount { get; set; }

        /// <summary>
        /// Drawer Session ID
        /// </summary>
        public string POSDrawerSessionID { get; set; }

        /// <summary>
        /// Payment Type
        /// </summary>
        public string PaymentTypeName { get; set; }

        /// <summary>
        /// GL Helper
        /// </summary>
        public GLEntryHelperEntity GLHelper { get; set; }

        /// <summary>
        /// is Foreign
        /// </summary>
        public bool isForeign { get; set; }

        /// <summary>
        /// Exchange Value
        /// </summary>
        public decimal ExchangeValue { get; set; }

        /// <summary>
        /// Keep Offline Connection String
        /// </summary>
        public string KeepOfflineConnectionString { get; set; }

        /// <summary>
        /// Payout Number
        /// </summary>
        public string PYNumber { get; set; }
    }
}
