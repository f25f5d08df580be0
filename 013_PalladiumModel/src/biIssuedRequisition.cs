/*
 * Maps an issued-requisition database row to a plain object using data-annotation attributes only.
 * Item_Code through Requisition_Comment form a ten-part composite key ordered 0 to 9, while Year,
 * Quarter, Month and Week are strings outside the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Serialization;

namespace Palladium.Model
{
    public class biIssuedRequisition
    {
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

        /// <summary>
        /// These quantities and amounts are decimals stored as money, so values keep four decimal
        /// places; for example, 3.14159 is written as 3.1416.
        /// </summary>
        [Key]
        [Column("Requisition Qty", TypeName = "money", Order = 3)]
        public decimal Requisition_Qty { get; set; }

        [Key]
        [Column("Line Amount", TypeName = "money", Order = 4)]
        public decimal Line_Amount { get; set; }

        [Key]
        [Column("Requisition Amount", TypeName = "money", Order = 5)]
        public decimal Requisition_Amount { get; set; }

        [Key]
        [Column(Order = 6)]
        [StringLength(10)]
        public string Location { get; set; }

        /// <summary>
        /// smalldatetime stores whole minutes, and an unset DateTime lies outside its range, so
        /// both date key parts need real values before a write.
        /// </summary>
        [Key]
        [Column("System Date", TypeName = "smalldatetime", Order = 7)]
        public DateTime System_Date { get; set; }

        [Key]
        [Column("Transaction Date", TypeName = "smalldatetime", Order = 8)]
        public DateTime Transaction_Date { get; set; }

        [Key]
        [Column("Requisition Comment", Order = 9)]
        [StringLength(50)]
        public string Requisition_Comment { get; set; }

        /// <summary>
        /// Year, Quarter, Month and Week have no [Key], so they can change without affecting row
        /// identity.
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
