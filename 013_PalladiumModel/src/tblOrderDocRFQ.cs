/*
 * Header of a request for quote in tblOrderDocRFQ. Its string key is the first key column of the
 * line, file and vendor tables, whose rows fill three of its collections. Purchase-order rows in
 * tblOrderDocP refer back to it through the fourth.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblOrderDocRFQ")]
    public partial class tblOrderDocRFQ
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so a new header can gather lines, files,
        /// vendors and orders before it is saved, with no null checks.
        /// </summary>
        public tblOrderDocRFQ()
        {
            tblOrderDocPs = new HashSet<tblOrderDocP>();
            tblOrderDocRFQDTs = new HashSet<tblOrderDocRFQDT>();
            tblOrderDocRFQFs = new HashSet<tblOrderDocRFQF>();
            tblOrderDocRFQVends = new HashSet<tblOrderDocRFQVend>();
        }

        [Key]
        [StringLength(50)]
        public string strOrdRFQDocID { get; set; }

        /// <summary>
        /// smalldatetime accepts only 1900-01-01 to 2079-06-06, so a date left at DateTime's
        /// default fails on save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRequired { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        /// <summary>
        /// Required with no length limit, so it maps to nvarchar(max). An empty string fails
        /// validation just as null does.
        /// </summary>
        [Required]
        public string strNotes { get; set; }

        public bool bitPrinted { get; set; }

        public bool bitEmailed { get; set; }

        public bool bitCleared { get; set; }

        public int? intDept { get; set; }

        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        public virtual ICollection<tblOrderDocP> tblOrderDocPs { get; set; }

        public virtual ICollection<tblOrderDocRFQDT> tblOrderDocRFQDTs { get; set; }

        public virtual ICollection<tblOrderDocRFQF> tblOrderDocRFQFs { get; set; }

        public virtual ICollection<tblOrderDocRFQVend> tblOrderDocRFQVends { get; set; }
    }
}
