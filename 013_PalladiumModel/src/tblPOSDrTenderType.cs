/*
 * Drawer tender-type row keyed by drawer name, tender type name and the bitUsed flag.
 */
namespace Palladium.Model {
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblPOSDrTenderType {
        [Key]
        [Column(Order=0)]
        [StringLength(35)]
        public string strDrawerName { get; set; }
        [Key]
        [Column(Order=1)]
        [StringLength(20)]
        public string strTenderTypeName { get; set; }
        /// <summary>
        /// Because the flag is part of the key, switching it means a different row rather than an
        /// update.
        /// </summary>
        [Key]
        [Column(Order=2)]
        public bool bitUsed { get; set; }
    }
}
