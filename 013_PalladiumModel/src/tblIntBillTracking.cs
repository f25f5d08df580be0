/*
 * Maps tblIntBillTracking as a header row with rates, totals and flags, linked to a customer, an
 * invoice and its tblIntBillTrackingDT detail lines. The constructor fills the detail collection
 * with an empty HashSet, so lines can be added to a new header before it is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblIntBillTracking")]
    public class tblIntBillTracking
    {
        public tblIntBillTracking()
        {
            tblIntBillTrackingDTs = new HashSet<tblIntBillTrackingDT>();
        }

        /// <summary>
        /// DatabaseGeneratedOption.None makes EF send this value on insert instead of letting the
        /// database generate it. The caller must therefore assign a unique value, and a repeated
        /// one fails on save.
        /// </summary>
        [Key]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public long lngIntBillTrackID { get; set; }

        /// <summary>
        /// smalldatetime keeps only minutes and covers a narrower range than DateTime. An unset
        /// DateTime fails on save, and any seconds are lost.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime? dteIntFromDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteIntRunDate { get; set; }

        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        /// <summary>
        /// money columns store four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decIntRate { get; set; }

        [Column(TypeName = "money")]
        public decimal decIntSubTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal decIntVAT { get; set; }

        [Column(TypeName = "money")]
        public decimal decIntTotal { get; set; }

        [Required]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        public bool bitInvDueDate { get; set; }

        public bool bitCompoundedInt { get; set; }

        public bool bitCustom { get; set; }

        /// <summary>
        /// The navigation properties are virtual so EF can create proxies that lazy-load them on
        /// first access.
        /// </summary>
        public virtual tblCustomer tblCustomer { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual ICollection<tblIntBillTrackingDT> tblIntBillTrackingDTs { get; set; }
    }
}
