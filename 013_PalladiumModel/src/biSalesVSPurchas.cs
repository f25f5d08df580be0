/*
 * Maps one row of biSalesVSPurchases, where the Table attribute supplies a name that differs from
 * the class name. Type, the item and document fields, Transaction_Date, Qty, Amount and the item
 * segment columns form a fourteen-column composite key ordered 0 to 13. Item_Category,
 * Account_Set, Bin_Location, Location_Name and the period labels stay outside the key and play no
 * part in row identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Palladium.Model
{
    [Table("biSalesVSPurchases")]
    public class biSalesVSPurchas
    {
        /// <summary>
        /// Type is the first key column, capped at eight characters, so Find takes it as the first
        /// of fourteen values.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(8)]
        public string Type { get; set; }

        [Key]
        [Column("Item Code", Order = 1)]
        [StringLength(50)]
        public string Item_Code { get; set; }

        [Key]
        [Column("Item Description (Line)", Order = 2)]
        [StringLength(500)]
        public string Item_Description__Line_ { get; set; }

        /// <summary>
        /// Unlike biSalesQuote, this class includes the masterfile description in the key, at Order
        /// 3.
        /// </summary>
        [Key]
        [Column("Item Description (Masterfile)", Order = 3)]
        [StringLength(500)]
        public string Item_Description__Masterfile_ { get; set; }

        [Column("Item Category")]
        [StringLength(20)]
        public string Item_Category { get; set; }

        [Column("Account Set")]
        [StringLength(10)]
        public string Account_Set { get; set; }

        [Column("Bin Location")]
        [StringLength(50)]
        public string Bin_Location { get; set; }

        [Column("Location Name")]
        [StringLength(10)]
        public string Location_Name { get; set; }

        [Key]
        [Column("Transaction Date", Order = 4, TypeName = "smalldatetime")]
        public DateTime Transaction_Date { get; set; }

        [Key]
        [Column("Document #", Order = 5)]
        [StringLength(50)]
        public string Document__ { get; set; }

        /// <summary>
        /// Qty and Amount are money columns and also key parts, so a changed quantity or amount
        /// gives the row a different entity identity.
        /// </summary>
        [Key]
        [Column(Order = 6, TypeName = "money")]
        public decimal Qty { get; set; }

        [Key]
        [Column(Order = 7, TypeName = "money")]
        public decimal Amount { get; set; }

        /// <summary>
        /// The period labels are strings outside the key, and here Day is capped at 30 characters.
        /// </summary>
        [StringLength(30)]
        public string Year { get; set; }
        [StringLength(35)]
        public string Month { get; set; }
        [StringLength(30)]
        public string Day { get; set; }
        [StringLength(30)]
        public string Week { get; set; }
        [StringLength(30)]
        public string Quarter { get; set; }

        /// <summary>
        /// Key Order resumes at 8 after the period columns, since only key columns are numbered.
        /// </summary>
        [Key]
        [Column("Using Item # Convention", Order = 8)]
        public bool Using_Item___Convention { get; set; }

        [Key]
        [Column("Item Segment 1", Order = 9)]
        [StringLength(50)]
        public string Item_Segment_1 { get; set; }

        [Key]
        [Column("Item Segment 2", Order = 10)]
        [StringLength(50)]
        public string Item_Segment_2 { get; set; }

        [Key]
        [Column("Item Segment 3", Order = 11)]
        [StringLength(50)]
        public string Item_Segment_3 { get; set; }

        [Key]
        [Column("Item Segment 4", Order = 12)]
        [StringLength(50)]
        public string Item_Segment_4 { get; set; }

        [Key]
        [Column("Number Convention", Order = 13)]
        [StringLength(50)]
        public string Number_Convention { get; set; }

    }
}
