/*
 * Carries a payout flag with an error text and the exception behind it, both null until set.
 */
using System;

namespace Palladium.Entities.ControlPanel
{
    public class CashGuardSplitPaymentSettings : BaseEntity
    {

        #region Properties
        public bool IsPayout { get; set; }
        public string ErrorLog { get; set; }
        public Exception ErrorLogException { get; set; }
        #endregion
    }
}
