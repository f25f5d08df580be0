/*
 * Two states: WIPPosted (0) and WIPReturn (1), numbered by listing order.
 */
namespace Palladium.Common.Enums
{
    public enum ManufactureWIP
    {
        WIPPosted,

        WIPReturn
    }
}
