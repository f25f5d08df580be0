/*
 * Two data shapes: a server assessment with a create-database flag, edition and machine name, and
 * an edition-conversion request.
 */
namespace MELRONIX.Domain.Persistence.Login.CompanyList
{
	public sealed class CompanyServerAssessment
	{
		public bool CanCreateDatabase { get; set; }

		public string Edition { get; set; } = string.Empty;

		public string MachineName { get; set; } = string.Empty;
	}

	public sealed class CompanyEditionConversionRequest
	{
		public string ConnectionString { get; set; } = string.Empty;

		public bool IsSqlAzure { get; set; }
	}
}
