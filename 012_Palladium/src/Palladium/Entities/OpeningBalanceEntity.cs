/*
 * Holds opening balance rows: one class per financial document and one per inventory part. Neither
 * class derives from BaseEntity, so neither has property change notification. The document class
 * pairs home amounts with F-suffixed foreign amounts (Amount/AmountF, DiscAvail/DiscAvailF) next
 * to Currency and IsForeign. The inventory class holds opening and adjustment quantities and
 * values per part, bin and location.
 */
using System;

namespace Palladium.Entities
{
    public class OpeningBalanceEntity
    {
        public string InvPDocID { get; set; }

        public DateTime SystemDate { get; set; }

        public DateTime JournalDate { get; set; }

        public string UserName { get; set; }

        public string Name { get; set; }

        public string InvNo { get; set; }

        public decimal Amount { get; set; }

        public string Currency { get; set; }

        public bool IsForeign { get; set; }

        /// <summary>
        /// Foreign-currency counterpart of Amount; nothing here applies a rate between the two.
        /// </summary>
        public decimal AmountF { get; set; }

        public string Term { get; set; }

        public int Dept { get; set; }

        /// <summary>
        /// Kept as separate text: setting Amount does not update AmountFormatted.
        /// </summary>
        public string AmountFormatted { get; set; }

        public string DeliveryCostFormatted { get; set; }

        public int TransType { get; set; }

        public decimal DiscAvail { get; set; }

        public decimal DiscAvailF { get; set; }

        public DateTime DiscExpires { get; set; }

        public DateTime DueDate { get; set; }

        /// <summary>
        /// A second transaction type field, kept next to TransType; the code does not relate the
        /// two.
        /// </summary>
        public int TransTypeDT { get; set; }

        public DateTime CurrentYearBegan { get; set; }
    }


    public class OpeningBalanceInvEntity
    {
        public string PartNumber { get; set; }

        public string BinCode { get; set; }

        public string Location { get; set; }

        public decimal AdjVal { get; set; }

        public decimal AdjQty { get; set; }

        public decimal OpenQty { get; set; }

        public decimal OpenVal { get; set; }

        /// <summary>
        /// Nullable with no default, so unlike IsPromotionalPrice it can read back as null.
        /// </summary>
        public bool? IsZRAEnable { get; set; }
    }
}
