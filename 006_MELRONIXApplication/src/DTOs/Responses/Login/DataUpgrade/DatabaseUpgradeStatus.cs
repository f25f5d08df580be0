/*
 * Describes a database's upgrade state and current version, legacy-upgrade and migration flags,
 * and problem strings. The problem list defaults to an empty array, so having no problems reads as
 * an empty list.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Domain.Models.Login.DataUpgrade;

namespace MELRONIX.Application.DTOs.Responses.Login.DataUpgrade
{
    public sealed class DatabaseUpgradeStatus
    {
        public DatabaseUpgradeState State { get; set; }
        public int CurrentVersion { get; set; }
        public bool RequiresLegacyUpgrade { get; set; }
        public bool MigrationRecorded { get; set; }
        public IReadOnlyList<string> Problems { get; set; } = Array.Empty<string>();
    }
}
