/*
 * Records deposit payments against an invoice document. Invoice ID, payment type, amount and
 * reference together form the key.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblPaymentPlanDeposit")]
    public partial class tblPaymentPlanDeposit
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strPaymentTypeName { get; set; }

        /// <summary>
        /// Despite its prefix, this is a string of up to 30 characters.
        /// </summary>
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// The amount is part of the key, so two deposits alike in invoice, type, amount and
        /// reference cannot both be stored.
        /// </summary>
        [Key]
        [Column(Order = 2, TypeName = "money")]
        public decimal decTotal { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(100)]
        public string strReference { get; set; }
    }
}
