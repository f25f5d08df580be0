/*
 * Maps a user name to a setting ID and a POS serial number.
 */
namespace Palladium.Entities.CommonEntity
{
    public class ESDUserMappingEntity : BaseEntity
    {
        public int MappingID { get; set; }
        public string UserName { get; set; }
        public int SettingID { get; set; }
        public string POSSerialNumber { get; set; }
    }
}
