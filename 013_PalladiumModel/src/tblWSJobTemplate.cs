/*
 * Maps rows of the tblWSJobTemplate table for Entity Framework, and detail rows in
 * tblWSJobTemplateDT carry the same JobTemplateID value, though no relationship is declared
 * between the classes. Each of the 21 properties is a key part, so Find needs all 21 values in
 * Column Order, starting with JobTemplateID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSJobTemplate")]
    public class tblWSJobTemplate
    {
        [Key, Column(Order = 0)]
        public long JobTemplateID { get; set; }

        [Key, Column(Order = 1), StringLength(50)]
        public string JobTemplateCode { get; set; }

        [Key, Column(Order = 2), StringLength(100)]
        public string JobTemplateDescription { get; set; }

        [Key, Column(Order = 3), StringLength(50)]
        public string ServiceableItemTypeCode { get; set; }

        [Key, Column(Order = 4)]
        public bool IsInactive { get; set; }

        [Key, Column(Order = 5)]
        public decimal FrequencyOfService { get; set; }

        /// <summary>
        /// Notes has no StringLength, so no annotation limits its length, unlike the other string
        /// columns here.
        /// </summary>
        [Key, Column(Order = 6)]
        public string Notes { get; set; }

        [Key, Column(Order = 7)]
        public decimal InventoryTotal { get; set; }

        [Key, Column(Order = 8)]
        public decimal LabourTotal { get; set; }

        [Key, Column(Order = 9)]
        public decimal BuyOutsTotal { get; set; }

        [Key, Column(Order = 10)]
        public decimal RecoveryTotal { get; set; }

        /// <summary>
        /// Total is a stored value; no code here computes it from the four component totals, so
        /// whoever writes a row must set it.
        /// </summary>
        [Key, Column(Order = 11)]
        public decimal Total { get; set; }

        [Key, Column(Order = 12)]
        public decimal InventoryTotalF { get; set; }

        [Key, Column(Order = 13)]
        public decimal LabourTotalF { get; set; }

        [Key, Column(Order = 14)]
        public decimal BuyOutsTotalF { get; set; }

        [Key, Column(Order = 15)]
        public decimal RecoveryTotalF { get; set; }

        /// <summary>
        /// TotalF is likewise stored independently of the F-suffixed components.
        /// </summary>
        [Key, Column(Order = 16)]
        public decimal TotalF { get; set; }

        [Key, Column(Order = 17)]
        public DateTime CreatedDate { get; set; }

        [Key, Column(Order = 18)]
        public DateTime UpdatedDate { get; set; }

        [Key, Column(Order = 19), StringLength(50)]
        public string CreatedBy { get; set; }

        [Key, Column(Order = 20), StringLength(50)]
        public string UpdatedBy { get; set; }
    }
}
