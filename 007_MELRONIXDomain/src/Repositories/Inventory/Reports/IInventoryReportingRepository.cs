/*
 * Inventory report data access covering ledger rows, ledger summary and detail, bin searches, bin
 * report selections, whole bin reports, size estimates and a session that reads a bin report in
 * batches. Summary and detail share InventoryLedgerReportQuery, while GetLedgerAsync takes its own
 * InventoryLedgerQuery. Every bin report member takes InventoryBinReportQuery, so one query can be
 * estimated, fetched whole, paged or streamed. The paged method carries a nullable continuation
 * token and a page size, and is marked obsolete in favour of the session.
 */
using MELRONIX.Domain.Models.Inventory.Reports;
using MELRONIX.Domain.Persistence.Inventory.Reports;

namespace MELRONIX.Domain.Repositories.Inventory.Reports;

public interface IInventoryReportingRepository
{
    Task<IReadOnlyList<InventoryLedgerRow>> GetLedgerAsync(
        InventoryLedgerQuery query,
        CancellationToken cancellationToken
    );

    Task<IReadOnlyList<InventoryLedgerSummaryRow>> GetLedgerSummaryAsync(
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken
    );

    Task<IReadOnlyList<InventoryLedgerDetailRow>> GetLedgerDetailsAsync(
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken
    );

    Task<IReadOnlyList<InventoryBinResult>> SearchBinsAsync(
        InventoryBinQuery query,
        CancellationToken cancellationToken
    );

    Task<IReadOnlyList<InventoryBinSelection>> GetBinReportSelectionsAsync(
        InventoryBinSelectionQuery query,
        CancellationToken cancellationToken
    );

    Task<InventoryBinReportResult> GetBinReportAsync(
        InventoryBinReportQuery query,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Takes the same query as GetBinReportAsync and OpenBinReportSessionAsync, so a size estimate
    /// can come before either of them.
    /// </summary>
    Task<InventoryBinReportSizeEstimate> EstimateBinReportAsync(
        InventoryBinReportQuery query,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Opens a session over one Bin Report query.
    /// The caller must dispose the session.
    /// </summary>
    Task<IInventoryBinReportSession> OpenBinReportSessionAsync(
        InventoryBinReportQuery query,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Obsolete.  Use OpenBinReportSessionAsync instead.
    /// </summary>
    [Obsolete("Use OpenBinReportSessionAsync for bounded single-query streaming.")]
    Task<InventoryBinReportPage> GetBinReportPageAsync(
        InventoryBinReportQuery query,
        string? continuationToken,
        int pageSize,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Returns the locations visible to the given user.
    /// </summary>
    Task<IReadOnlyList<string>> GetBinReportLocationsAsync(
        string userName,
        CancellationToken cancellationToken
    );
}
