/*
 * Maps rows that tie a tax code, name, rate and exclusive flag to a sales code and a purchases
 * code, with all six columns in the composite key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using Newtonsoft.Json;

namespace Palladium.Model
{
    [Table("tblUtilityTaxCodesMap")]
    public partial class tblUtilityTaxCodesMap
    {
        /// <summary>
        /// Because every column is a key part, EF will not let a tracked row change any of them; an
        /// edit means deleting the row and adding a new one.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(15)]
        public string strTaxCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strTaxName { get; set; }

        [Key]
        [Column(Order = 2, TypeName = "money")]
        public decimal decRate { get; set; }

        [Key]
        [Column(Order = 3)]
        public bool bitExclusive { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(15)]
        public string strTaxCodeSales { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(15)]
        public string strTaxCodePurchases { get; set; }
    }
}
