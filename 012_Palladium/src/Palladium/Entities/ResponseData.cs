namespace Palladium.Entities
{
    /// <summary>
    /// Payload of an eTIMS reply: the receipt number and signature and the device's MRC number.
    /// </summary>
    public class ResponseData
    {
        public int rcptNo { get; set; }
        public string rcptSign { get; set; }
        public string mrcNo { get; set; }
    }
}
