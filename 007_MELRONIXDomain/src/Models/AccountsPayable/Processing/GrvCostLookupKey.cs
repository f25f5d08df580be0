namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

/// <summary>Represents the GrvCostLookupKey component.
/// </summary>
public sealed class GrvCostLookupKey
{
    /// <summary>Gets or sets the DocumentId.
    /// </summary>
    public string DocumentId { get; set; } = string.Empty;

    /// <summary>Gets or sets the LineNumber.
    /// </summary>
    public int LineNumber { get; set; }
}
