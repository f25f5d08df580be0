using System.ComponentModel;

namespace Palladium.Common.Enums
{
    /// <summary>
    /// Ledger Consolidation Option
    /// </summary>
    public enum GLConsolidation
    {
        /// <summary>
        /// All Entries Consolidate
        /// </summary>
        [Description("On - All Entries Consolidate")]
        On = 0,

        /// <summary>
        /// Journal Entries not Consolidated
        /// </summary>
        [Description("Partial - Journal Entries not Consolidated")]
        Partial = 1,

        /// <summary>
        /// All Entries as Entered
        /// </summary>
        [Description("Off - All Entries as Entered")]
        Off = 2
    }
}
