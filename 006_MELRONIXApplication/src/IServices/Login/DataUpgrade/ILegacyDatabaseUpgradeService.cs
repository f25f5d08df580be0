/*
 * Declares one asynchronous upgrade call that passes text progress messages back through a
 * caller-supplied Action<string> callback.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Login.DataUpgrade;

namespace MELRONIX.Application.IServices.Login.DataUpgrade
{
    public interface ILegacyDatabaseUpgradeService
    {
        Task UpgradeAsync(LegacyDatabaseUpgradeRequest request, Action<string> reportProgress, CancellationToken cancellationToken = default);
    }
}
