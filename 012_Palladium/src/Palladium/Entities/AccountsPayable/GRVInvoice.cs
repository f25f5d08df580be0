/*
 * Holds the posting outcome for one invoice line: three status flags plus three journal amounts
 * (Grv, Variance, Payable), each with a home value, a foreign value and a credit or debit
 * direction.
 */
using System;

namespace Palladium.Entities.AccountsPayable;

[Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
public sealed class GrvJournalAmountEntity
{
    public decimal HomeAmount { get; set; }
    public decimal ForeignAmount { get; set; }

    /// <summary>True when the line credits the target account (e.g. GRV / payable); false when it debits.</summary>
    public bool IsCredit { get; set; }
}

[Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
public sealed class GrvInvoiceLinePostingEntity
{
    public bool ShouldPost { get; set; }
    public bool QuantityExceedsRemaining { get; set; }
    public bool HasGrvEntry { get; set; }
    /// <summary>
    /// Each amount object starts as its own fresh instance, so a new entity never has null amounts
    /// unless a caller assigns one.
    /// </summary>
    public GrvJournalAmountEntity Grv { get; set; } = new GrvJournalAmountEntity();
    public GrvJournalAmountEntity Variance { get; set; } = new GrvJournalAmountEntity();
    public GrvJournalAmountEntity Payable { get; set; } = new GrvJournalAmountEntity();
}
