/*
 * Describes a named sales record with addresses, totals, discount and payment fields, keyed by
 * strREName and linked to a customer, a sales person and a set of detail lines. The constructor
 * starts the detail collection empty so lines can be added before saving. Amounts are stored as
 * given; nothing here derives the total from the subtotal, VAT or discount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblSalesRE")]
    public class tblSalesRE
    {
        public tblSalesRE()
        {
            tblSalesREDTs = new HashSet<tblSalesREDT>();
        }

        [Key]
        [StringLength(50)]
        public string strREName { get; set; }

        /// <summary>
        /// Nullable, unlike the other dates in this model, so the column may hold no value.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteLastProcDate { get; set; }

        [StringLength(50)]
        public string strCustName { get; set; }

        [Required]
        [StringLength(500)]
        public string strSoldTo { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        [Column(TypeName = "money")]
        public decimal decSubTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }

        [Required]
        public string strNotes { get; set; }

        public int intPaidBy { get; set; }

        /// <summary>
        /// Despite its prefix this is a string of up to 30 characters.
        /// </summary>
        [StringLength(30)]
        public string intAccount { get; set; }

        [StringLength(50)]
        public string strSalesName { get; set; }

        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmt { get; set; }

        [Required]
        [StringLength(20)]
        public string strPaidBy { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual tblSalesPerson tblSalesPerson { get; set; }

        public virtual ICollection<tblSalesREDT> tblSalesREDTs { get; set; }
    }
}
