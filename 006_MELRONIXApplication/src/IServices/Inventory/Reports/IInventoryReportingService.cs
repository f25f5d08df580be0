/*
 * Inventory ledger and bin reporting. The ledger is read in three shapes: rows, a summary and
 * details. The bin report path searches bins, lists selections and locations, and then returns a
 * report in one of three ways: a full result, a size estimate, or an opened session. An obsolete
 * paged method takes a continuation token and a page size.
 */
using MELRONIX.Application.DTOs.Requests.Inventory.Reports;
using MELRONIX.Application.DTOs.Responses.Inventory.Reports;
using MELRONIX.Domain.Models.Inventory.Reports;

namespace MELRONIX.Application.IServices.Inventory.Reports;

public interface IInventoryReportingService
{
    Task<IReadOnlyList<InventoryLedgerRow>> GetLedgerAsync(
        InventoryLedgerQuery query,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyList<InventoryLedgerSummaryRow>> GetLedgerSummaryAsync(
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyList<InventoryLedgerDetailRow>> GetLedgerDetailsAsync(
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyList<InventoryBinResult>> SearchBinsAsync(
        InventoryBinQuery query,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyList<InventoryBinSelection>> GetBinReportSelectionsAsync(
        InventoryBinSelectionQuery query,
        CancellationToken cancellationToken = default);

    Task<InventoryBinReportResult> GetBinReportAsync(
        InventoryBinReportQuery query,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the same query as GetBinReportAsync, so a caller can check the size before running the
    /// full report.
    /// </summary>
    Task<InventoryBinReportSizeEstimate> EstimateBinReportAsync(
        InventoryBinReportQuery query,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns a session object instead of rows; the caller reads the report through it.
    /// </summary>
    Task<IInventoryBinReportSession> OpenBinReportSessionAsync(
        InventoryBinReportQuery query,
        CancellationToken cancellationToken = default);

    [Obsolete("Use OpenBinReportSessionAsync for bounded single-query streaming.")]
    Task<InventoryBinReportPage> GetBinReportPageAsync(
        InventoryBinReportQuery query,
        string? continuationToken,
        int pageSize,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The user name may be null.
    /// </summary>
    Task<IReadOnlyList<string>> GetBinReportLocationsAsync(
        string? userName,
        CancellationToken cancellationToken = default);
}
