/*
 * Maps line rows of the tblWSJobTemplateDT table, each tied to a job template by its JobTemplateID
 * value. All 22 properties are key parts, so EF identifies a line by its full set of values rather
 * than by ID or by JobTemplateID plus LineNo, and any edit to a tracked line is a key change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSJobTemplateDT")]
    public class tblWSJobTemplateDT
    {
        [Key, Column(Order = 0)]
        public long ID { get; set; }

        [Key, Column(Order = 1)]
        public long JobTemplateID { get; set; }

        [Key, Column(Order = 2)]
        public int LineNo { get; set; }

        [Key, Column(Order = 3), StringLength(50)]
        public string PartNumber { get; set; }

        [Key, Column(Order = 4), StringLength(50)]
        public string Location { get; set; }

        [Key, Column(Order = 5), StringLength(500)]
        public string PartDesc { get; set; }

        [Key, Column(Order = 6)]
        public decimal Qty { get; set; }

        [Key, Column(Order = 7), StringLength(15)]
        public string Unit { get; set; }

        /// <summary>
        /// ItemType is a byte, so its stored codes range from 0 to 255.
        /// </summary>
        [Key, Column(Order = 8)]
        public byte ItemType { get; set; }

        /// <summary>
        /// Currency is capped at three characters by StringLength, and a fourth character fails
        /// validation on save.
        /// </summary>
        [Key, Column(Order = 9), StringLength(3)]
        public string Currency { get; set; }

        [Key, Column(Order = 10)]
        public bool IsForeign { get; set; }

        [Key, Column(Order = 11)]
        public decimal LineDiscPerc { get; set; }

        [Key, Column(Order = 12)]
        public decimal LineDiscAmt { get; set; }

        [Key, Column(Order = 13)]
        public decimal LineDiscAmtF { get; set; }

        [Key, Column(Order = 14)]
        public decimal Price { get; set; }

        /// <summary>
        /// Amount is stored, not computed from Qty, Price or the discount fields in this class.
        /// </summary>
        [Key, Column(Order = 15)]
        public decimal Amount { get; set; }

        [Key, Column(Order = 16)]
        public DateTime CreatedDate { get; set; }

        [Key, Column(Order = 17)]
        public DateTime UpdatedDate { get; set; }

        [Key, Column(Order = 18), StringLength(50)]
        public string CreatedBy { get; set; }

        [Key, Column(Order = 19), StringLength(50)]
        public string UpdatedBy { get; set; }

        [Key, Column(Order = 20)]
        public decimal BuyoutCost { get; set; }

        [Key, Column(Order = 21)]
        public Guid TransactionFieldID { get; set; }
    }
}
