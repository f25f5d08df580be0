/*
 * Carries header settings for a customer receipt: the customer, document date and search text,
 * foreign and hire-purchase flags, a withholding tax value and three integer counters. All of
 * these are plain auto-properties that raise no notifications.
 */
using System;

namespace Palladium.Entities
{
    public class ReceiptsDetailsEntity : BaseEntity
    {
        public string CustName { get; set; }
        public int Individual { get; set; }
        public int Consolidated { get; set; }
        public int NAConsolidated { get; set; }
        public bool IsHP { get; set; }
        public bool IsAllowReceiptOnSalesOrder { get; set; }
        public DateTime DocDate { get; set; }
        public string DocSearch { get; set; }
        public string PL_NameCust { get; set; }
        public bool IsForeign { get; set; }
        public decimal WithholdTax { get; set; }
       
    }
}
