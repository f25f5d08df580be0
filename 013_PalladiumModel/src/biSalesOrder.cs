/*
 * Maps each row of sales order data to an Entity Framework entity, with one property per database
 * column. Order quantities and values appear as original, open and shipped figures, with
 * foreign-currency copies alongside them. Column attributes bind spaced names to underscore
 * property names. Every [Key] property carries an Order, and together they form one composite key
 * that Entity Framework uses to identify and track rows. The nullable columns sit outside that
 * key, including the shipped quantity, the open and shipped values and Days_To_Required_Date. The
 * class only carries values and performs no calculations of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    /// <summary>
    /// Rows that match in every [Key] column become one tracked instance within a context. A key
    /// this wide makes two identical order lines indistinguishable from each other.
    /// </summary>
    public class biSalesOrder
    {
        /// <summary>
        /// Key positions here start with Customer_Name rather than the document number, so Find
        /// arguments for this entity follow a different sequence than they do for biSalesAnalysi.
        /// </summary>
        [Key]
        [Column("Customer Name", Order = 0)]
        [StringLength(200)]
        public string Customer_Name { get; set; }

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
        /// Original and open quantities are non-null key parts, while the shipped quantity is
        /// nullable and outside the key.
        /// </summary>
        [Key]
        [Column("Original Order Qty", Order = 6, TypeName = "money")]
        public decimal Original_Order_Qty { get; set; }

        [Key]
        [Column("Open Order Qty", Order = 7, TypeName = "money")]
        public decimal Open_Order_Qty { get; set; }

        [Column("Shipped Order Qty", TypeName = "money")]
        public decimal? Shipped_Order_Qty { get; set; }

        [Key]
        [Column("Supplier Order Qty", Order = 8, TypeName = "money")]
        public decimal Supplier_Order_Qty { get; set; }

        /// <summary>
        /// Tax_Code accepts at most two characters under StringLength validation.
        /// </summary>
        [Key]
        [Column("Tax Code", Order = 9)]
        [StringLength(2)]
        public string Tax_Code { get; set; }

        [Column("Open Order Value", TypeName = "money")]
        public decimal? Open_Order_Value { get; set; }

        [Key]
        [Column("Original Order Value", Order = 10, TypeName = "money")]
        public decimal Original_Order_Value { get; set; }

        [Column("Shipped Order Value", TypeName = "money")]
        public decimal? Shipped_Order_Value { get; set; }

        [Key]
        [Column("Sales Person", Order = 11)]
        [StringLength(50)]
        public string Sales_Person { get; set; }

        [Key]
        [Column(Order = 12)]
        [StringLength(10)]
        public string Location { get; set; }

        /// <summary>
        /// System_Date is smalldatetime: it is stored to the minute, and a default(DateTime) value
        /// is out of range when saved.
        /// </summary>
        [Key]
        [Column("System Date", Order = 13, TypeName = "smalldatetime")]
        public DateTime System_Date { get; set; }

        [Key]
        [Column("Status Type Code", Order = 14)]
        [StringLength(20)]
        public string Status_Type_Code { get; set; }

        /// <summary>
        /// Status allows six characters and is part of the key, so a status change on a tracked
        /// entity means a key change. Entity Framework rejects modifying key properties.
        /// </summary>
        [Key]
        [Column(Order = 15)]
        [StringLength(6)]
        public string Status { get; set; }

        [Key]
        [Column("Transaction Date", Order = 16, TypeName = "smalldatetime")]
        public DateTime Transaction_Date { get; set; }

        [Key]
        [Column("On Hand Qty", Order = 17, TypeName = "money")]
        public decimal On_Hand_Qty { get; set; }

        [Key]
        [Column("Last Received Cost", Order = 18, TypeName = "money")]
        public decimal Last_Received_Cost { get; set; }

        /// <summary>
        /// Required_Date-style columns share the smalldatetime limits of System_Date.
        /// </summary>
        [Key]
        [Column("Order Required Date", Order = 19, TypeName = "smalldatetime")]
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

        /// <summary>
        /// Days_To_Required_Date is read as stored and is not derived here from
        /// Order_Required_Date, so it may be null even when both dates are present.
        /// </summary>
        [Column("Days To Required Date")]
        public int? Days_To_Required_Date { get; set; }

        /// <summary>
        /// Key position comes from Order, not declaration order, so Reference is key part 20
        /// despite following non-key columns.
        /// </summary>
        [Key]
        [Column(Order = 20)]
        [StringLength(50)]
        public string Reference { get; set; }

        /// <summary>
        /// Customer_Category is outside the key, so lines differing only in category merge into one
        /// entity.
        /// </summary>
        [Column("Customer Category")]
        [StringLength(20)]
        public string Customer_Category { get; set; }

        [Key]
        [Column("Using Item # Convention", Order = 21)]
        public bool Using_Item___Convention { get; set; }

        [Key]
        [Column("Item Segment 1", Order = 22)]
        [StringLength(50)]
        public string Item_Segment_1 { get; set; }

        [Key]
        [Column("Item Segment 2", Order = 23)]
        [StringLength(50)]
        public string Item_Segment_2 { get; set; }

        [Key]
        [Column("Item Segment 3", Order = 24)]
        [StringLength(50)]
        public string Item_Segment_3 { get; set; }

        [Key]
        [Column("Item Segment 4", Order = 25)]
        [StringLength(50)]
        public string Item_Segment_4 { get; set; }

        [Key]
        [Column("Number Convention", Order = 26)]
        [StringLength(50)]
        public string Number_Convention { get; set; }

        [Key]
        [Column("Standard Cost", Order = 27, TypeName = "money")]
        public decimal Standard_Cost { get; set; }

        [Key]
        [Column("Currency Code", Order = 28)]
        [StringLength(3)]
        public string Currency_Code { get; set; }

        [Key]
        [Column("Exchange Rate", Order = 29)]
        public decimal Exchange_Rate { get; set; }

        [Column("Open Order Value FC", TypeName = "money")]
        public decimal? Open_Order_Value_FC { get; set; }

        [Key]
        [Column("Original Order Value FC", Order = 30, TypeName = "money")]
        public decimal Original_Order_Value_FC { get; set; }

        [Column("Shipped Order Value FC", TypeName = "money")]
        public decimal? Shipped_Order_Value_FC { get; set; }

        [Key]
        [Column("Is Foreign Trans", Order = 31)]
        [StringLength(3)]
        public string Is_Foreign_Trans { get; set; }

        [Column("Ship To")]
        [StringLength(500)]
        public string Ship_To { get; set; }

        [Key]
        [Column("Additional Info", Order = 32)]
        [StringLength(50)]
        public string Additional_Info { get; set; }

        /// <summary>
        /// Inventory Field 1 to 6 accept up to 100 characters each, and all of them take part in
        /// the key.
        /// </summary>
        [Key]
        [Column("Inventory Field 1", Order = 33)]
        [StringLength(100)]
        public string Inventory_Field_1 { get; set; }

        [Key]
        [Column("Inventory Field 2", Order = 34)]
        [StringLength(100)]
        public string Inventory_Field_2 { get; set; }

        [Key]
        [Column("Inventory Field 3", Order = 35)]
        [StringLength(100)]
        public string Inventory_Field_3 { get; set; }

        [Key]
        [Column("Inventory Field 4", Order = 36)]
        [StringLength(100)]
        public string Inventory_Field_4 { get; set; }

        [Key]
        [Column("Inventory Field 5", Order = 37)]
        [StringLength(100)]
        public string Inventory_Field_5 { get; set; }

        [Key]
        [Column("Inventory Field 6", Order = 38)]
        [StringLength(100)]
        public string Inventory_Field_6 { get; set; }

        /// <summary>
        /// Line Field 1 to 12 accept up to 50 characters each and occupy key positions 39 to 50.
        /// </summary>
        [Key]
        [Column("Line Field 1", Order = 39)]
        [StringLength(50)]
        public string Line_Field_1 { get; set; }

        [Key]
        [Column("Line Field 2", Order = 40)]
        [StringLength(50)]
        public string Line_Field_2 { get; set; }

        [Key]
        [Column("Line Field 3", Order = 41)]
        [StringLength(50)]
        public string Line_Field_3 { get; set; }

        [Key]
        [Column("Line Field 4", Order = 42)]
        [StringLength(50)]
        public string Line_Field_4 { get; set; }

        [Key]
        [Column("Line Field 5", Order = 43)]
        [StringLength(50)]
        public string Line_Field_5 { get; set; }

        [Key]
        [Column("Line Field 6", Order = 44)]
        [StringLength(50)]
        public string Line_Field_6 { get; set; }

        [Key]
        [Column("Line Field 7", Order = 45)]
        [StringLength(50)]
        public string Line_Field_7 { get; set; }

        [Key]
        [Column("Line Field 8", Order = 46)]
        [StringLength(50)]
        public string Line_Field_8 { get; set; }

        [Key]
        [Column("Line Field 9", Order = 47)]
        [StringLength(50)]
        public string Line_Field_9 { get; set; }

        [Key]
        [Column("Line Field 10", Order = 48)]
        [StringLength(50)]
        public string Line_Field_10 { get; set; }

        [Key]
        [Column("Line Field 11", Order = 49)]
        [StringLength(50)]
        public string Line_Field_11 { get; set; }

        [Key]
        [Column("Line Field 12", Order = 50)]
        [StringLength(50)]
        public string Line_Field_12 { get; set; }

        /// <summary>
        /// Department maps by convention to a column of the same name. Being nullable, it stays
        /// outside the key.
        /// </summary>
        public int? Department { get; set; }

        [Key]
        [Column("Order Cancellation Code", Order = 51)]
        [StringLength(20)]
        public string Order_Cancellation_Code { get; set; }

        /// <summary>
        /// The Column attribute supplies only Order here, so the column name is the property name,
        /// User.
        /// </summary>
        [Key]
        [Column(Order = 52)]
        [StringLength(20)]
        public string User { get; set; }

        /// <summary>
        /// Order 53 is the final key position, so the cancellation code and description both take
        /// part in row identity.
        /// </summary>
        [Key]
        [Column("Order Cancellation Description", Order = 53)]
        [StringLength(100)]
        public string Order_Cancellation_Description { get; set; }
    }
}
