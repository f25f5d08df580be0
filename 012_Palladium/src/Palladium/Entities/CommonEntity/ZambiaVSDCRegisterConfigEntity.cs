/*
 * Holds one register configuration as plain properties; EFDRegisterSettingsEntity repeats all of
 * them and adds customer VAT settings and RowUpdated, and ID defaults to 0.
 */
namespace Palladium.Entities.CommonEntity
{
    public class ZambiaVSDCRegisterConfigEntity : BaseEntity
    {
        public int ID { get; set; }
        public string TPIN { get; set; }
        public string VSDCSerialNumber { get; set; }
        public string URL { get; set; }
        public string BranchCode { get; set; }
        public bool IsDefault { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string DefaultCompanyLocation { get; set; }
    }
}
