/*
 * Maps a parameter row holding two seven-character account codes, a nullable byte flag and ten
 * nullable percentage values, keyed by an integer; with no Table attribute, its table name follows
 * the model's naming conventions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Palladium.Model
{
    public partial class tblUtilityPervTaxParameter
    {
        /// <summary>
        /// Despite its name, ID is a one-character string and not the key; the key is
        /// UtilityPervTaxParametersID below.
        /// </summary>
        [StringLength(1)]
        public string ID { get; set; }

        [StringLength(7)]
        public string TaxControlAcc { get; set; }

        [StringLength(7)]
        public string TaxProvisionAcc { get; set; }

        public byte? DefaultExclusive { get; set; }

        /// <summary>
        /// A short holds only whole numbers from -32768 to 32767; null means no value is stored for
        /// that slot.
        /// </summary>
        public short? TaxPercent01 { get; set; }

        public short? TaxPercent02 { get; set; }

        public short? TaxPercent03 { get; set; }

        public short? TaxPercent04 { get; set; }

        public short? TaxPercent05 { get; set; }

        public short? TaxPercent06 { get; set; }

        public short? TaxPercent07 { get; set; }

        public short? TaxPercent08 { get; set; }

        public short? TaxPercent09 { get; set; }

        public short? TaxPercent10 { get; set; }

        [Key]
        public int UtilityPervTaxParametersID { get; set; }
    }
}
