/*
 * Holds one inventory transaction row with separate in and out quantity and value columns, plus
 * the journal number and document. Module is a raw byte, and DisplayDate is a separate string not
 * formatted from Date here.
 */
using System;

namespace Palladium.Entities
{
    public class InvTransactionTabCustomEntity : BaseEntity
    {
        public DateTime Date { get; set; }
        public string TransType { get; set; }
        public long Journal { get; set; }
        public string Document { get; set; }
        public decimal QuantityIn { get; set; }
        public decimal QuantityOut { get; set; }
        public decimal ValueIn { get; set; }
        public decimal ValueOut { get; set; }
        public byte Module { get; set; }
        public string DisplayDate { get; set; }
        public bool IsRevaluation { get; set; }
    }
}
