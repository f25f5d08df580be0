namespace Palladium.Entities
{
    /// <summary>
    /// Device block of the initialisation reply
    /// (ZambiaDeviceInitializationResponseEntity.data.info). Nothing in the program reads its
    /// fields, so it declares none.
    /// </summary>
    public class Info
    {
    }
}
