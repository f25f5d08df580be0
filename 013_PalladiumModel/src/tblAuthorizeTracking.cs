/*
 * Records one authorisation event against a document: the authorising user, the acting user, an
 * optional reason code and the values involved, linked to its reason and to a tblInv row.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblAuthorizeTracking")]
    public class tblAuthorizeTracking
    {
        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not number these rows, so code must
        /// give each one a unique lngAuthTrackID before saving.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngAuthTrackID { get; set; }

        /// <summary>
        /// smalldatetime keeps whole minutes between 1900 and 2079, so 10:15:29 saves as 10:15 and
        /// 10:15:30 as 10:16, and an unset DateTime.MinValue cannot be stored.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Required]
        [StringLength(50)]
        public string strDocID { get; set; }

        public int intDocType { get; set; }

        public bool bitAdjust { get; set; }

        [Required]
        [StringLength(20)]
        public string strAuthUserName { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public int intChangeType { get; set; }

        [StringLength(20)]
        public string strAuthReasonCode { get; set; }

        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decOverdueValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decTranValue { get; set; }

        public virtual tblAuthorizeReason tblAuthorizeReason { get; set; }

        public virtual tblInv tblInv { get; set; }
    }
}
