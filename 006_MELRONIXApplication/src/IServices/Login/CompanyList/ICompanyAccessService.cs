/*
 * Works on one company database target. It reads database details, the transaction count, whether
 * inventory numbers need remapping and whether the database is in exclusive mode. It also prepares
 * the database for replacement, sets or clears exclusive mode, and records the software version
 * and product year.
 */
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.Login.DataUpgrade;
using MELRONIX.Domain.Models.Login.CompanyList;

namespace MELRONIX.Application.IServices.Login.CompanyList;

public interface ICompanyAccessService
{
    /// <summary>
    /// Returns null when no details are produced; the default edition is given by the caller.
    /// </summary>
    Task<CompanyDatabaseDetails?> GetDatabaseDetailsAsync(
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
    /// Separate flags say whether to enter exclusive mode and whether to end existing connections
    /// while doing so.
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
