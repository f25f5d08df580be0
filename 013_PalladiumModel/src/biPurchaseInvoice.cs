/*
 * Maps rows of the biPurchaseInvoice table to Entity Framework entities, with one property per
 * column and no behaviour of its own. Thirty-eight properties carry Key, so an instance is
 * identified by the combination of all of those values, taken in Column Order from 0 to 37, rather
 * than by a single identifier. The Column attributes supply the real column names and SQL types,
 * and the StringLength attributes supply the length limits. Entity Framework uses these when it
 * builds queries and when it validates changes on save.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("biPurchaseInvoice")]
    public partial class biPurchaseInvoice
    {
        /// <summary>
        /// Entity Framework needs a distinct Column Order on every Key property once a key has more
        /// than one part. That order is also the order in which key values must be passed to
        /// DbSet.Find, so Vendor_Name goes first.
        /// </summary>
        [Key]
        [Column("Vendor Name", Order = 0)]
        [StringLength(200)]
        public string Vendor_Name { get; set; }

        [Key]
        [Column("Item Code", Order = 1)]
        [StringLength(50)]
        public string Item_Code { get; set; }

        [Key]
        [Column("Item Unit", Order = 2)]
        [StringLength(15)]
        public string Item_Unit { get; set; }

        [Key]
        [Column("Item Description (Line)", Order = 3)]
        [StringLength(500)]
        public string Item_Description__Line_ { get; set; }

        [Key]
        [Column("Item Description (Masterfile)", Order = 4)]
        [StringLength(500)]
        public string Item_Description__Masterfile_ { get; set; }

        [Key]
        [Column("Document #", Order = 5)]
        [StringLength(50)]
        public string Document__ { get; set; }

        /// <summary>
        /// The SQL money type keeps four decimal places, so a quantity such as 2.12345 is stored as
        /// 2.1235. The non-nullable decimal means a database null here cannot be materialized.
        /// </summary>
        [Key]
        [Column("Original Invoice Qty", Order = 6, TypeName = "money")]
        public decimal Original_Invoice_Qty { get; set; }

        [Key]
        [Column("Tax Code", Order = 7)]
        [StringLength(2)]
        public string Tax_Code { get; set; }

        [Key]
        [Column("Original Invoice Value", Order = 8, TypeName = "money")]
        public decimal Original_Invoice_Value { get; set; }

        /// <summary>
        /// Location has neither Key nor Column, so it is an ordinary nullable column whose name
        /// comes from the property name itself.
        /// </summary>
        [StringLength(10)]
        public string Location { get; set; }

        /// <summary>
        /// The smalldatetime type only accepts dates from 1900-01-01 to 2079-06-06 and keeps whole
        /// minutes. A new instance left at default(DateTime), which is 0001-01-01, is outside that
        /// range and fails on insert, and seconds are rounded away.
        /// </summary>
        [Key]
        [Column("System Date", Order = 9, TypeName = "smalldatetime")]
        public DateTime System_Date { get; set; }

        [Key]
        [Column("Status Type Code", Order = 10)]
        [StringLength(20)]
        public string Status_Type_Code { get; set; }

        [Key]
        [Column("Transaction Date", Order = 11, TypeName = "smalldatetime")]
        public DateTime Transaction_Date { get; set; }

        [Key]
        [Column("On Hand Qty", Order = 12, TypeName = "money")]
        public decimal On_Hand_Qty { get; set; }

        [Key]
        [Column("Last Unit Cost", Order = 13, TypeName = "money")]
        public decimal Last_Unit_Cost { get; set; }

        [Key]
        [Column("Order Required Date", Order = 14, TypeName = "smalldatetime")]
        public DateTime Order_Required_Date { get; set; }

        /// <summary>
        /// The period columns from Year through Quarter are plain strings outside the key, so two
        /// rows that differ only in these still count as the same entity.
        /// </summary>
        [StringLength(30)]
        public string Year { get; set; }

        [StringLength(35)]
        public string Month { get; set; }

        /// <summary>
        /// Day allows up to 4000 characters, far more than its sibling period columns. Validation
        /// on save rejects anything longer.
        /// </summary>
        [StringLength(4000)]
        public string Day { get; set; }

        [StringLength(30)]
        public string Week { get; set; }

        [StringLength(30)]
        public string Quarter { get; set; }

        [Column("Days To Required Date")]
        public int? Days_To_Required_Date { get; set; }

        /// <summary>
        /// A bool can serve as a key part. Rows that differ only in this flag are therefore
        /// distinct entities.
        /// </summary>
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
        [Column("Line Tot Excl", Order = 22, TypeName = "money")]
        public decimal Line_Tot_Excl { get; set; }

        [Key]
        [Column("Line Tot Tax", Order = 23, TypeName = "money")]
        public decimal Line_Tot_Tax { get; set; }

        /// <summary>
        /// Line_Tot_Incl is nullable and outside the key, unlike Line_Tot_Excl and Line_Tot_Tax, so
        /// it may be null. It takes no part in telling rows apart.
        /// </summary>
        [Column("Line Tot Incl", TypeName = "money")]
        public decimal? Line_Tot_Incl { get; set; }

        [Key]
        [Column("Currency Code", Order = 24)]
        [StringLength(3)]
        public string Currency_Code { get; set; }

        /// <summary>
        /// Exchange_Rate has no TypeName, so its SQL precision comes from Entity Framework's
        /// decimal mapping rather than from money.
        /// </summary>
        [Key]
        [Column("Exchange Rate", Order = 25)]
        public decimal Exchange_Rate { get; set; }

        [Key]
        [Column("Original Invoice Value FC", Order = 26, TypeName = "money")]
        public decimal Original_Invoice_Value_FC { get; set; }

        [Key]
        [Column("Line Tot Excl FC", Order = 27, TypeName = "money")]
        public decimal Line_Tot_Excl_FC { get; set; }

        [Key]
        [Column("Is Foreign Trans", Order = 28)]
        [StringLength(3)]
        public string Is_Foreign_Trans { get; set; }

        [Key]
        [Column("Additional Info", Order = 29)]
        [StringLength(50)]
        public string Additional_Info { get; set; }

        [Key]
        [Column("Dimension Mass", Order = 30, TypeName = "money")]
        public decimal Dimension_Mass { get; set; }

        [Key]
        [Column("Dimension Volumetric Weight", Order = 31, TypeName = "money")]
        public decimal Dimension_Volumetric_Weight { get; set; }

        [Key]
        [Column("Dimension UOM", Order = 32)]
        [StringLength(50)]
        public string Dimension_UOM { get; set; }

        [Key]
        [Column("Dimension Width", Order = 33, TypeName = "money")]
        public decimal Dimension_Width { get; set; }

        [Key]
        [Column("Dimension Height", Order = 34, TypeName = "money")]
        public decimal Dimension_Height { get; set; }

        [Key]
        [Column("Dimension Depth", Order = 35, TypeName = "money")]
        public decimal Dimension_Depth { get; set; }

        [Key]
        [Column("Dimension Cube", Order = 36, TypeName = "money")]
        public decimal Dimension_Cube { get; set; }

        /// <summary>
        /// Dimension_Factor ends the key at Order 37. Any new Key property needs an unused order
        /// number, and changing the order changes the argument order that Find expects.
        /// </summary>
        [Key]
        [Column("Dimension Factor", Order = 37, TypeName = "money")]
        public decimal Dimension_Factor { get; set; }
    }
}
