/*
 * Vendor reconciliation worksheet row on BaseEntity with balance due, an IsReconciled flag,
 * currency and name. Statement balance, difference, reconciled and variance amounts are each kept
 * twice, plain and dec-prefixed, as independent properties that nothing here keeps equal.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class VendorReconWorksheetEntity : BaseEntity
    {
        public string VendName { get; set; }
        public string VendDesc { get; set; }
        public decimal BalDue { get; set; }
        public decimal StatementBal { get; set; }
        public decimal decStatementBal { get; set; }
        public decimal Diff { get; set; }
        public decimal decDiff { get; set; }
        public decimal Reconcilied { get; set; }
        public decimal decReconcilied { get; set; }
        public decimal Variance { get; set; }
        public decimal decVariance { get; set; }
        public bool IsReconciled { get; set; }
        public string Currency { get; set; }
        public string Name { get; set; }
    }
}
