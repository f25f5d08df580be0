/*
 * Maps a dated window for a price list: a Guid key, the list code, start and finish times and an
 * inactive flag, plus a single reference to the tblPricelist that uses the same key name,
 * uidPriceBasedID.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPriceListsByDate")]
    public class tblPriceListsByDate
    {
        [Key]
        public System.Guid uidPriceBasedID { get; set; }
        [Required]
        [StringLength(20)]
        public string strPricelist { get; set; }
        /// <summary>
        /// Both dates use smalldatetime, so seconds are dropped and the default DateTime value
        /// cannot be stored; nothing in this class checks that the finish date comes after the
        /// start date.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteStartDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteFinishDate { get; set; }
        public bool bitInactive { get; set; }
    
        public virtual tblPricelist tblPricelist { get; set; }
    }
}
