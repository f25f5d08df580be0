namespace Palladium.Common.Enums
{
    /// <summary>
    /// Matrix is zero and therefore the default.
    /// </summary>
    public enum MatrixTypesEnum
    {
        Matrix,

        Inclusions,

        Exclusions,

        // Appended after the implicit 0-2: the exclusion kind of the desktop trade-discount lookup and
        // the flag of inventory journal codes (sent as a bit, so non-zero).
        InvoicePrice,

        InvJournal,

        // The exclusion kind the Simply Accounting import gives its items.
        Web
    }
}
