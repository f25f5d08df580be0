/*
 * Holds one purchase-order approval row as plain get/set properties, with no validation or change
 * notification, so keeping the fields consistent is left to whoever fills them. Rows can nest:
 * POApprovalsSubGridData holds further entities of this same type, and each of those can hold its
 * own.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class POApprovalsDocLimitEntity : BaseEntity
    {
        public POApprovalsDocLimitEntity()
        {
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// DocLimitIncl is nullable, and DisplayDocLimitIncl is a separate string, so setting one
        /// does not update the other.
        /// </summary>
        public decimal? DocLimitIncl { get; set; }
        public string DisplayDocLimitIncl { get; set; }

        public string PreferredNotification { get; set; }

        public int ApproverType { get; set; }

        public bool IsInsert { get; set; }

        public bool IsInActive { get; set; }

        public int ApproverGroupId { get; set; }

        public string DocStatus { get; set; }

        public string RequisitionCreatedUName { get; set; }

        public int PriorityLevel { get; set; }

        public string SupplierNumber { get; set; }

        public string SupplierName { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// Both bounds are non-nullable decimals, so an unset bound reads as 0 rather than as
        /// missing.
        /// </summary>
        public decimal DocLimitInclFrom { get; set; }

        public decimal DocLimitInclTo { get; set; }

        public string NotificationOrder { get; set; }

        public ObservableCollection<POApprovalsDocLimitEntity> POApprovalsSubGridData { get; set; }
    }
}
