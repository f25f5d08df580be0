namespace Palladium.Common.Enums
{
    /// <summary>
    /// <c>All Entries Consolidate - On</c>
    /// <br></br>
    /// <c>Journal Entries not Consolidated - Default</c>
    /// <br></br>
    /// <c>All Entries as Entered - Off</c>
    /// </summary>
    public enum LedgerConsolidationModeEnum
    {
        /// <summary>
        /// Values are implicit from zero, listed in the same order as GLConsolidation: On, Partial,
        /// Off.
        /// </summary>
        ModeOn,
        NoJEEntries,
        ModeOff
    }
}
