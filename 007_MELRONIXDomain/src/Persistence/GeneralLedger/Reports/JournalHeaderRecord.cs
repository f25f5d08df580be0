namespace MELRONIX.Domain.Persistence.GeneralLedger.Reports;

/// <summary>
/// Header of a current-year journal (tblJournal).
/// </summary>
public sealed class JournalHeaderRecord
{
    public long JournalId { get; set; }
    public string UserName { get; set; } = string.Empty;
    public DateTime SystemDate { get; set; }
    public DateTime JournalDate { get; set; }
    public int Module { get; set; }
    public int EntryType { get; set; }
    public string Source { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public string AccountReference { get; set; } = string.Empty;
    public int? PaymentType { get; set; }
}

/// <summary>
/// Header of a last-year journal (tblJournalLY).
/// </summary>
public sealed class LastYearJournalHeaderRecord
{
    public long JournalId { get; set; }
    public DateTime JournalDate { get; set; }
    public string Source { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public int EntryType { get; set; }
}

/// <summary>
/// Header of an archived journal (tblJournalHist); JournalId is unique only within YearId.
/// </summary>
public sealed class HistoricalJournalHeaderRecord
{
    public Guid YearId { get; set; }
    public long JournalId { get; set; }
    public DateTime JournalDate { get; set; }
    public string Source { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public int EntryType { get; set; }
    public string LocCode { get; set; } = string.Empty;
}
