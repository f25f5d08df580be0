/*
 * Maps one sales-quote row for Entity Framework. Column attributes restore column names that
 * contain spaces and punctuation. With no Table attribute, the table name follows the context's
 * naming conventions. Thirty-two columns form a composite key ordered 0 to 31, while the period
 * labels, the masterfile description, Category, the inclusive amounts and Ship_To stay outside it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Palladium.Model
{
    /// <summary>
    /// No single column identifies a row. Entity Framework materialises rows that agree on all
    /// thirty-two key values as one tracked object, and Find must receive those values in Column
    /// Order sequence.
    /// </summary>
    public class biSalesQuote
    {
        [Key]
        [Column("Customer Name", Order = 0)]
        [StringLength(200)]
        public string Customer_Name { get; set; }

        /// <summary>
        /// Property names replace spaces and punctuation with underscores, so "Document #" becomes
        /// Document__ (space and "#" each turn into one underscore).
        /// </summary>
        [Key]
        [Column("Document #", Order = 1)]
        [StringLength(50)]
        public string Document__ { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string Reference { get; set; }

        [Key]
        [Column("Sales Person", Order = 3)]
        [StringLength(50)]
        public string Sales_Person { get; set; }

        /// <summary>
        /// smalldatetime keeps only minutes, so any seconds on the DateTime are lost when saved.
        /// </summary>
        [Key]
        [Column("Transaction Date", Order = 4, TypeName = "smalldatetime")]
        public DateTime Transaction_Date { get; set; }

        [Key]
        [Column("Required Date", Order = 5, TypeName = "smalldatetime")]
        public DateTime Required_Date { get; set; }

        [Key]
        [Column("Document Source", Order = 6)]
        [StringLength(15)]
        public string Document_Source { get; set; }

        [Key]
        [Column("Status Type Code", Order = 7)]
        [StringLength(20)]
        public string Status_Type_Code { get; set; }

        [Key]
        [Column(Order = 8)]
        [StringLength(6)]
        public string Status { get; set; }
        
        /// <summary>
        /// The period labels are plain strings outside the key, so grouping by Year, Month, Day,
        /// Week or Quarter compares text and does not affect row identity.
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
        
        /// <summary>
        /// Key Order resumes at 9 after Status even though the period columns are declared between
        /// them, because Order numbers only the key columns.
        /// </summary>
        [Key]
        [Column("Item Code", Order = 9)]
        [StringLength(50)]
        public string Item_Code { get; set; }

        [Key]
        [Column("Item Description (Line)", Order = 10)]
        [StringLength(500)]
        public string Item_Description__Line_ { get; set; }

        [Column("Item Description (Masterfile)")]
        [StringLength(500)]
        public string Item_Description__Masterfile_ { get; set; }

        /// <summary>
        /// Qty is stored as money with four decimal places, the same as the price and amount
        /// columns that follow.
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

        [StringLength(20)]
        public string Category { get; set; }
        /// <summary>
        /// Amount_Incl and Price_Incl are nullable and outside the key, so a null here leaves the
        /// row's identity unchanged.
        /// </summary>
        [Column("Amount Incl", TypeName = "money")]

        public decimal? Amount_Incl { get; set; }

        [Column("Price Incl", TypeName = "money")]
        public decimal? Price_Incl { get; set; }

        /// <summary>
        /// The "space, #, space" in the column name gives three underscores in the property name.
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
        [Column("Standard Cost", Order = 21, TypeName = "money")]
        public decimal Standard_Cost { get; set; }

        [Key]
        [Column("Last Received Cost", Order = 22, TypeName = "money")]
        public decimal Last_Received_Cost { get; set; }

        /// <summary>
        /// Currency_Code is capped at three characters. Exchange_Rate has no TypeName, so its store
        /// type comes from the model's decimal conventions rather than money.
        /// </summary>
        [Key]
        [Column("Currency Code", Order = 23)]
        [StringLength(3)]
        public string Currency_Code { get; set; }

        [Key]
        [Column("Exchange Rate", Order = 24)]
        public decimal Exchange_Rate { get; set; }

        [Key]
        [Column("Price Excl FC", Order = 25, TypeName = "money")]
        public decimal Price_Excl_FC { get; set; }

        [Key]
        [Column("Amount Excl FC", Order = 26, TypeName = "money")]
        public decimal Amount_Excl_FC { get; set; }

        /// <summary>
        /// Is_Foreign_Trans is a three-character string, not a bool like Using_Item___Convention,
        /// so callers compare text.
        /// </summary>
        [Key]
        [Column("Is Foreign Trans", Order = 27)]
        [StringLength(3)]
        public string Is_Foreign_Trans { get; set; }

        [Column("Ship To")]
        [StringLength(500)]
        public string Ship_To { get; set; }

        [Key]
        [Column("Additional Info", Order = 28)]
        [StringLength(50)]
        public string Additional_Info { get; set; }


        [Key]
        [Column("Order Cancellation Code", Order = 29)]
        [StringLength(20)]
        public string Order_Cancellation_Code { get; set; }

        [Key]
        [Column("Order Cancellation Description", Order = 30)]
        [StringLength(100)]
        public string Order_Cancellation_Description { get; set; }

        /// <summary>
        /// User closes the key at Order 31, so a new key column would take Order 32 to keep the
        /// sequence unbroken.
        /// </summary>
        [Key]
        [Column(Order = 31)]
        [StringLength(20)]
        public string User { get; set; }

    }
}
