/*
 * Maps purchase requisition lines to Entity Framework entities. Twenty-eight properties form a
 * composite key in Column Order from 0 to 27. Only Amount_Incl, Price_Incl and the period strings
 * stay outside it. The class has no Table attribute, so the context's conventions decide the table
 * name. Column attributes give the real names and SQL types, and StringLength limits are checked
 * on save.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class biPurchaseRequisition
    {
        [Key]
        [Column("Vendor Name", Order = 0)]
        [StringLength(200)]
        public string Vendor_Name { get; set; }

        [Key]
        [Column("Document #", Order = 1)]
        [StringLength(50)]
        public string Document__ { get; set; }

        /// <summary>
        /// Reference has no renamed column, so Order alone places it third in the key after
        /// Vendor_Name and Document__.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string Reference { get; set; }

        [Key]
        [Column("Transaction Date", Order = 3, TypeName = "smalldatetime")]
        public DateTime Transaction_Date { get; set; }

        /// <summary>
        /// Both dates use smalldatetime, which accepts 1900-01-01 to 2079-06-06 to the minute. A
        /// default DateTime value is rejected on insert.
        /// </summary>
        [Key]
        [Column("Required Date", Order = 4, TypeName = "smalldatetime")]
        public DateTime Required_Date { get; set; }

        [Key]
        [Column("Document Source", Order = 5)]
        [StringLength(11)]
        public string Document_Source { get; set; }

        [Key]
        [Column("Status Type Code", Order = 6)]
        [StringLength(20)]
        public string Status_Type_Code { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(6)]
        public string Status { get; set; }

        [StringLength(30)]
        public string Year { get; set; }

        [StringLength(35)]
        public string Month { get; set; }

        [StringLength(4000)]
        public string Day { get; set; }

        [StringLength(30)]
        public string Week { get; set; }

        [StringLength(30)]
        public string Quarter { get; set; }

        [Key]
        [Column("Item Code", Order = 8)]
        [StringLength(50)]
        public string Item_Code { get; set; }

        [Key]
        [Column("Item Description (Line)", Order = 9)]
        [StringLength(500)]
        public string Item_Description__Line_ { get; set; }

        [Key]
        [Column("Item Description (Masterfile)", Order = 10)]
        [StringLength(500)]
        public string Item_Description__Masterfile_ { get; set; }

        /// <summary>
        /// Qty, Price_Excl, Amount_Excl and Tax_Amount are required key parts stored as money, so
        /// each is kept to four decimal places.
        /// </summary>
        [Key]
        [Column(Order = 11, TypeName = "money")]
        public decimal Qty { get; set; }

        [Key]
        [Column("Price Excl", Order = 12, TypeName = "money")]
        public decimal Price_Excl { get; set; }

        [Key]
        [Column("Amount Excl", Order = 13, TypeName = "money")]
        public decimal Amount_Excl { get; set; }

        [Key]
        [Column("Tax Amount", Order = 14, TypeName = "money")]
        public decimal Tax_Amount { get; set; }

        /// <summary>
        /// Amount_Incl and Price_Incl are nullable and outside the key, so a row is identified by
        /// the exclusive figures and tax alone.
        /// </summary>
        [Column("Amount Incl", TypeName = "money")]
        public decimal? Amount_Incl { get; set; }

        [Column("Price Incl", TypeName = "money")]
        public decimal? Price_Incl { get; set; }

        [Key]
        [Column("Using Item # Convention", Order = 15)]
        public bool Using_Item___Convention { get; set; }

        [Key]
        [Column("Item Segment 1", Order = 16)]
        [StringLength(50)]
        public string Item_Segment_1 { get; set; }

        [Key]
        [Column("Item Segment 2", Order = 17)]
        [StringLength(50)]
        public string Item_Segment_2 { get; set; }

        [Key]
        [Column("Item Segment 3", Order = 18)]
        [StringLength(50)]
        public string Item_Segment_3 { get; set; }

        [Key]
        [Column("Item Segment 4", Order = 19)]
        [StringLength(50)]
        public string Item_Segment_4 { get; set; }

        [Key]
        [Column("Number Convention", Order = 20)]
        [StringLength(50)]
        public string Number_Convention { get; set; }

        [Key]
        [Column("Vendor Category", Order = 21)]
        [StringLength(20)]
        public string Vendor_Category { get; set; }

        [Key]
        [Column("Currency Code", Order = 22)]
        [StringLength(3)]
        public string Currency_Code { get; set; }

        /// <summary>
        /// Exchange_Rate has no TypeName, unlike the FC amounts that follow it, so its precision
        /// comes from Entity Framework's decimal mapping.
        /// </summary>
        [Key]
        [Column("Exchange Rate", Order = 23)]
        public decimal Exchange_Rate { get; set; }

        [Key]
        [Column("Price Excl FC", Order = 24, TypeName = "money")]
        public decimal Price_Excl_FC { get; set; }

        [Key]
        [Column("Amount Excl FC", Order = 25, TypeName = "money")]
        public decimal Amount_Excl_FC { get; set; }

        [Key]
        [Column("Is Foreign Trans", Order = 26)]
        [StringLength(3)]
        public string Is_Foreign_Trans { get; set; }

        /// <summary>
        /// Additional_Info ends the key at Order 27. New key members need an unused order number.
        /// </summary>
        [Key]
        [Column("Additional Info", Order = 27)]
        [StringLength(50)]
        public string Additional_Info { get; set; }
    }
}
