/*
 * Holds register settings as plain properties; it repeats every field of
 * ZambiaVSDCRegisterConfigEntity and adds a customer VAT flag, a VAT length and a RowUpdated time.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class EFDRegisterSettingsEntity : BaseEntity
    {
        public bool IsZambiaCustomerVATRequired { get; set; }
        /// <summary>
        /// Defaults to 0 when unset, and no check against this length runs in this class.
        /// </summary>
        public int ZambiaCustomerVATLength { get; set; }
        public DateTime RowUpdated { get; set; }
        public string DefaultCompanyLocation { get; set; }
        public string BranchCode { get; set; }
        public int ID { get; set; }
        public string TPIN { get; set; }
        public string VSDCSerialNumber { get; set; }
        public string URL { get; set; }
        public bool IsDefault { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
    }
}
