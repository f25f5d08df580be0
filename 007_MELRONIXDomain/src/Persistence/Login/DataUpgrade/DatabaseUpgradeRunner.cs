/*
 * Data shapes for checking and running company database upgrades: a target connection with its
 * expected database name, a legacy upgrade request with a target version and an Azure flag, a
 * status with state, version and problem list, and results for normal and post-restore upgrades.
 * The two result types have the same field shape but hold different state enums.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Domain.Models.Login.DataUpgrade;

namespace MELRONIX.Domain.Persistence.Login.DataUpgrade
{
	public sealed class CompanyDatabaseTarget
	{
		public string ConnectionString { get; set; } = string.Empty;

		public string ExpectedDatabaseName { get; set; } = string.Empty;
	}

	public sealed class LegacyDatabaseUpgradeRequest
	{
		public string ConnectionString { get; set; } = string.Empty;

		public int TargetVersion { get; set; }

		public bool IsSqlAzure { get; set; }
	}

	public sealed class DatabaseUpgradeStatus
	{
		public DatabaseUpgradeState State { get; set; }

		public int CurrentVersion { get; set; }

		public bool RequiresLegacyUpgrade { get; set; }

		public bool MigrationRecorded { get; set; }

		/// <summary>
		/// Defaults to the shared empty array, so a status with no recorded problems reports an
		/// empty list instead of null.
		/// </summary>
		public IReadOnlyList<string> Problems { get; set; } = Array.Empty<string>();
	}

	public sealed class DatabaseUpgradeResult
	{
		public DatabaseUpgradeState PreviousState { get; set; }

		public int DatabaseVersion { get; set; }

		public bool MigrationApplied { get; set; }

		public bool ExistingSchemaAdopted { get; set; }
	}

	public sealed class PostRestoreDatabaseUpgradeResult
	{
		public PostRestoreDatabaseUpgradeState State { get; set; }

		public int DatabaseVersion { get; set; }

		public bool MigrationApplied { get; set; }

		public bool ExistingSchemaAdopted { get; set; }
	}
}
