/*
 * Maps the JSON reply of a card sale onto string properties, each tied to a key by JsonProperty so
 * the C# names can differ from the wire names. Every value is kept as text, including amount,
 * cashBack and the card fields, so callers must parse before any arithmetic or date handling.
 */
using Newtonsoft.Json;

namespace Palladium.Entities.CommonEntity
{
    public class FEFTSaleResponseEntity
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("authCode")]
        public string AuthCode { get; set; }

        [JsonProperty("cardExpiry")]
        public string CardExpiry { get; set; }

        [JsonProperty("cashBack")]
        public string CashBack { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("invoiceNo")]
        public string InvoiceNo { get; set; }

        [JsonProperty("mid")]
        public string MId { get; set; }

        [JsonProperty("msg")]
        public string Message { get; set; }

        [JsonProperty("pan")]
        public string PAN { get; set; }

        [JsonProperty("paymentDetails")]
        public string PaymentDetails { get; set; }

        [JsonProperty("respCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("rrn")]
        public string RRN { get; set; }

        [JsonProperty("tid")]
        public string TId { get; set; }

        [JsonProperty("transactionType")]
        public string TransactionType { get; set; }

        /// <summary>
        /// From here the keys use other casings (CustomerNo, TransactionNo, Accountno,
        /// CustomerAccountNO). Newtonsoft writes each key exactly as given in the attribute, and on
        /// reading tries an exact match before a case-insensitive one, so editing the attribute
        /// text changes the key that is emitted.
        /// </summary>
        [JsonProperty("CustomerNo")]
		public string CustomerNumber { get; set; }

        [JsonProperty("CustomerName")]
        public string CustomerName { get; set; }

        [JsonProperty("TransactionNo")]
        public string TransactionNumber { get; set; }

        [JsonProperty("Accountno")]
        public string AccountNumber { get; set; }

        [JsonProperty("CustomerAccountNO")]
        public string CustomerAccountNumber { get; set; }

    }
}
