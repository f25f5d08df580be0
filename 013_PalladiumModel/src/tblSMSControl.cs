/*
 * Maps one row of tblSMSControl, keyed by SMS user name, holding that user's password, provider,
 * sender and country code, a receive counter and a switch that turns SMS off.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblSMSControl")]
    public partial class tblSMSControl
    {
        /// <summary>
        /// Primary key, so there is at most one settings row per strSMSUser value, up to 50
        /// characters.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strSMSUser { get; set; }

        [Required]
        [StringLength(2000)]
        public string strSMSPwd { get; set; }

        public bool bitDisableSMS { get; set; }

        public long lngReceiveID { get; set; }

        [StringLength(50)]
        public string strProvider { get; set; }

        [StringLength(50)]
        public string strSender { get; set; }

        [StringLength(50)]
        public string strCountryTelCode { get; set; }
    }
}
