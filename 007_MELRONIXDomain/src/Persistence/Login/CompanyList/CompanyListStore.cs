/*
 * Shapes around company login: an authentication outcome with its type, user account and attempt
 * count, and a post-login startup request and result that exchange connection strings and flags.
 * User has no initializer and can be null.
 */
using System;
using MELRONIX.Domain.Models.Login.CompanyList;

namespace MELRONIX.Domain.Persistence.Login.CompanyList
{
	public sealed class CompanyAuthenticationOutcome
	{
		public CompanyAuthenticationOutcomeType Type { get; set; }

		public CompanyUserAccount User { get; set; }

		public int Attempts { get; set; }
	}

	public sealed class PostLoginStartupRequest
	{
		public string ConnectionString { get; set; } = string.Empty;

		public bool IsCompanySwitch { get; set; }
	}

	public sealed class PostLoginStartupResult
	{
		public bool IntegrationAvailable { get; set; }

		public string WorkerConnectionString { get; set; } = string.Empty;

		public bool OpenLocalQueueWindow { get; set; }
	}
}
