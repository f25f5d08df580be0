/*
 * Mirrors DatabaseUpgradeResult for the post-restore path, with a post-restore state enum in place
 * of the previous state.
 */
using MELRONIX.Domain.Models.Login.DataUpgrade;

namespace MELRONIX.Application.DTOs.Responses.Login.DataUpgrade
{
    public sealed class PostRestoreDatabaseUpgradeResult
    {
        public PostRestoreDatabaseUpgradeState State { get; set; }
        public int DatabaseVersion { get; set; }
        public bool MigrationApplied { get; set; }
        public bool ExistingSchemaAdopted { get; set; }
    }
}
