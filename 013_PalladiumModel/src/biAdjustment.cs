/*
 * Maps one adjustment row to properties. The table's column names contain spaces and symbols, so
 * each Column attribute links one of them to an underscore-named property. Ten columns form a
 * composite key, and four string columns outside the key hold period labels.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class biAdjustment
    {
        /// <summary>
        /// Each key part carries its own Column Order, here 0 to 9, and the numbers set the key's
        /// column sequence. A new key column must take an Order value no other key column uses.
        /// </summary>
        [Key]
        [Column("Item Code", Order = 0)]
        [StringLength(50)]
        public string Item_Code { get; set; }

        [Key]
        [Column("Item Description (Masterfile)", Order = 1)]
        [StringLength(500)]
        public string Item_Description__Masterfile_ { get; set; }

        [Key]
        [Column("Document #", Order = 2)]
        [StringLength(50)]
        public string Document__ { get; set; }

        [Key]
        [Column("Adjustment Qty", Order = 3, TypeName = "money")]
        public decimal Adjustment_Qty { get; set; }

        [Key]
        [Column("Line Amount", Order = 4, TypeName = "money")]
        public decimal Line_Amount { get; set; }

        [Key]
        [Column("Adjustment Amount", Order = 5, TypeName = "money")]
        public decimal Adjustment_Amount { get; set; }

        [Key]
        [Column(Order = 6)]
        [StringLength(10)]
        public string Location { get; set; }

        /// <summary>
        /// smalldatetime keeps only whole minutes and covers the years 1900 to 2079, so seconds are
        /// dropped and dates outside that range fail to store.
        /// </summary>
        [Key]
        [Column("System Date", Order = 7, TypeName = "smalldatetime")]
        public DateTime System_Date { get; set; }

        [Key]
        [Column("Transaction Date", Order = 8, TypeName = "smalldatetime")]
        public DateTime Transaction_Date { get; set; }

        [Key]
        [Column("Adjustment Comment", Order = 9)]
        [StringLength(50)]
        public string Adjustment_Comment { get; set; }

        /// <summary>
        /// Year, Quarter, Month and Week are plain strings outside the key, so they may be null.
        /// </summary>
        [StringLength(30)]
        public string Year { get; set; }

        [StringLength(30)]
        public string Quarter { get; set; }

        [StringLength(35)]
        public string Month { get; set; }

        [StringLength(30)]
        public string Week { get; set; }
    }
}
