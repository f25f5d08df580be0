/*
 * Holds, per uidSalesPersonID and intLineNo, a decValueFrom to decValueTo range with decDiscPerc,
 * plus strPartNumber and strCustName. All seven columns form the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblSalesPersonsCommission")]
    public class tblSalesPersonsCommission
    {
        [Key]
        [Column(Order = 0)]       
        public System.Guid uidSalesPersonID { get; set; }
        [Key]
        [Column(Order = 1)]  
        public int intLineNo { get; set; }
        /// <summary>
        /// Since the range bounds and the percentage are key parts, editing a band means deleting
        /// the row and inserting a new one.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public decimal decValueFrom { get; set; }
        [Key]
        [Column(Order = 3)]
        public decimal decValueTo { get; set; }
        [Key]
        [Column(Order = 4)]
        public decimal decDiscPerc { get; set; }
        [Key]
        [Column(Order = 5)]
        [StringLength(100)]
        public string strPartNumber { get; set; }
        [Key]
        [Column(Order = 6)]
        [StringLength(100)]
        public string strCustName { get; set; }
    }
}
