/*
 * Maps each row of sales analysis data to an Entity Framework entity, with one property per
 * database column. Column attributes bind spaced names such as "Document #" to underscore property
 * names. Every property marked [Key] also carries an Order, and together they form one composite
 * key that Entity Framework uses to identify and track rows. Nullable columns stay outside that
 * key because Entity Framework key properties cannot hold null. The class holds no logic, so
 * derived figures such as Profit and the GP fields are read as stored column values and never
 * computed here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    /// <summary>
    /// Rows that match in every [Key] column resolve to the same tracked instance within one
    /// context. A query that returns two such rows therefore yields the first instance twice, so
    /// adding or removing a key column changes what counts as a duplicate.
    /// </summary>
    public class biSalesAnalysi
    {
        /// <summary>
        /// Order 0 puts this first in the composite key, and DbSet.Find expects key values in Order
        /// sequence. Renumbering any Order changes the argument order every Find call must supply.
        /// </summary>
        [Key]
        [Column("Document #", Order = 0)]
        [StringLength(50)]
        public string Document__ { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string Reference { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(20)]
        public string Agent { get; set; }

        /// <summary>
        /// Sales_Rep is outside the key, so two lines that differ only in sales rep collapse into
        /// one entity.
        /// </summary>
        [Column("Sales Rep")]
        [StringLength(50)]
        public string Sales_Rep { get; set; }

        /// <summary>
        /// smalldatetime keeps only minutes and has a narrower range than DateTime. A new entity
        /// left at default(DateTime) falls outside that range, and the save fails.
        /// </summary>
        [Key]
        [Column("Transaction Date", Order = 3, TypeName = "smalldatetime")]
        public DateTime Transaction_Date { get; set; }

        [Key]
        [Column("Required Date", Order = 4, TypeName = "smalldatetime")]
        public DateTime Required_Date { get; set; }

        /// <summary>
        /// Year through Quarter are strings, so ordering them is textual: for example, a Month of
        /// "10" sorts before "9".
        /// </summary>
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

        [Column("Customer Code")]
        [StringLength(50)]
        public string Customer_Code { get; set; }

        [Key]
        [Column("Customer Name", Order = 5)]
        [StringLength(200)]
        public string Customer_Name { get; set; }

        [Column("Customer Category")]
        [StringLength(20)]
        public string Customer_Category { get; set; }

        [Key]
        [Column("Item Code", Order = 6)]
        [StringLength(50)]
        public string Item_Code { get; set; }

        [Key]
        [Column("Item Description (Line)", Order = 7)]
        [StringLength(500)]
        public string Item_Description__Line_ { get; set; }

        [Key]
        [Column("Item Description (Masterfile)", Order = 8)]
        [StringLength(500)]
        public string Item_Description__Masterfile_ { get; set; }

        [Key]
        [Column("Item Location", Order = 9)]
        [StringLength(10)]
        public string Item_Location { get; set; }

        [Column("Item Category")]
        [StringLength(20)]
        public string Item_Category { get; set; }

        [Column("Item Account Set")]
        [StringLength(10)]
        public string Item_Account_Set { get; set; }

        /// <summary>
        /// Qty, Revenue and Cost sit in the key and are mapped to money, which holds four decimal
        /// places. Lines that differ only in one of these amounts remain separate entities.
        /// </summary>
        [Key]
        [Column(Order = 10, TypeName = "money")]
        public decimal Qty { get; set; }

        [Key]
        [Column(Order = 11, TypeName = "money")]
        public decimal Revenue { get; set; }

        [Key]
        [Column(Order = 12, TypeName = "money")]
        public decimal Cost { get; set; }

        /// <summary>
        /// Profit is nullable and is not part of the key, so a null profit never affects row
        /// identity.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? Profit { get; set; }

        /// <summary>
        /// GP_Margin and GP_Markup are text up to 26 characters, so any arithmetic on them needs
        /// parsing first.
        /// </summary>
        [Column("GP Margin")]
        [StringLength(26)]
        public string GP_Margin { get; set; }

        [Column("GP Markup")]
        [StringLength(26)]
        public string GP_Markup { get; set; }

        /// <summary>
        /// A bool can take part in a composite key, so flagged and unflagged copies of a line stay
        /// distinct.
        /// </summary>
        [Key]
        [Column("Using Item # Convention", Order = 13)]
        public bool Using_Item___Convention { get; set; }

        [Key]
        [Column("Item Segment 1", Order = 14)]
        [StringLength(50)]
        public string Item_Segment_1 { get; set; }

        [Key]
        [Column("Item Segment 2", Order = 15)]
        [StringLength(50)]
        public string Item_Segment_2 { get; set; }

        [Key]
        [Column("Item Segment 3", Order = 16)]
        [StringLength(50)]
        public string Item_Segment_3 { get; set; }

        [Key]
        [Column("Item Segment 4", Order = 17)]
        [StringLength(50)]
        public string Item_Segment_4 { get; set; }

        [Key]
        [Column("Number Convention", Order = 18)]
        [StringLength(50)]
        public string Number_Convention { get; set; }

        [Column("Unit Cost", TypeName = "money")]
        public decimal? Unit_Cost { get; set; }

        [Key]
        [Column("Standard Cost", Order = 19, TypeName = "money")]
        public decimal Standard_Cost { get; set; }

        [Key]
        [Column("Last Received Cost", Order = 20, TypeName = "money")]
        public decimal Last_Received_Cost { get; set; }

        [Key]
        [Column("Currency Code", Order = 21)]
        [StringLength(3)]
        public string Currency_Code { get; set; }

        /// <summary>
        /// This column has no TypeName, unlike the money columns, so its database type is not fixed
        /// by this class.
        /// </summary>
        [Key]
        [Column("Exchange Rate", Order = 22)]
        public decimal Exchange_Rate { get; set; }

        [Column("Revenue FC")]
        public decimal? Revenue_FC { get; set; }

        /// <summary>
        /// Is_Foreign_Trans is a three-character string, not a bool, so comparisons must match the
        /// stored text exactly.
        /// </summary>
        [Key]
        [Column("Is Foreign Trans", Order = 23)]
        [StringLength(3)]
        public string Is_Foreign_Trans { get; set; }

        [Column("Ship To")]
        [StringLength(500)]
        public string Ship_To { get; set; }

        [Key]
        [Column("Additional Info", Order = 24)]
        [StringLength(50)]
        public string Additional_Info { get; set; }

        [Key]
        [Column("Document Subtotal", Order = 25, TypeName = "money")]
        public decimal Document_Subtotal { get; set; }

        [Key]
        [Column("Document Discount", Order = 26, TypeName = "money")]
        public decimal Document_Discount { get; set; }

        [Key]
        [Column("Document Tax", Order = 27, TypeName = "money")]
        public decimal Document_Tax { get; set; }

        [Key]
        [Column("Document Total", Order = 28, TypeName = "money")]
        public decimal Document_Total { get; set; }

        /// <summary>
        /// With no Column attribute, this maps to a column named Department by convention. Because
        /// it is nullable, it stays outside the key.
        /// </summary>
        public int? Department { get; set; }

        [Key]
        [Column("Dimension Mass", Order = 29, TypeName = "money")]
        public decimal Dimension_Mass { get; set; }

        [Key]
        [Column("Dimension Volumetric Weight", Order = 30, TypeName = "money")]
        public decimal Dimension_Volumetric_Weight { get; set; }

        [Key]
        [Column("Dimension UOM", Order = 31)]
        [StringLength(50)]
        public string Dimension_UOM { get; set; }

        [Key]
        [Column("Dimension Width", Order = 32, TypeName = "money")]
        public decimal Dimension_Width { get; set; }

        [Key]
        [Column("Dimension Height", Order = 33, TypeName = "money")]
        public decimal Dimension_Height { get; set; }

        [Key]
        [Column("Dimension Depth", Order = 34, TypeName = "money")]
        public decimal Dimension_Depth { get; set; }

        [Key]
        [Column("Dimension Cube", Order = 35, TypeName = "money")]
        public decimal Dimension_Cube { get; set; }

        [Key]
        [Column("Dimension Factor", Order = 36, TypeName = "money")]
        public decimal Dimension_Factor { get; set; }

        [Key]
        [Column("Line Tax Amount", Order = 37, TypeName = "money")]
        public decimal Line_Tax_Amount { get; set; }

        /// <summary>
        /// Line_Total_Incl is nullable and outside the key, while Line_Total_Excl further down is a
        /// key column.
        /// </summary>
        [Column("Line Total Incl", TypeName = "money")]
        public decimal? Line_Total_Incl { get; set; }

        [Key]
        [Column("Unit Price Excl", Order = 38, TypeName = "money")]
        public decimal Unit_Price_Excl { get; set; }

        [Key]
        [Column("Unit Price Incl", Order = 39, TypeName = "money")]
        public decimal Unit_Price_Incl { get; set; }

        [Key]
        [Column("Line Disc Perc", Order = 40, TypeName = "money")]
        public decimal Line_Disc_Perc { get; set; }

        [Key]
        [Column("Line Disc Amount", Order = 41, TypeName = "money")]
        public decimal Line_Disc_Amount { get; set; }

        [Key]
        [Column("Line Disc Amount Foreign", Order = 42, TypeName = "money")]
        public decimal Line_Disc_Amount_Foreign { get; set; }

        [Key]
        [Column("Line Total Excl", Order = 43, TypeName = "money")]
        public decimal Line_Total_Excl { get; set; }

        [Key]
        [Column("Unit Price Foreign", Order = 44, TypeName = "money")]
        public decimal Unit_Price_Foreign { get; set; }

        [Key]
        [Column("Line Total Foreign", Order = 45, TypeName = "money")]
        public decimal Line_Total_Foreign { get; set; }

        /// <summary>
        /// Order 46 is the last key position, so a new key column needs the next Order value to
        /// keep the key sequence unambiguous.
        /// </summary>
        [Key]
        [Column("Line Tax Amount Foreign", Order = 46, TypeName = "money")]
        public decimal Line_Tax_Amount_Foreign { get; set; }
    }
}
