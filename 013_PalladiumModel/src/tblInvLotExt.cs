/*
 * Maps tblInvLotExt, which records the quantity held for one lot of one part at one location,
 * along with optional expiry and update timestamps, a bin ID, and navigation to tblInv and
 * tblInvLoc.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblInvLotExt")]
    public partial class tblInvLotExt
    {
        /// <summary>
        /// The three Key properties form a composite key, and the Column Order values fix its
        /// sequence as part, lot, location. Find therefore takes its arguments in that order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(100)]
        public string strLotNumber { get; set; }

        /// <summary>
        /// Its length limit of 10 matches the key of tblInvLoc.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [StringLength(10)]
        public string strLocName { get; set; }

        /// <summary>
        /// The money column type stores the quantity with four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        public bool bitExpiryDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }

        /// <summary>
        /// The non-nullable smalldatetime properties need a value between 1900-01-01 and
        /// 2079-06-06. An unset DateTime defaults to year 1, which falls outside that range and
        /// fails on insert.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteUpdatedDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRowUpdated { get; set; }

        public long lngBinID { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblInvLoc tblInvLoc { get; set; }
    }
}
