/*
 * Detail line of a drawer session, with a timestamp, an invoice document ID, a customer name, an
 * amount per tender, a drop amount with its user, and over/short.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPOSDrsDT")]
    public class tblPOSDrsDT {
        /// <summary>
        /// Not a key: it only ties the line to its tblPOSDr1 session, so one session can have many
        /// lines.
        /// </summary>
        public System.Guid uidSessionID { get; set; }
        public System.DateTime dteTimeStamp { get; set; }
        [Required]
        [StringLength(50)]
        public string strInvDocID { get; set; }
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }
        [Column(TypeName="money")]
        public decimal decCash { get; set; }
        [Column(TypeName="money")]
        public decimal decCk { get; set; }
        [Column(TypeName="money")]
        public decimal decCC { get; set; }
        [Column(TypeName="money")]
        public decimal decGiftCoup { get; set; }
        [Column(TypeName="money")]
        public decimal decAccount { get; set; }
        [Column(TypeName="money")]
        public decimal decDrop { get; set; }
        /// <summary>
        /// Required rejects null and empty strings, so a user name must be set even when decDrop is
        /// zero.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strDropUser { get; set; }
        [Column(TypeName="money")]
        public decimal decOvSht { get; set; }
        /// <summary>
        /// lngID alone identifies the row.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    
        public virtual tblPOSDr1 tblPOSDr { get; set; }
    }
}
