/*
 * Declares three asynchronous operations that all act on a CompanyDatabaseTarget, each with its
 * own result type: a status, an upgrade result and a post-restore result.
 */
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.Login.DataUpgrade;

namespace MELRONIX.Application.IServices.Login.DataUpgrade
{
    public interface IDatabaseUpgradeService
    {
        Task<DatabaseUpgradeStatus> GetStatusAsync(CompanyDatabaseTarget target, CancellationToken cancellationToken = default);
        Task<DatabaseUpgradeResult> ApplyAsync(CompanyDatabaseTarget target, CancellationToken cancellationToken = default);
        Task<PostRestoreDatabaseUpgradeResult> PrepareRestoredDatabaseAsync(CompanyDatabaseTarget target, CancellationToken cancellationToken = default);
    }
}
