/*
 * Holds the header of a job template: code, description, serviceable item type code, service
 * frequency, notes and display text. It also stores totals for inventory, labour, buy-outs and
 * recovery, each with a parallel set named with an F suffix, plus audit stamps. IsInactive is the
 * only property that calls OnPropertyChanged.
 */
using System;

namespace Palladium.Entities
{
    public class JobTemplateEntity : BaseEntity
    {
        public long JobTemplateID { get; set; }
        public string JobTemplateCode { get; set; }
        public string JobTemplateDescription { get; set; }
        public string ServiceableItemTypeCode { get; set; }

        public bool _isInactive;
        /// <summary>
        /// The setter stores the flag and calls OnPropertyChanged("IsInactive") every time, even
        /// when the value is unchanged.
        /// </summary>
        public bool IsInactive
        {
            get { return _isInactive; }
            set { _isInactive = value; OnPropertyChanged("IsInactive"); }
        }
        public decimal FrequencyOfService { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// The category totals and Total are separate stored values. Nothing here sums inventory
        /// 10, labour 20, buy-outs 5 and recovery 0 into a Total of 35; whoever fills the entity
        /// must do that.
        /// </summary>
        public decimal InventoryTotal { get; set; }
        public decimal LabourTotal { get; set; }
        public decimal BuyOutsTotal { get; set; }
        public decimal RecoveryTotal { get; set; }
        public decimal Total { get; set; }
        public decimal InventoryTotalF { get; set; }
        public decimal LabourTotalF { get; set; }
        public decimal BuyOutsTotalF { get; set; }
        public decimal RecoveryTotalF { get; set; }
        public decimal TotalF { get; set; }

        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }

        public string ServiceableItemTypeDescription { get; set; }
        public string DisplayJobTemplate { get; set; }
    }
}
