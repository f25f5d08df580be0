/*
 * Pairs a GL number with four boolean flags marking the account as linked for AP, prepayment, AR
 * or deposit use.
 */
namespace Palladium.Entities.ControlPanel
{
    public class FinishHistoryGetDefaultAccountsEntity : BaseEntity
    {
        public string GLNumber { get; set; }
        public bool linkAP { get; set; }
        public bool linkPrePay { get; set; }
        public bool linkAR { get; set; }
        public bool linkDeposit { get; set; }
    }
}
