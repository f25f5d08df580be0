/*
 * Maps purchase order rows to Entity Framework entities, with one property per column.
 * Thirty-three properties form a composite key in Column Order from 0 to 32. The quantities and
 * values that may be absent are nullable and sit outside that key. The class has no Table
 * attribute, so its table name comes from whatever conventions the owning context applies. Rows
 * equal in every key column resolve to one tracked entity within a context.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class biPurchaseOrder
    {
        /// <summary>
        /// As in the other entities here, Vendor_Name opens the composite key, and the numbering
        /// that follows differs per class. Find calls must follow this class's own order, not the
        /// invoice's.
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

        [Key]
        [Column("Original Order Qty", Order = 6, TypeName = "money")]
        public decimal Original_Order_Qty { get; set; }

        [Key]
        [Column("Open Order Qty", Order = 7, TypeName = "money")]
        public decimal Open_Order_Qty { get; set; }

        /// <summary>
        /// The shipped figures are nullable and outside the key. The original and open quantities
        /// are required key parts, so only the shipped side may be missing.
        /// </summary>
        [Column("Shipped Order Qty", TypeName = "money")]
        public decimal? Shipped_Order_Qty { get; set; }

        [Key]
        [Column("Supplier Order Qty", Order = 8, TypeName = "money")]
        public decimal Supplier_Order_Qty { get; set; }

        [Key]
        [Column("Tax Code", Order = 9)]
        [StringLength(2)]
        public string Tax_Code { get; set; }

        /// <summary>
        /// Open_Order_Value is nullable and not a key part. Original_Order_Value beside it is a
        /// required key part, so only the original value helps identify the row.
        /// </summary>
        [Column("Open Order Value", TypeName = "money")]
        public decimal? Open_Order_Value { get; set; }

        [Key]
        [Column("Original Order Value", Order = 10, TypeName = "money")]
        public decimal Original_Order_Value { get; set; }

        [Column("Shipped Order Value", TypeName = "money")]
        public decimal? Shipped_Order_Value { get; set; }

        /// <summary>
        /// A Column attribute with only Order keeps the property name as the column name while
        /// still placing Location at position 11 of the key.
        /// </summary>
        [Key]
        [Column(Order = 11)]
        [StringLength(10)]
        public string Location { get; set; }

        /// <summary>
        /// The smalldatetime range is 1900-01-01 to 2079-06-06 with minute precision. Leaving this
        /// at default(DateTime) fails on insert.
        /// </summary>
        [Key]
        [Column("System Date", Order = 12, TypeName = "smalldatetime")]
        public DateTime System_Date { get; set; }

        [Key]
        [Column("Status Type Code", Order = 13)]
        [StringLength(20)]
        public string Status_Type_Code { get; set; }

        /// <summary>
        /// Status is capped at 6 characters and sits in the key next to Status_Type_Code, which is
        /// capped at 20. Both must match for two rows to be the same entity.
        /// </summary>
        [Key]
        [Column(Order = 14)]
        [StringLength(6)]
        public string Status { get; set; }

        [Key]
        [Column("Transaction Date", Order = 15, TypeName = "smalldatetime")]
        public DateTime Transaction_Date { get; set; }

        [Key]
        [Column("On Hand Qty", Order = 16, TypeName = "money")]
        public decimal On_Hand_Qty { get; set; }

        [Key]
        [Column("Last Unit Cost", Order = 17, TypeName = "money")]
        public decimal Last_Unit_Cost { get; set; }

        [Key]
        [Column("Order Required Date", Order = 18, TypeName = "smalldatetime")]
        public DateTime Order_Required_Date { get; set; }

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

        [Column("Days To Required Date")]
        public int? Days_To_Required_Date { get; set; }

        [Key]
        [Column("Using Item # Convention", Order = 19)]
        public bool Using_Item___Convention { get; set; }

        [Key]
        [Column("Item Segment 1", Order = 20)]
        [StringLength(50)]
        public string Item_Segment_1 { get; set; }

        [Key]
        [Column("Item Segment 2", Order = 21)]
        [StringLength(50)]
        public string Item_Segment_2 { get; set; }

        [Key]
        [Column("Item Segment 3", Order = 22)]
        [StringLength(50)]
        public string Item_Segment_3 { get; set; }

        [Key]
        [Column("Item Segment 4", Order = 23)]
        [StringLength(50)]
        public string Item_Segment_4 { get; set; }

        [Key]
        [Column("Number Convention", Order = 24)]
        [StringLength(50)]
        public string Number_Convention { get; set; }

        [Key]
        [Column("Vendor Category", Order = 25)]
        [StringLength(20)]
        public string Vendor_Category { get; set; }

        [Key]
        [Column("Currency Code", Order = 26)]
        [StringLength(3)]
        public string Currency_Code { get; set; }

        [Key]
        [Column("Exchange Rate", Order = 27)]
        public decimal Exchange_Rate { get; set; }

        /// <summary>
        /// Among the foreign-currency values, only Original_Order_Value_FC is required and keyed.
        /// The open and shipped FC values follow the same nullable pattern as their local-currency
        /// counterparts.
        /// </summary>
        [Column("Open Order Value FC", TypeName = "money")]
        public decimal? Open_Order_Value_FC { get; set; }

        [Key]
        [Column("Original Order Value FC", Order = 28, TypeName = "money")]
        public decimal Original_Order_Value_FC { get; set; }

        [Column("Shipped Order Value FC", TypeName = "money")]
        public decimal? Shipped_Order_Value_FC { get; set; }

        [Key]
        [Column("Is Foreign Trans", Order = 29)]
        [StringLength(3)]
        public string Is_Foreign_Trans { get; set; }

        [Key]
        [Column("Additional Info", Order = 30)]
        [StringLength(50)]
        public string Additional_Info { get; set; }

        [Key]
        [Column("Copied From Document", Order = 31)]
        [StringLength(50)]
        public string Copied_From_Document { get; set; }

        /// <summary>
        /// Customer_Name closes the key at Order 32. Adding a Key property means choosing a free
        /// order number, and Find callers must follow the new order.
        /// </summary>
        [Key]
        [Column("Customer Name", Order = 32)]
        [StringLength(200)]
        public string Customer_Name { get; set; }
    }
}
