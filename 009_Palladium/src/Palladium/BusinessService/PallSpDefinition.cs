namespace Palladium.BusinessService
{
    /// <summary>
    /// Stored procedure names, each member named as its procedure (callers pass ToString()).
    /// </summary>
    public enum PallSpDefinition
    {
        VendorContactsGet
    }
}
