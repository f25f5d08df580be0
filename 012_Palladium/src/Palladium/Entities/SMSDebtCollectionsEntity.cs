/*
 * Holds one customer row with a cell number, due date, an amount, a second amount AmountF, and an
 * IsForeign flag.
 */
using System;

namespace Palladium.Entities
{
    public class SMSDebtCollectionsEntity : BaseEntity
    {
        public SMSDebtCollectionsEntity() { }
        public string CustomerName { get; set; }
        public string CustomerDescription { get; set; }
        public string CellPhone { get; set; }
        public DateTime DueDate { get; set; }
        public bool IsForeign { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountF { get; set; }

    }
}
