/*
 * Maps a shipment detail line: shipment and invoice document IDs, line and sequence numbers, part,
 * quantities, Exc and Inc unit prices and totals, a reference, twelve strField, two date, six
 * strInvField and twelve strLineField values, plus customer, address, notes and route fields.
 * Every property except strCustName, strSoldTo, strShipTo, strNotes, strDelRouteCode and the
 * navigation belongs to one composite key of 47 columns, ordered 0 to 46 by Column Order. Entity
 * Framework treats two rows as the same entity only when all 47 values match. Each line reaches
 * its parent through the tblShipment navigation.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblShipmentsDT")]
    public partial class tblShipmentsDT
    {
        /// <summary>
        /// First key column; DbSet.Find on this entity needs all 47 key values, passed in Column
        /// Order sequence starting with this one.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strShpDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        /// <summary>
        /// DatabaseGenerated None stops Entity Framework from treating this int key as an identity,
        /// so the caller must set the line number before saving.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(500)]
        public string strPartDesc { get; set; }

        /// <summary>
        /// Money-typed key columns keep four decimal places. Because they are key properties,
        /// Entity Framework rejects changes to them on a tracked entity, so changing a quantity or
        /// price means removing the entity and adding a new one.
        /// </summary>
        [Key]
        [Column(Order = 5, TypeName = "money")]
        public decimal decInvQty { get; set; }

        [Key]
        [Column(Order = 6, TypeName = "money")]
        public decimal decInvRemQty { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(15)]
        public string strUnit { get; set; }

        [Key]
        [Column(Order = 8, TypeName = "money")]
        public decimal decShpQty { get; set; }

        [Key]
        [Column(Order = 9, TypeName = "money")]
        public decimal decPriceEaExc { get; set; }

        [Key]
        [Column(Order = 10, TypeName = "money")]
        public decimal decPriceEaInc { get; set; }

        [Key]
        [Column(Order = 11, TypeName = "money")]
        public decimal decTotalValueExc { get; set; }

        [Key]
        [Column(Order = 12, TypeName = "money")]
        public decimal decTotalValueInc { get; set; }

        [Key]
        [Column(Order = 13)]
        [StringLength(50)]
        public string strReference { get; set; }

        [Key]
        [Column(Order = 14)]
        [StringLength(100)]
        public string strField1 { get; set; }

        [Key]
        [Column(Order = 15)]
        [StringLength(100)]
        public string strField2 { get; set; }

        [Key]
        [Column(Order = 16)]
        [StringLength(100)]
        public string strField3 { get; set; }

        [Key]
        [Column(Order = 17)]
        [StringLength(100)]
        public string strField4 { get; set; }

        [Key]
        [Column(Order = 18)]
        [StringLength(100)]
        public string strField5 { get; set; }

        [Key]
        [Column(Order = 19)]
        [StringLength(100)]
        public string strField6 { get; set; }

        [Key]
        [Column(Order = 20)]
        [StringLength(100)]
        public string strField7 { get; set; }

        [Key]
        [Column(Order = 21)]
        [StringLength(100)]
        public string strField8 { get; set; }

        [Key]
        [Column(Order = 22)]
        [StringLength(100)]
        public string strField9 { get; set; }

        [Key]
        [Column(Order = 23)]
        [StringLength(100)]
        public string strField10 { get; set; }

        [Key]
        [Column(Order = 24)]
        [StringLength(100)]
        public string strField11 { get; set; }

        [Key]
        [Column(Order = 25)]
        [StringLength(100)]
        public string strField12 { get; set; }

        /// <summary>
        /// Non-nullable DateTime key with no column type, which Entity Framework maps to SQL
        /// datetime. The default DateTime value is outside that type's range, so both date fields
        /// must be set before saving.
        /// </summary>
        [Key]
        [Column(Order = 26)]
        public DateTime dteField13 { get; set; }

        [Key]
        [Column(Order = 27)]
        public DateTime dteField14 { get; set; }

        [Key]
        [Column(Order = 28)]
        [StringLength(100)]
        public string strInvField1 { get; set; }

        [Key]
        [Column(Order = 29)]
        [StringLength(100)]
        public string strInvField2 { get; set; }

        [Key]
        [Column(Order = 30)]
        [StringLength(100)]
        public string strInvField3 { get; set; }

        [Key]
        [Column(Order = 31)]
        [StringLength(100)]
        public string strInvField4 { get; set; }

        [Key]
        [Column(Order = 32)]
        [StringLength(100)]
        public string strInvField5 { get; set; }

        [Key]
        [Column(Order = 33)]
        [StringLength(100)]
        public string strInvField6 { get; set; }

        [Key]
        [Column(Order = 34)]
        [StringLength(50)]
        public string strLineField1 { get; set; }

        [Key]
        [Column(Order = 35)]
        [StringLength(50)]
        public string strLineField2 { get; set; }

        [Key]
        [Column(Order = 36)]
        [StringLength(50)]
        public string strLineField3 { get; set; }

        [Key]
        [Column(Order = 37)]
        [StringLength(50)]
        public string strLineField4 { get; set; }

        [Key]
        [Column(Order = 38)]
        [StringLength(50)]
        public string strLineField5 { get; set; }

        [Key]
        [Column(Order = 39)]
        [StringLength(50)]
        public string strLineField6 { get; set; }

        [Key]
        [Column(Order = 40)]
        [StringLength(50)]
        public string strLineField7 { get; set; }

        [Key]
        [Column(Order = 41)]
        [StringLength(50)]
        public string strLineField8 { get; set; }

        [Key]
        [Column(Order = 42)]
        [StringLength(50)]
        public string strLineField9 { get; set; }

        [Key]
        [Column(Order = 43)]
        [StringLength(50)]
        public string strLineField10 { get; set; }

        [Key]
        [Column(Order = 44)]
        [StringLength(50)]
        public string strLineField11 { get; set; }

        [Key]
        [Column(Order = 45)]
        [StringLength(50)]
        public string strLineField12 { get; set; }

        /// <summary>
        /// Not in the key and not required, so these customer and address strings may be null and
        /// can be edited on a tracked entity.
        /// </summary>
        [StringLength(50)]
        public string strCustName { get; set; }

        [StringLength(500)]
        public string strSoldTo { get; set; }

        [StringLength(500)]
        public string strShipTo { get; set; }

        /// <summary>
        /// No StringLength, so this maps to an unbounded string column.
        /// </summary>
        public string strNotes { get; set; }

        /// <summary>
        /// Declared after the non-key properties but placed last in the key by Order 46. Like
        /// intLineNo, its value is assigned by the application.
        /// </summary>
        [Key]
        [Column(Order = 46)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intSeqNo { get; set; }

        [StringLength(100)]
        public string strDelRouteCode { get; set; }

        /// <summary>
        /// Virtual so Entity Framework can lazy-load the parent shipment through a proxy.
        /// </summary>
        public virtual tblShipment tblShipment { get; set; }
    }
}
