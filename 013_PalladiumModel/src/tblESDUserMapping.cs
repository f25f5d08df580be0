/*
 * Maps to tblESDUserMapping and links a user name to a setting ID under its own integer key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblESDUserMapping")]
    public class tblESDUserMapping
    {
        [Key]
        public int intMappingId { get; set; }
        public string strUserName { get; set; }
        public int intSettingID { get; set; }
    }
}
