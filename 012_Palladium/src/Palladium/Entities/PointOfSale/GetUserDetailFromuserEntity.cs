/*
 * Holds eight independent boolean flags with no rule linking them; each defaults to false, so any
 * flag a caller leaves unset reads as off.
 */
namespace Palladium.Entities.PointOfSale
{
    public class GetUserDetailFromuserEntity
    {
        public bool IsPOSOrders { get; set; }

        public bool IsPOSQuotes { get; set; }

        public bool IsPOSLayby { get; set; }

        public bool IsPOSConvertOrders { get; set; }

        public bool IsPOSConvertQuotes { get; set; }

        public bool IsPOSConvertLayby { get; set; }

        public bool IsInvCanChangeSellingPrice { get; set; }

        public bool IsPayoutsEnabled { get; set; }
    }
}
