/*
 * Maps one row of tblUtilityPervTaxDescription through Entity Framework data annotations: ten
 * short description columns alongside an integer key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Palladium.Model
{
    [Table("tblUtilityPervTaxDescription")]
    public partial class tblUtilityPervTaxDescription
    {
        /// <summary>
        /// Each TaxDescNN column is limited to 20 characters by StringLength, which EF validation
        /// checks on save; none is Required, so null is accepted.
        /// </summary>
        [StringLength(20)]
        public string TaxDesc01 { get; set; }

        [StringLength(20)]
        public string TaxDesc02 { get; set; }

        [StringLength(20)]
        public string TaxDesc03 { get; set; }

        [StringLength(20)]
        public string TaxDesc04 { get; set; }

        [StringLength(20)]
        public string TaxDesc05 { get; set; }

        [StringLength(20)]
        public string TaxDesc06 { get; set; }

        [StringLength(20)]
        public string TaxDesc07 { get; set; }

        [StringLength(20)]
        public string TaxDesc08 { get; set; }

        [StringLength(20)]
        public string TaxDesc09 { get; set; }

        [StringLength(20)]
        public string TaxDesc10 { get; set; }

        /// <summary>
        /// A single int key, so EF's convention treats it as a database-generated identity and
        /// fills it in after insert.
        /// </summary>
        [Key]
        public int UtilityPervTaxDescriptionID { get; set; }
    }
}
