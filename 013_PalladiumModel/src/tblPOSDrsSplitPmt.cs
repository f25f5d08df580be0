/*
 * Split payment total per session and payment type, with an optional 30-character GL account
 * string and links to tblAccount, the session and tblTenderType.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPOSDrsSplitPmt")]
    public class tblPOSDrsSplitPmt {
        /// <summary>
        /// The key is session, payment type and decTotal, so intGLNumber is the only column that
        /// can change without changing the row's identity.
        /// </summary>
        [Key]
        [Column(Order=0)]
        public System.Guid uidSessionID { get; set; }
        [Key]
        [Column(Order=1)]
        [StringLength(20)]
        public string strPaymentTypeName { get; set; }
        [StringLength(30)]
        public string intGLNumber { get; set; }
        [Key]
        [Column(Order=2, TypeName="money")]
        public decimal decTotal { get; set; }
    
        public virtual tblAccount tblAccount { get; set; }
        public virtual tblPOSDr1 tblPOSDr { get; set; }
        public virtual tblTenderType tblTenderType { get; set; }
    }
}
