/*
 * A plain code and description pair, without a BaseEntity base.
 */
namespace Palladium.Entities.ControlPanel
{
    public class UtilityPervCustomerMasterEntity
    {
		public string CustomerCode { get; set; }
		public string CustomerDesc { get; set; }
	}
}
