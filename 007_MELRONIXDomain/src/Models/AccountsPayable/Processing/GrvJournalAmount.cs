namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

/// <summary>Represents the GrvJournalAmount component.
/// </summary>
public sealed class GrvJournalAmount
{
    /// <summary>Gets or sets the HomeAmount.
    /// </summary>
    public decimal HomeAmount { get; set; }

    /// <summary>Gets or sets the ForeignAmount.
    /// </summary>
    public decimal ForeignAmount { get; set; }

    /// <summary>Gets or sets the IsCredit.
    /// </summary>
    public bool IsCredit { get; set; }
}
