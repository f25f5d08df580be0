/*
 * Entity Framework entity for a part row, mapped to table tblUtilityInv, with a 13-column
 * composite key. Only strAcctSet and strCategory sit outside the key, as nullable strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblUtilityInv")]
    public class tblUtilityInv
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(500)]
        public string strDesc { get; set; }

        /// <summary>
        /// A byte maps to SQL Server tinyint, so intType holds 0 to 255.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public byte intType { get; set; }

        /// <summary>
        /// strAcctSet has the same 40-character width as tblUtilityAccountSet.strAcctSet, but no
        /// navigation property ties the two, so the model itself does not relate a part to an
        /// account set.
        /// </summary>
        [StringLength(40)]
        public string strAcctSet { get; set; }

        [StringLength(20)]
        public string strCategory { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(300)]
        public string strBarCode { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(15)]
        public string strBuyUnit { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(15)]
        public string strStockUnit { get; set; }

        /// <summary>
        /// Like every key column, bitInactive cannot be changed on a tracked entity in EF6. To
        /// toggle it, remove the row and add it back with the new value.
        /// </summary>
        [Key]
        [Column(Order = 6)]
        public bool bitInactive { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(100)]
        public string strField1 { get; set; }

        [Key]
        [Column(Order = 8)]
        [StringLength(100)]
        public string strField2 { get; set; }

        [Key]
        [Column(Order = 9)]
        [StringLength(100)]
        public string strField3 { get; set; }

        [Key]
        [Column(Order = 10)]
        [StringLength(100)]
        public string strField4 { get; set; }

        [Key]
        [Column(Order = 11)]
        [StringLength(100)]
        public string strField5 { get; set; }

        [Key]
        [Column(Order = 12)]
        [StringLength(100)]
        public string strField6 { get; set; }
    }
}
