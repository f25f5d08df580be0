/*
 * Carries the three string values for a device initialization request.
 */
namespace Palladium.Entities
{
    public class ZambiaDeviceInitializationRequestEntity
    {
		public string tpin { get; set; }
		public string bhfId { get; set; }
		public string dvcSrlNo { get; set; }
	}
}
