/*
 * Reports the state before an upgrade and the resulting database version. It also flags whether a
 * migration was applied or an existing schema was adopted.
 */
using MELRONIX.Domain.Models.Login.DataUpgrade;

namespace MELRONIX.Application.DTOs.Responses.Login.DataUpgrade
{
    public sealed class DatabaseUpgradeResult
    {
        public DatabaseUpgradeState PreviousState { get; set; }
        public int DatabaseVersion { get; set; }
        public bool MigrationApplied { get; set; }
        public bool ExistingSchemaAdopted { get; set; }
    }
}
