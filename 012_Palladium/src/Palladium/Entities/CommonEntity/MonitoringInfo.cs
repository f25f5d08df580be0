namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// Monitoring block of a device status reply (GetStatusResponseEntity). Nothing in the program
    /// reads its fields, so it declares none.
    /// </summary>
    public class MonitoringInfo
    {
    }
}
