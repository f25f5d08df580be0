/*
 * Maps each row of the tblWSWIPCompDT table onto an object through data-annotation attributes.
 * Each row holds a document ID, line number, part, location, BOM quantities and amounts, a BOM
 * number and a type.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSWIPCompDT")]
    public class tblWSWIPCompDT
    {
        /// <summary>
        /// All fourteen properties carry Key, so the primary key is composite over every column,
        /// ordered by Column Order 0 to 13. A changed quantity therefore identifies a different
        /// row.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string WIPDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        public int LineNo { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string PartNumber { get; set; }

        /// <summary>
        /// Location is limited to 10 characters, unlike the 50 of the other strings.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        [StringLength(10)]
        public string Location { get; set; }

        [Key]
        [Column(Order = 4)]
        public decimal BOMQty { get; set; }

        [Key]
        [Column(Order = 5)]
        public decimal PostedQty { get; set; }

        [Key]
        [Column(Order = 6)]
        public decimal PostQty { get; set; }

        [Key]
        [Column(Order = 7)]
        public decimal Amount { get; set; }

        [Key]
        [Column(Order = 8)]
        public decimal PostedAmount { get; set; }

        [Key]
        [Column(Order = 9)]
        public decimal PostAmount { get; set; }

        /// <summary>
        /// ID is only the eleventh key part, not a key on its own.
        /// </summary>
        [Key]
        [Column(Order = 10)]
        public long ID { get; set; }

        [Key]
        [Column(Order = 11)]
        [StringLength(50)]
        public string BOMNumber { get; set; }

        [Key]
        [Column(Order = 12)]
        public int Type { get; set; }

        [Key]
        [Column(Order = 13)]
        public decimal ReturnQty { get; set; }
    }
}
