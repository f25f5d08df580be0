/*
 * Maps rows of the tblWSInvoiceDoc table for Entity Framework. All 23 properties carry Key, so EF
 * treats the whole row as one composite key: a lookup needs every value in Column Order, and
 * changing any field of a tracked entity is a key change that has to be done as a delete plus an
 * insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSInvoiceDoc")]
    public class tblWSInvoiceDoc
    {
        [Key, Column(Order = 0), StringLength(50)]
        public string strInvDocID { get; set; }

        [Key, Column(Order = 1), StringLength(50)]
        public string ServiceableItemCode { get; set; }

        [Key, Column(Order = 2)]
        public long JobTemplateID { get; set; }

        [Key, Column(Order = 3), StringLength(50)]
        public string OwnerCode { get; set; }

        [Key, Column(Order = 4), StringLength(50)]
        public string CustomerCode { get; set; }

        /// <summary>
        /// StringLength(2000) caps CustomerDetails, and EF validation on save rejects a longer
        /// value.
        /// </summary>
        [Key, Column(Order = 5), StringLength(2000)]
        public string CustomerDetails { get; set; }

        [Key, Column(Order = 6), StringLength(50)]
        public string Technician { get; set; }

        [Key, Column(Order = 7)]
        public int DocType { get; set; }

        [Key, Column(Order = 8)]
        public decimal InventoryTotal { get; set; }

        [Key, Column(Order = 9)]
        public decimal LabourTotal { get; set; }

        [Key, Column(Order = 10)]
        public decimal BuyOutsTotal { get; set; }

        [Key, Column(Order = 11)]
        public decimal RecoveryTotal { get; set; }

        /// <summary>
        /// The F-suffixed totals are separate stored columns; nothing in this class derives them
        /// from the plain totals above.
        /// </summary>
        [Key, Column(Order = 12)]
        public decimal InventoryTotalF { get; set; }

        [Key, Column(Order = 13)]
        public decimal LabourTotalF { get; set; }

        [Key, Column(Order = 14)]
        public decimal BuyOutsTotalF { get; set; }

        [Key, Column(Order = 15)]
        public decimal RecoveryTotalF { get; set; }

        [Key, Column(Order = 16)]
        public int JobStatusType { get; set; }

        [Key, Column(Order = 17)]
        public bool IsFromProcessJob { get; set; }

        /// <summary>
        /// ProcessDocID is a plain string with no relationship declared here, so a link to a
        /// tblWSProcessDoc row holds only by matching values.
        /// </summary>
        [Key, Column(Order = 18), StringLength(50)]
        public string ProcessDocID { get; set; }

        [Key, Column(Order = 19)]
        public DateTime CreatedDate { get; set; }

        [Key, Column(Order = 20)]
        public DateTime UpdatedDate { get; set; }

        [Key, Column(Order = 21), StringLength(50)]
        public string CreatedBy { get; set; }

        [Key, Column(Order = 22), StringLength(50)]
        public string UpdatedBy { get; set; }
    }
}
