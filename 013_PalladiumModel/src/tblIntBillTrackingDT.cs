/*
 * Maps one detail line of a tblIntBillTracking record, holding a document number, its amount, a
 * day count and three money values split as excl, tax and incl.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblIntBillTrackingDT")]
    public class tblIntBillTrackingDT
    {
        /// <summary>
        /// lngIntBillTrackID matches the header's key name, so by EF convention it is the foreign
        /// key behind the tblIntBillTracking navigation.
        /// </summary>
        public long lngIntBillTrackID { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteIntFromDate { get; set; }

        [Required]
        [StringLength(100)]
        public string strDocNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decDocAmount { get; set; }

        public int intIntDays { get; set; }

        [Column(TypeName = "money")]
        public decimal decIntAmtExcl { get; set; }

        [Column(TypeName = "money")]
        public decimal decIntAmtTax { get; set; }

        [Column(TypeName = "money")]
        public decimal decIntAmtIncl { get; set; }

		/// <summary>
		/// Unlike the header key, lngID has no DatabaseGenerated setting, so as a single long key
		/// EF treats it as an identity.
		/// </summary>
		[Key]
		public long lngID { get; set; }

		public virtual tblIntBillTracking tblIntBillTracking { get; set; }
    }
}
