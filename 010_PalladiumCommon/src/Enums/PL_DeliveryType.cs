/*
 * Delivery kinds: Driver (0), Vehicle (1) and Route (2).
 */
namespace Palladium.Common.Enums
{
    public enum PL_DeliveryType
    {
        Driver = 0,

        Vehicle = 1,

        Route = 2
    }
}
