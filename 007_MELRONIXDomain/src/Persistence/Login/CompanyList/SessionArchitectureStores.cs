
/*
 * Data shapes for product activation, registration and GL segmentation. A manual activation
 * request holds a key, code, company name, install key and hardware ID. A registration status
 * carries the same identifiers plus validity and product flags. A segmentation status holds two
 * flags. All strings start empty and all flags start false.
 */
namespace MELRONIX.Domain.Persistence.Login.CompanyList
{
	public sealed class ManualProductActivationRequest
	{
		public string ActivationKey { get; set; } = string.Empty;

		public string ActivationCode { get; set; } = string.Empty;

		public string CompanyName { get; set; } = string.Empty;

		public string InstallKey { get; set; } = string.Empty;

		public string HardwareId { get; set; } = string.Empty;
	}

	public sealed class ProductRegistrationStatus
	{
		public bool IsActivationValid { get; set; }

		public bool IsProductActive { get; set; }

		public bool IsOfflinePosOnly { get; set; }

		public bool IsZaltetroKey { get; set; }

		public string InstallKey { get; set; } = string.Empty;

		public string CompanyName { get; set; } = string.Empty;

		public string HardwareId { get; set; } = string.Empty;

		public string ActivationKey { get; set; } = string.Empty;
	}

	public sealed class GlSegmentationStatus
	{
		public bool IsConfigurationMissing { get; set; }

		public bool UsesLegacyDefaultFormat { get; set; }
	}
}
