/*
 * Sync error codes starting at 1: drawer session, user and inventory item not found, then
 * UnknownError at 4.
 */
namespace Palladium.Common.Enums
{
    public enum POSSyncErrorCodeEnum
    {
        POSDrawerSessionIdNotFound = 1,

        UserNotFound,

        InventoryItemNotFound,

        UnknownError
    }
}
