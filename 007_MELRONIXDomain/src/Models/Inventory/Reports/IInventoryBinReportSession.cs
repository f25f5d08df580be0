using MELRONIX.Domain.Persistence.Inventory.Reports;

namespace MELRONIX.Domain.Models.Inventory.Reports;

/// <summary>
/// Read session for one Bin Report query.
/// The caller must dispose the session.
/// </summary>
public interface IInventoryBinReportSession : IDisposable
{
    /// <summary>
    /// Reads the next batch of the query; the session must be disposed after use.
    /// </summary>
    Task<InventoryBinReportBatch> ReadNextAsync(
        CancellationToken cancellationToken = default);
}
