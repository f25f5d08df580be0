/*
 * A document list row with date, number, account, amount, comment, payment ID and currency.
 * AmountFormatted is a display string kept separately from the numeric Amount.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class DocumentViewEntity: BaseEntity
    {
        public DateTime Date { get; set; }
        public string DocNumber { get; set; }
        public string Account { get; set; }
        public decimal Amount { get; set; }
        public string Comment { get; set; }
        public long PayId { get; set; }
        public string Currency { get; set; }
        public string AmountFormatted { get; set; }
    }
}
