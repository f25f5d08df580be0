/*
 * Plain row with an amount, an owing balance and a reversal flag. Because both CustTrID and
 * CustPayID are nullable, it may point to either one, both or neither.
 */
using System;

namespace Palladium.Entities
{
    public class CustomerTransactionDTEntity
    {
        public Int64 ID { get; set; }
        public DateTime JournalDate { get; set; }
        public Int64? CustTrID { get; set; }
        public Int64? CustPayID { get; set; }
        public decimal Amount { get; set; }
        public byte TransType { get; set; }
        public decimal AmtOwingAtTime { get; set; }
        public Boolean Reversed { get; set; }
        public DateTime? IntDate { get; set; }
        public decimal AmountF { get; set; }
        public decimal AmtOwingAtTimeF { get; set; }
        public Boolean IsForeign { get; set; }
    }
}
