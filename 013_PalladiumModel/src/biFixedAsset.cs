/*
 * Maps one fixed-asset row whose column names contain spaces to underscore-named properties.
 * Thirty-seven columns, numbered by Column Order 0 to 36, form the composite key, including the
 * money amounts, twelve optional text fields, Notes and two flags. Only seven columns stay outside
 * the key, and each of them is nullable. Every key property is a string or a non-nullable type,
 * while every non-key value type is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class biFixedAsset
    {
        /// <summary>
        /// Each key part needs a distinct Order, and the numbers fix the key's column sequence.
        /// Renumbering them changes the order of the key columns.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string Code { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(100)]
        public string Description { get; set; }

        [Key]
        [Column("Type Code", Order = 2)]
        [StringLength(20)]
        public string Type_Code { get; set; }

        [Key]
        [Column("Type Description", Order = 3)]
        [StringLength(100)]
        public string Type_Description { get; set; }

        /// <summary>
        /// CenterID and the other unkeyed columns below may be null, so a row can leave them out.
        /// </summary>
        public Guid? CenterID { get; set; }

        [Column("Project Number")]
        [StringLength(50)]
        public string Project_Number { get; set; }

        /// <summary>
        /// Quantity uses the money type, so it keeps at most four decimal places, like the amounts.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? Quantity { get; set; }

        /// <summary>
        /// The date type stores no time of day, so any time on these DateTime values is lost on
        /// save.
        /// </summary>
        [Column("Depreciate From", TypeName = "date")]
        public DateTime? Depreciate_From { get; set; }

        [Column("Serial Number")]
        [StringLength(100)]
        public string Serial_Number { get; set; }

        [Column("Tag Number")]
        [StringLength(100)]
        public string Tag_Number { get; set; }

        /// <summary>
        /// Disposal_Date and Disposal_Code are key parts, while Disposal_Amount below is a nullable
        /// column outside the key.
        /// </summary>
        [Key]
        [Column("Disposal Date", Order = 4, TypeName = "date")]
        public DateTime Disposal_Date { get; set; }

        [Key]
        [Column("Disposal Code", Order = 5)]
        [StringLength(20)]
        public string Disposal_Code { get; set; }

        [Column("Disposal Amount", TypeName = "money")]
        public decimal? Disposal_Amount { get; set; }

        [Key]
        [Column("Vendor Number", Order = 6)]
        [StringLength(50)]
        public string Vendor_Number { get; set; }

        [Key]
        [Column("Vendor Description", Order = 7)]
        [StringLength(200)]
        public string Vendor_Description { get; set; }

        [Key]
        [Column("Purchase Date", Order = 8, TypeName = "date")]
        public DateTime Purchase_Date { get; set; }

        [Key]
        [Column("Finance Method", Order = 9)]
        [StringLength(100)]
        public string Finance_Method { get; set; }

        /// <summary>
        /// Interest_Rate is stored as money, so a rate keeps at most four decimal places.
        /// </summary>
        [Key]
        [Column("Interest Rate", Order = 10, TypeName = "money")]
        public decimal Interest_Rate { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None means the application must set Period itself, because the
        /// database supplies no value for this int key column.
        /// </summary>
        [Key]
        [Column(Order = 11)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Period { get; set; }

        [Key]
        [Column("Account Number", Order = 12)]
        [StringLength(50)]
        public string Account_Number { get; set; }

        [Key]
        [Column("Capex Order", Order = 13)]
        [StringLength(50)]
        public string Capex_Order { get; set; }

        [Key]
        [Column("Purchase Price", Order = 14, TypeName = "money")]
        public decimal Purchase_Price { get; set; }

        [Key]
        [Column("Residual Value", Order = 15, TypeName = "money")]
        public decimal Residual_Value { get; set; }

        [Key]
        [Column("Insured Value", Order = 16, TypeName = "money")]
        public decimal Insured_Value { get; set; }

        [Key]
        [Column("Salvage Value", Order = 17, TypeName = "money")]
        public decimal Salvage_Value { get; set; }

        [Key]
        [Column("Replacement Value", Order = 18, TypeName = "money")]
        public decimal Replacement_Value { get; set; }

        [Key]
        [Column("Depreciable Value", Order = 19, TypeName = "money")]
        public decimal Depreciable_Value { get; set; }

        /// <summary>
        /// Unlike the other dates here, this column has no TypeName. It keeps the default DateTime
        /// mapping, and with it the time of day.
        /// </summary>
        [Key]
        [Column("Last Depreciation Date", Order = 20)]
        public DateTime Last_Depreciation_Date { get; set; }

        [Key]
        [Column("Remaining Value", Order = 21, TypeName = "money")]
        public decimal Remaining_Value { get; set; }

        /// <summary>
        /// The twelve optional fields are each capped at 100 characters and are all part of the
        /// key, so a different value in any of them gives a different key.
        /// </summary>
        [Key]
        [Column("Optional Field 1", Order = 22)]
        [StringLength(100)]
        public string Optional_Field_1 { get; set; }

        [Key]
        [Column("Optional Field 2", Order = 23)]
        [StringLength(100)]
        public string Optional_Field_2 { get; set; }

        [Key]
        [Column("Optional Field 3", Order = 24)]
        [StringLength(100)]
        public string Optional_Field_3 { get; set; }

        [Key]
        [Column("Optional Field 4", Order = 25)]
        [StringLength(100)]
        public string Optional_Field_4 { get; set; }

        [Key]
        [Column("Optional Field 5", Order = 26)]
        [StringLength(100)]
        public string Optional_Field_5 { get; set; }

        [Key]
        [Column("Optional Field 6", Order = 27)]
        [StringLength(100)]
        public string Optional_Field_6 { get; set; }

        [Key]
        [Column("Optional Field 7", Order = 28)]
        [StringLength(100)]
        public string Optional_Field_7 { get; set; }

        [Key]
        [Column("Optional Field 8", Order = 29)]
        [StringLength(100)]
        public string Optional_Field_8 { get; set; }

        [Key]
        [Column("Optional Field 9", Order = 30)]
        [StringLength(100)]
        public string Optional_Field_9 { get; set; }

        [Key]
        [Column("Optional Field 10", Order = 31)]
        [StringLength(100)]
        public string Optional_Field_10 { get; set; }

        [Key]
        [Column("Optional Field 11", Order = 32)]
        [StringLength(100)]
        public string Optional_Field_11 { get; set; }

        [Key]
        [Column("Optional Field 12", Order = 33)]
        [StringLength(100)]
        public string Optional_Field_12 { get; set; }

        /// <summary>
        /// Notes declares no StringLength, unlike the other key strings.
        /// </summary>
        [Key]
        [Column(Order = 34)]
        public string Notes { get; set; }

        /// <summary>
        /// The two flags close the key, and Is_Sub_Asset at Order 36 is the last key column.
        /// </summary>
        [Key]
        [Column(Order = 35)]
        public bool Inactive { get; set; }

        [Key]
        [Column("Is Sub Asset", Order = 36)]
        public bool Is_Sub_Asset { get; set; }
    }
}
