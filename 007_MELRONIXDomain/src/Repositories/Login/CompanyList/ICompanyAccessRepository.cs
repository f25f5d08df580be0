/*
 * Every member acts on one CompanyDatabaseTarget. They read details using a default product
 * edition, the transaction count, and whether inventory numbers need remapping or exclusive mode
 * is on. They also prepare a replacement, switch exclusive mode and record the software version
 * and product year.
 */
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Persistence.Login.DataUpgrade;

namespace MELRONIX.Domain.Repositories.Login.CompanyList;

/// <summary>
/// Reads and replaces a company database without exposing SQL implementation
/// details to the UI or to the upgrade service.
/// </summary>
public interface ICompanyAccessRepository
{
    Task<CompanyDatabaseDetails> GetDatabaseDetailsAsync(
        CompanyDatabaseTarget target,
        int defaultProductEdition,
        CancellationToken cancellationToken = default);

    Task<long> GetTransactionCountAsync(
        CompanyDatabaseTarget target,
        CancellationToken cancellationToken = default);

    Task<bool> RequiresInventoryNumberRemapAsync(
        CompanyDatabaseTarget target,
        CancellationToken cancellationToken = default);

    Task<bool> IsExclusiveModeAsync(
        CompanyDatabaseTarget target,
        CancellationToken cancellationToken = default);

    Task PrepareDatabaseReplacementAsync(
        CompanyDatabaseTarget target,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Two flags: exclusive sets the mode on or off, and terminateExistingConnections says whether
    /// to end open connections during the switch.
    /// </summary>
    Task SetExclusiveModeAsync(
        CompanyDatabaseTarget target,
        bool exclusive,
        bool terminateExistingConnections,
        CancellationToken cancellationToken = default);

    Task UpdateSoftwareVersionAsync(
        CompanyDatabaseTarget target,
        string softwareVersion,
        int productYear,
        CancellationToken cancellationToken = default);
}
