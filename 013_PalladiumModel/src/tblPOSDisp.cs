/*
 * Per-machine settings row keyed by machine name, holding two 20-character wait texts and a COM
 * port name.
 */
namespace Palladium.Model {
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPOSDisp")]
    public class tblPOSDisp {
        [Key]
        [StringLength(100)]
        public string strMachine { get; set; }
        /// <summary>
        /// Required together with StringLength makes all three text columns reject null and
        /// overlong values when validated.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strWaitText1 { get; set; }
        [Required]
        [StringLength(20)]
        public string strWaitText2 { get; set; }
        [Required]
        [StringLength(50)]
        public string strCOMPort { get; set; }
    }
}
