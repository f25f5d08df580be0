/*
 * Maps rows of tblContractInvoiceDocSplitPmt, each tied to a tblContractBill through a navigation
 * property.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblContractInvoiceDocSplitPmt")]
    public class tblContractInvoiceDocSplitPmt
	{
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strContDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strPaymentTypeName { get; set; }

        public int? intGLNumber { get; set; }

        /// <summary>
        /// decTotal and strReference are key parts too, so a row is identified by all four values
        /// together. EF won't modify the key values of a tracked entity, so changing either field
        /// means removing the row and adding it again.
        /// </summary>
        [Key]
        [Column(Order = 2, TypeName = "money")]
        public decimal decTotal { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(100)]
        public string strReference { get; set; }
		public virtual tblContractBill tblContractBill { get; set; }
	}
}
