/*
 * Per-tender close line for a session, holding a payment type name with value, actual and variance
 * amounts, and linked to both the session and tblTenderType.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPOSDrsCLSP")]
    public class tblPOSDrsCLSP {
        /// <summary>
        /// All five columns form the key, so two lines for the same session and tender with
        /// different amounts are separate rows, and editing an amount changes the row's identity.
        /// </summary>
        [Key]
        [Column(Order=0)]
        public System.Guid uidSessionID { get; set; }
        [Key]
        [Column(Order=1)]
        [StringLength(20)]
        public string strPaymentTypeName { get; set; }
        [Key]
        [Column(Order=2, TypeName="money")]
        public decimal decValue { get; set; }
        [Key]
        [Column(Order=3, TypeName="money")]
        public decimal decActual { get; set; }
        [Key]
        [Column(Order=4, TypeName="money")]
        public decimal decVariance { get; set; }
    
        public virtual tblPOSDr1 tblPOSDr { get; set; }
        public virtual tblTenderType tblTenderType { get; set; }
    }
}
