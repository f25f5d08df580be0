namespace Palladium.Entities
{
    /// <summary>
    /// The Kenya tax device or tax service settings: the device's address and password, or the
    /// eTIMS / centralized API connection, picked by KenyaConfigurationType (KenyaEFDType).
    /// </summary>
    public class EFDRegisterConfigKenyaEntity
    {
        public int ID { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
        public string Password { get; set; }
        public string SerialNumber { get; set; }
        public string CUPin { get; set; }
        public StatusResEntity Status { get; set; }
        public int KenyaConfigurationType { get; set; }
        public string KenyaBasicAuthKey { get; set; }
        public string KenyaInvoicePIN { get; set; }
        public string KenyaConnectionURL { get; set; }
        public string KenyaBranchId { get; set; }
    }
}
