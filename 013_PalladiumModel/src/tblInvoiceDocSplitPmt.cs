/*
 * Entity Framework maps this class to tblInvoiceDocSplitPmt, payment rows of an invoice keyed by
 * invoice ID, payment type name, total and reference.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvoiceDocSplitPmt")]
    public class tblInvoiceDocSplitPmt
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strPaymentTypeName { get; set; }

        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// decTotal and strReference are in the key, so one invoice holds several rows of a payment
        /// type only when total or reference differ. Editing either on a tracked row throws.
        /// </summary>
        [Key]
        [Column(Order = 2, TypeName = "money")]
        public decimal decTotal { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(100)]
        public string strReference { get; set; }

        public virtual tblInvoiceDoc tblInvoiceDoc { get; set; }
    }
}
