/*
 * Five approval flags: general use, document and vendor limits, and activation of credit note and
 * ledger journal approvals.
 */
namespace Palladium.Entities.CommonEntity
{
    public class POApprovalsSettingsEntity
    {
        public bool IsUseApprovals { get; set; }
        public bool IsPOApprovalsDocLimit { get; set; }
        public bool IsPOApprovalsVenLimitEnable { get; set; }
        public bool IsCreditNoteApprovalsActivated { get; set; }
        public bool IsGeneralLedgerJournalApprovalsActivated { get; set; }
    }
}
