/*
 * Maps one database row of inventory data to a plain object through data-annotation attributes,
 * with no behavior of its own. Column names that contain spaces are bound to underscore-named
 * properties, and the store types money, smallmoney and smalldatetime are named explicitly. Nearly
 * every non-nullable property carries [Key], so a row's identity is the combination of 64 column
 * values, ordered by Column Order 0 to 63. Properties without [Key], including every nullable one,
 * sit outside that identity. Code that builds or edits instances must fill each key part, because
 * two rows that agree on all of them share one identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Serialization;

namespace Palladium.Model
{
    /// <summary>
    /// Instances hold only attributes and auto-properties. StringLength limits take effect only
    /// through a validator or database mapping that reads them, so assigning a longer string to a
    /// property still succeeds.
    /// </summary>
    public class biInventoryItem
    {
        /// <summary>
        /// First key part. With several [Key] properties, their Order values fix each part's
        /// position, not the order of declaration. Every key property therefore needs a distinct
        /// Order, and inserting a new key property means renumbering the ones after it.
        /// </summary>
        [Key]
        [Column("Part Number", Order = 0)]
        [StringLength(50)]
        public string Part_Number { get; set; }

        [Key]
        [Column("Part Description", Order = 1)]
        [StringLength(500)]
        public string Part_Description { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(12)]
        public string Type { get; set; }

        /// <summary>
        /// Category and Account_Set have no [Key] and no Order, so they take no part in row
        /// identity and can change without altering the key.
        /// </summary>
        [StringLength(20)]
        public string Category { get; set; }

        [Column("Account Set")]
        [StringLength(10)]
        public string Account_Set { get; set; }

        /// <summary>
        /// The money store type holds four decimal places, so a value such as 12.34567 is rounded
        /// to 12.3457 when written.
        /// </summary>
        [Key]
        [Column("Cost On PO", TypeName = "money", Order = 3)]
        public decimal Cost_On_PO { get; set; }

        [Key]
        [Column("Use Last Purchase Price on PO", Order = 4)]
        public bool Use_Last_Purchase_Price_on_PO { get; set; }

        /// <summary>
        /// DatabaseGenerated None declares that the database supplies no value for this int key
        /// part. Whatever the caller sets, or 0 if unset, is what gets inserted.
        /// </summary>
        [Key]
        [Column("Total Reorder Qty", Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Total_Reorder_Qty { get; set; }

        [Key]
        [Column("Buy UOM", Order = 6)]
        [StringLength(15)]
        public string Buy_UOM { get; set; }

        [Key]
        [Column("Stock UOM", Order = 7)]
        [StringLength(15)]
        public string Stock_UOM { get; set; }

        [Key]
        [Column("Allow Price Change", Order = 8)]
        public bool Allow_Price_Change { get; set; }

        /// <summary>
        /// smalldatetime keeps only whole minutes and has a much narrower range than DateTime. For
        /// example, 10:15:45 is stored as 10:16. An unset DateTime (DateTime.MinValue) falls
        /// outside that range, so a real value must be assigned before writing; the same holds for
        /// Date_Last_Purchased.
        /// </summary>
        [Key]
        [Column("Date Last Sold", TypeName = "smalldatetime", Order = 9)]
        public DateTime Date_Last_Sold { get; set; }

        [Key]
        [Column("Date Last Purchased", TypeName = "smalldatetime", Order = 10)]
        public DateTime Date_Last_Purchased { get; set; }

        [Key]
        [Column("Last Purchase Price", TypeName = "money", Order = 11)]
        public decimal Last_Purchase_Price { get; set; }

        [Key]
        [Column("BOM Item", Order = 12)]
        public bool BOM_Item { get; set; }

        [Key]
        [Column("BOM Qty", Order = 13)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int BOM_Qty { get; set; }

        [Key]
        [Column("Additional Info", Order = 14)]
        [StringLength(200)]
        public string Additional_Info { get; set; }

        [Key]
        [Column(Order = 15)]
        [StringLength(8)]
        public string Status { get; set; }

        /// <summary>
        /// These sums are decimals stored as money, so fractional values keep up to four decimals,
        /// for example 2.5 is stored as 2.5000.
        /// </summary>
        [Key]
        [Column("Sum Available", TypeName = "money", Order = 16)]
        public decimal Sum_Available { get; set; }

        [Key]
        [Column("Sum Allocated", TypeName = "money", Order = 17)]
        public decimal Sum_Allocated { get; set; }

        [Key]
        [Column("Sum On Hand", TypeName = "money", Order = 18)]
        public decimal Sum_On_Hand { get; set; }

        [Key]
        [Column("Sum On Hand Value", TypeName = "money", Order = 19)]
        public decimal Sum_On_Hand_Value { get; set; }

        [Key]
        [Column("Sum Qty On Order", TypeName = "money", Order = 20)]
        public decimal Sum_Qty_On_Order { get; set; }

        [Key]
        [Column("Sum Open Purchase Quantity", TypeName = "money", Order = 21)]
        public decimal Sum_Open_Purchase_Quantity { get; set; }

        [Key]
        [Column("Sum Open Value", TypeName = "money", Order = 22)]
        public decimal Sum_Open_Value { get; set; }

        [Key]
        [Column("Auto Build", Order = 23)]
        public bool Auto_Build { get; set; }

        /// <summary>
        /// Field_1 to Field_6 share one shape: key parts 24 to 29, each up to 100 characters.
        /// </summary>
        [Key]
        [Column("Field 1", Order = 24)]
        [StringLength(100)]
        public string Field_1 { get; set; }

        [Key]
        [Column("Field 2", Order = 25)]
        [StringLength(100)]
        public string Field_2 { get; set; }

        [Key]
        [Column("Field 3", Order = 26)]
        [StringLength(100)]
        public string Field_3 { get; set; }

        [Key]
        [Column("Field 4", Order = 27)]
        [StringLength(100)]
        public string Field_4 { get; set; }

        [Key]
        [Column("Field 5", Order = 28)]
        [StringLength(100)]
        public string Field_5 { get; set; }

        [Key]
        [Column("Field 6", Order = 29)]
        [StringLength(100)]
        public string Field_6 { get; set; }

        [Key]
        [Column("Bar code", Order = 30)]
        [StringLength(300)]
        public string Bar_code { get; set; }

        [Key]
        [Column("Standard Cost", TypeName = "money", Order = 31)]
        public decimal Standard_Cost { get; set; }

        [Key]
        [Column("Bin Location", Order = 32)]
        [StringLength(50)]
        public string Bin_Location { get; set; }

        [Key]
        [Column("Item Numbering Conv Used", Order = 33)]
        public bool Item_Numbering_Conv_Used { get; set; }

        [Key]
        [Column("Sell Unit", Order = 34)]
        [StringLength(15)]
        public string Sell_Unit { get; set; }

        [Key]
        [Column("Sell Stock Unit", Order = 35)]
        [StringLength(15)]
        public string Sell_Stock_Unit { get; set; }

        /// <summary>
        /// smallmoney is narrower than money, limited to about plus or minus 214,748.3647, so a
        /// larger decimal fails on write rather than being cut down.
        /// </summary>
        [Key]
        [Column("Sell From Stock", TypeName = "smallmoney", Order = 36)]
        public decimal Sell_From_Stock { get; set; }

        [Key]
        [Column("Item Segment 1", Order = 37)]
        [StringLength(50)]
        public string Item_Segment_1 { get; set; }

        [Key]
        [Column("Item Segment 2", Order = 38)]
        [StringLength(50)]
        public string Item_Segment_2 { get; set; }

        [Key]
        [Column("Item Segment 3", Order = 39)]
        [StringLength(50)]
        public string Item_Segment_3 { get; set; }

        [Key]
        [Column("Item Segment 4", Order = 40)]
        [StringLength(50)]
        public string Item_Segment_4 { get; set; }

        /// <summary>
        /// This property sits between key parts 40 and 41 without [Key], which is why it needs no
        /// Order.
        /// </summary>
        [Column("Item Numbering Conv Name")]
        [StringLength(50)]
        public string Item_Numbering_Conv_Name { get; set; }

        [Key]
        [Column("Has Serial Number", Order = 41)]
        public bool Has_Serial_Number { get; set; }

        [Column("Serial Number Type Name")]
        [StringLength(20)]
        public string Serial_Number_Type_Name { get; set; }

        [Key]
        [Column("Repair Cost", TypeName = "money", Order = 42)]
        public decimal Repair_Cost { get; set; }

        [Key]
        [Column("Bar Code 2", Order = 43)]
        [StringLength(300)]
        public string Bar_Code_2 { get; set; }

        /// <summary>
        /// Because Warehouse_Name is a key part, rows with the same Part_Number but different
        /// warehouse names are separate entities.
        /// </summary>
        [Key]
        [Column("Warehouse Name", Order = 44)]
        [StringLength(10)]
        public string Warehouse_Name { get; set; }

        [Key]
        [Column("Warehouse Available", TypeName = "money", Order = 45)]
        public decimal Warehouse_Available { get; set; }

        [Key]
        [Column("Warehouse Allocated", TypeName = "money", Order = 46)]
        public decimal Warehouse_Allocated { get; set; }

        [Key]
        [Column("Warehouse On Hand", TypeName = "money", Order = 47)]
        public decimal Warehouse_On_Hand { get; set; }

        [Key]
        [Column("Warehouse On Hand Value", TypeName = "money", Order = 48)]
        public decimal Warehouse_On_Hand_Value { get; set; }

        [Key]
        [Column("Warehouse Open Purchase Quantity", TypeName = "money", Order = 49)]
        public decimal Warehouse_Open_Purchase_Quantity { get; set; }

        [Key]
        [Column("Warehouse Open Qty", TypeName = "money", Order = 50)]
        public decimal Warehouse_Open_Qty { get; set; }

        [Key]
        [Column("Warehouse Open Value", TypeName = "money", Order = 51)]
        public decimal Warehouse_Open_Value { get; set; }

        /// <summary>
        /// As with the other int key parts, the database generates nothing here, so the assigned
        /// value is stored as given.
        /// </summary>
        [Key]
        [Column("Warehouse Reorder Qty", Order = 52)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Warehouse_Reorder_Qty { get; set; }

        /// <summary>
        /// Every property from Vendor_Number through Landed_Cost_Factor is outside the key, and the
        /// value types among them are nullable, so these columns can hold NULL without breaking row
        /// identity.
        /// </summary>
        [Column("Vendor Number")]
        [StringLength(50)]
        public string Vendor_Number { get; set; }

        [Column("Vendor Name")]
        [StringLength(200)]
        public string Vendor_Name { get; set; }

        [Column("Vendor Item Code")]
        [StringLength(50)]
        public string Vendor_Item_Code { get; set; }

        [Column("Vendor Item Desc")]
        [StringLength(500)]
        public string Vendor_Item_Desc { get; set; }

        [Column("Warranty Days")]
        public int? Warranty_Days { get; set; }

        [Column(TypeName = "money")]
        public decimal? Price { get; set; }

        public bool? Preferred { get; set; }

        [Column("Discount Perc", TypeName = "money")]
        public decimal? Discount_Perc { get; set; }

        [Column("Local Price", TypeName = "money")]
        public decimal? Local_Price { get; set; }

        [Column("Landed Cost Factor", TypeName = "money")]
        public decimal? Landed_Cost_Factor { get; set; }

        /// <summary>
        /// Key numbering resumes at 53 after the non-key block, so the Order values stay unique and
        /// gapless.
        /// </summary>
        [Key]
        [Column("Default Sale Qty", TypeName = "money", Order = 53)]
        public decimal Default_Sale_Qty { get; set; }

        [Key]
        [Column("Voucher Code Enabled", Order = 54)]
        public bool Voucher_Code_Enabled { get; set; }

        /// <summary>
        /// Voucher_Code is not a key part, unlike the Voucher_Code_Enabled flag before it.
        /// </summary>
        [Column("Voucher Code")]
        [StringLength(50)]
        public string Voucher_Code { get; set; }

        /// <summary>
        /// Dimension measures are decimals stored as money with four decimal places. Dimension_UOM,
        /// at Order 57, is a string key part placed among them.
        /// </summary>
        [Key]
        [Column("Dimension Mass", TypeName = "money", Order = 55)]
        public decimal Dimension_Mass { get; set; }

        [Key]
        [Column("Dimension Volumetric Weight", TypeName = "money", Order = 56)]
        public decimal Dimension_Volumetric_Weight { get; set; }

        [Key]
        [Column("Dimension UOM", Order = 57)]
        [StringLength(50)]
        public string Dimension_UOM { get; set; }

        [Key]
        [Column("Dimension Width", TypeName = "money", Order = 58)]
        public decimal Dimension_Width { get; set; }

        [Key]
        [Column("Dimension Height", TypeName = "money", Order = 59)]
        public decimal Dimension_Height { get; set; }

        [Key]
        [Column("Dimension Depth", TypeName = "money", Order = 60)]
        public decimal Dimension_Depth { get; set; }

        [Key]
        [Column("Dimension Cube", TypeName = "money", Order = 61)]
        public decimal Dimension_Cube { get; set; }

        [Key]
        [Column("Dimension Factor", TypeName = "money", Order = 62)]
        public decimal Dimension_Factor { get; set; }

        /// <summary>
        /// Last key part. A further key property would take Order 64.
        /// </summary>
        [Key]
        [Column("Inventory Forecast Item", Order = 63)]
        public bool Inventory_Forecast_Item { get; set; }
    }
}
