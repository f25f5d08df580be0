namespace Palladium.Entities
{
    /// <summary>
    /// One Zambia fiscal device: the POS identity it signs for and its address (stored encrypted).
    /// </summary>
    public class ZambiaEFDRegisterConfigEntity
    {
        public int ID { get; set; }
        public string PosSerialNumber { get; set; }
        public string PosVendor { get; set; }
        public string PosSoftVersion { get; set; }
        public string PosModel { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
    }
}
