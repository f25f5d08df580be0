/*
 * Record of one numbering-convention row on top of BaseEntity: a byte intType, text fields,
 * Inactive and IsDefault flags, and Status and NewDefault strings.
 */
namespace Palladium.Entities.Inventory
{
    public class ConventionItemNumConvEntity : BaseEntity
    {
        //tblNumConv
        public byte intType { get; set; }
        public string InvNumConv { get; set; }
        public string strDesc { get; set; }
        public bool Inactive { get; set; }
        public bool IsDefault { get; set; }
        public string Status { get; set; }
        public string NewDefault { get; set; }
    }
}
