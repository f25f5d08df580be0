/*
 * Data shapes for starting a company session: product info, an assessment, a start result, and a
 * request with connection strings, user name and terminal and network flags. The assessment's
 * CanStart is computed from BlockReason, so it cannot be set on its own.
 */
using System;
using MELRONIX.Domain.Models.Login.CompanyList;

namespace MELRONIX.Domain.Persistence.Login.CompanyList
{
	public sealed class CompanySessionProductInfo
	{
		public bool IsOfflinePosOnly { get; set; }

		public int? LicensedUserCount { get; set; }

		public string InstallKey { get; set; } = string.Empty;
	}

	public sealed class CompanySessionAssessment
	{
		public CompanySessionBlockReason BlockReason { get; set; }

		/// <summary>
		/// True only when BlockReason equals None; any other reason makes it false.
		/// LicensedUserCount stays nullable, unlike ActiveUserCount.
		/// </summary>
		public bool CanStart =>
			BlockReason == CompanySessionBlockReason.None;

		public bool IsOfflinePosOnly { get; set; }

		public int ActiveUserCount { get; set; }

		public int? LicensedUserCount { get; set; }

		public string InstallKey { get; set; } = string.Empty;
	}

	public sealed class CompanySessionStartResult
	{
		public Guid SessionId { get; set; }

		public bool Created { get; set; }
	}

	public sealed class CompanySessionRequest
	{
		public bool IsOfflinePosTerminal { get; set; }

		public bool NetworkAvailable { get; set; }

		public string CompanyConnectionString { get; set; } = string.Empty;

		public string OfflineServerConnectionString { get; set; } = string.Empty;

		public string UserName { get; set; } = string.Empty;
	}
}
