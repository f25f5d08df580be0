/*
 * One account row for an account listing report: number and description, type, group and class,
 * inactive flag, current and last-year balances in home currency and again with an F suffix in
 * foreign currency, bank, reconciliation, inventory, budget and usage flags, a long run of bitLink
 * flags, six spare text fields, a cheque number and a currency. All members are plain
 * auto-properties, and nothing keeps the flags or balances consistent with each other.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class RptListAccountsReportDataList
    {
        /// <summary>
        /// The account number is held as text despite its int prefix.
        /// </summary>
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public int intAccType { get; set; }
        public int intGroupCode { get; set; }
        public int intAccClass { get; set; }
        public bool bitInactive { get; set; }
        public decimal decOpenBalance { get; set; }
        public decimal decBalance { get; set; }
        public decimal decLYOpenBalance { get; set; }
        public decimal decLYEndBalance { get; set; }
        public bool bitBank { get; set; }
        public bool bitRecon { get; set; }
        public bool bitInventory { get; set; }
        public bool bitBudget { get; set; }
        public bool bitUsed { get; set; }
        public bool bitUsedLY { get; set; }
        public bool  bitLinkREarnings { get; set; }
        public bool bitLinkCEarnings { get; set; }
        public bool bitLinkAP { get; set; }
        public bool bitLinkPurDisc { get; set; }
        public bool bitLinkAR { get; set; }
        public bool bitLinkSalesDisc { get; set; }
        public bool bitLinkAssCosts { get; set; }
        public bool bitLinkAdjWriteOff { get; set; }
        public bool bitIsLinkedAccount { get; set; }
        public bool bitDefBank { get; set; }
        public bool bitLinkPrePay { get; set; }
        public string strField1 { get; set; }
        public string strField2 { get; set; }
        public string strField3 { get; set; }
        public string strField4 { get; set; }
        public string strField5 { get; set; }
        public string strField6 { get; set; }
        public bool bitLinkExc { get; set; }
        public bool bitAllowCenters { get; set; }
        /// <summary>
        /// A long, so cheque numbers beyond the int range fit.
        /// </summary>
        public long intCheqNumber { get; set; }
        public string strCurrency { get; set; }
        /// <summary>
        /// Each F-suffixed balance pairs with the same-named balance above and is set independently
        /// of it.
        /// </summary>
        public decimal decOpenBalanceF { get; set; }
        public decimal decBalanceF { get; set; }
        public decimal decLYOpenBalanceF { get; set; }
        public decimal decLYEndBalanceF { get; set; }
        public bool bitLinkGRV { get; set; }
        public bool bitLinkAddCost { get; set; }
        public bool bitLinkDelAdvice { get; set; }
        public bool bitLinkWIP { get; set; }
        public bool bitLinkManStandardCost { get; set; }
        public bool bitLinkDeposit { get; set; }
    }
}
