/*
 * Serves inventory ledger and bin reports through two helpers built from the same connection
 * provider. InventoryLedgerReportRepository handles the ledger summary and detail reports.
 * InventoryDataAccess handles plain ledger rows and every bin query. A bin report can be read as a
 * full result, sized first with an estimate, streamed through a session, or fetched page by page
 * with a continuation token. Each method passes straight through, so query handling and result
 * shaping live in those helpers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using MELRONIX.Domain.Repositories.Inventory.Reports;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.Inventory.Reports;

/// <summary>
/// Thin async repository adapter for inventory reporting.
/// </summary>
public sealed class InventoryReportingRepository : IInventoryReportingRepository
{
    private readonly InventoryDataAccess _data;
    private readonly InventoryLedgerReportRepository _ledgerReports;

    public InventoryReportingRepository(IDbConnectionProvider connectionProvider)
    {
        // The explicit check runs before either helper is built, so a null provider never reaches
        // them.
        if (connectionProvider == null) throw new ArgumentNullException(nameof(connectionProvider));
        _data = new InventoryDataAccess(connectionProvider);
        _ledgerReports = new InventoryLedgerReportRepository(connectionProvider);
    }

    /// <summary>
    /// Plain ledger rows come from InventoryDataAccess, while the summary and detail methods below
    /// use the separate ledger report repository with a different query type.
    /// </summary>
    public Task<IReadOnlyList<InventoryLedgerRow>> GetLedgerAsync(InventoryLedgerQuery query, CancellationToken cancellationToken)
        => _data.GetLedgerRowsAsync(query, cancellationToken);

    public Task<IReadOnlyList<InventoryLedgerSummaryRow>> GetLedgerSummaryAsync(
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken)
        => _ledgerReports.GetSummaryAsync(query, cancellationToken);

    public Task<IReadOnlyList<InventoryLedgerDetailRow>> GetLedgerDetailsAsync(
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken)
        => _ledgerReports.GetDetailsAsync(query, cancellationToken);

    public Task<IReadOnlyList<InventoryBinResult>> SearchBinsAsync(InventoryBinQuery query, CancellationToken cancellationToken)
        => _data.GetInventoryBinsAsync(query, cancellationToken);
    public Task<IReadOnlyList<InventoryBinSelection>> GetBinReportSelectionsAsync(InventoryBinSelectionQuery query, CancellationToken cancellationToken)
        => _data.GetBinReportSelectionsAsync(query, cancellationToken);
    public Task<InventoryBinReportResult> GetBinReportAsync(InventoryBinReportQuery query, CancellationToken cancellationToken)
        => _data.GetBinReportAsync(query, cancellationToken);
    public Task<InventoryBinReportSizeEstimate> EstimateBinReportAsync(InventoryBinReportQuery query, CancellationToken cancellationToken)
        => _data.EstimateBinReportAsync(query, cancellationToken);

    /// <summary>
    /// The session comes from the data layer, and this class keeps no reference to it.
    /// </summary>
    public Task<MELRONIX.Domain.Models.Inventory.Reports.IInventoryBinReportSession> OpenBinReportSessionAsync(
        InventoryBinReportQuery query,
        CancellationToken cancellationToken)
        => _data.OpenBinReportSessionAsync(query, cancellationToken);

    /// <summary>
    /// Paging takes a continuation token, which the signature allows to be null. The token and the
    /// page size go to the data layer as given.
    /// </summary>
    [Obsolete("Use OpenBinReportSessionAsync for bounded single-query streaming.")]
    public Task<InventoryBinReportPage> GetBinReportPageAsync(
        InventoryBinReportQuery query,
        string? continuationToken,
        int pageSize,
        CancellationToken cancellationToken)
        => _data.GetBinReportPageAsync(query, continuationToken, pageSize, cancellationToken);

    /// <summary>
    /// A null userName is accepted by the signature and passed on as is.
    /// </summary>
    public Task<IReadOnlyList<string>> GetBinReportLocationsAsync(string? userName, CancellationToken cancellationToken)
        => _data.GetBinReportLocationsAsync(userName, cancellationToken);
}
