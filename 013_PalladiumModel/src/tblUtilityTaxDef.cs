using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// The purchase and sales accounts of a tax to be imported.
    /// </summary>
    [Table("tblUtilityTaxDef")]
    public class tblUtilityTaxDef
    {
        [Key]
        [StringLength(50)]
        public string strTaxName { get; set; }

        [StringLength(60)]
        public string intPurchAcct { get; set; }

        [StringLength(60)]
        public string intSalesAcct { get; set; }
    }
}
