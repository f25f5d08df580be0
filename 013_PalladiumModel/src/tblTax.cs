/*
 * Maps a tax record keyed by an application-assigned lngTaxID, recording system and journal dates,
 * user, document and party names, base, VAT and total money amounts, and an F-suffixed set of the
 * same amounts with currency and exchange values. It links to its currency, an optional
 * department, one tblTaxAllocation row and the tblTaxDT lines, whose collection the constructor
 * starts empty.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblTax")]
    public partial class tblTax
    {
        public tblTax()
        {
            tblTaxDTs = new HashSet<tblTaxDT>();
        }

        /// <summary>
        /// DatabaseGenerated None: the caller supplies a unique id before insert, and
        /// tblTaxAllocation and tblTaxDT carry this value to refer back here.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngTaxID { get; set; }

        /// <summary>
        /// smalldatetime keeps minute precision, so seconds are rounded away when saved.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(50)]
        public string strInvOrPayID { get; set; }

        public long lngJournalID { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendCustName { get; set; }

        [Required]
        [StringLength(50)]
        public string strDocNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }

        /// <summary>
        /// Byte fields, so values range only from 0 to 255.
        /// </summary>
        public byte intModule { get; set; }

        public byte intType { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }

        [Column(TypeName = "money")]
        public decimal decVATF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalF { get; set; }

        /// <summary>
        /// Unlike the money amounts, no column type is given, so its precision comes from the
        /// model's decimal mapping.
        /// </summary>
        public decimal decExchange { get; set; }

        public int? intDept { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblDepartment tblDepartment { get; set; }

        public virtual tblTaxAllocation tblTaxAllocation { get; set; }

        public virtual ICollection<tblTaxDT> tblTaxDTs { get; set; }
    }
}
