/*
 * Maps one inventory adjustment document header to the tblInvAdjDoc table. It records who posted
 * the document, where and when, with its account and total, and reaches its detail lines through
 * tblInvAdjDocDTs.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvAdjDoc")]
    public class tblInvAdjDoc
    {
        /// <summary>
        /// Starts the line collection empty, so lines can be added to a new document before it is
        /// saved without a null check.
        /// </summary>
        public tblInvAdjDoc()
        {
            this.tblInvAdjDocDTs = new HashSet<tblInvAdjDocDT>();
        }
    
        /// <summary>
        /// The string ID is the primary key; intAdjDocID is a separate number and is not part of
        /// the key.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strAdjDocID { get; set; }
        public long intAdjDocID { get; set; }
        public Nullable<long> lngInvTrackID { get; set; }
        public Nullable<long> lngJourID { get; set; }
        /// <summary>
        /// smalldatetime keeps only whole minutes, so any seconds are dropped on save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        [Required]
        [StringLength(10)]
        public string strLocName { get; set; }
        [Required]
        [StringLength(50)]
        public string strComment { get; set; }
        [Required]
        [StringLength(30)]
        public string intAccount { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }
        public Nullable<int> intDept { get; set; }
        public bool bitStockCount { get; set; }
    
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual ICollection<tblInvAdjDocDT> tblInvAdjDocDTs { get; set; }
    }
}
