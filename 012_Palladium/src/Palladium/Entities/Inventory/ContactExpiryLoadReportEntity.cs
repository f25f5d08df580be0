/*
 * Plain record of one contract row: an expiry date, an optional last invoice date, text
 * identifiers and three decimal prices. No code links PriceExcl, Tax and PriceIncl, so whoever
 * fills the row keeps them consistent.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class ContactExpiryLoadReportEntity
    {
        #region Contract
        public DateTime ContractExpiryDate { get; set; }
        public DateTime? LastInvoiceDate { get; set; }
        public string ContractType { get; set; }
        public string ContractNumber { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string Reference { get; set; }
        public decimal PriceExcl { get; set; }
        public decimal Tax { get; set; }
        public decimal PriceIncl { get; set; }
        #endregion
    }
}
