using System;

namespace Palladium.Entities.AccountsPayable
{
    /// <summary>
    /// Detail line of a saved vendor reconciliation, with the line fields of TestObjectRecon.
    /// </summary>
    public class VendorReconDT : BaseEntity
    {
        public long ID { get; set; }
        public long VenReconID { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
        public DateTime Date { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }
}
