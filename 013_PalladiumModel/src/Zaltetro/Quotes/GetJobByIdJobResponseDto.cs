/*
 * Holds one job as settable properties, with a nested AssetRecord type used for both the reactive
 * and the planned maintenance lists. The job points to other types for its schedule, service items
 * and workflow data. No logic runs here, so every value reads back exactly as it was assigned.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Model.Zaltetro.Quotes
{
    /// <summary>
    /// Full job record returned when fetching one Zaltetro job by id.
    /// </summary>
    public class GetJobByIdJobResponseDto
    {
        public int Id { get; set; }
        public Guid GroupId { get; set; }
        public string CurrentState { get; set; }
        public string ScheduledDateString { get; set; }
        public string WorkFlowName { get; set; }
        /// <summary>
        /// These dates are nullable, so an absent date reads as null rather than DateTime.MinValue;
        /// the scheduled date is held only as text in ScheduledDateString.
        /// </summary>
        public DateTime? DateToPending { get; set; }
        public DateTime? DueDate { get; set; }
        /// <summary>
        /// JobNumber is nullable here but a plain int in ZaltetroJobSummaryDTO, so a missing
        /// number must be handled when mapping.
        /// </summary>
        public int? JobNumber { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime? DateCreated { get; set; }
        public string ClientAddress { get; set; }
        public string ClientName { get; set; }
        public string JobName { get; set; }
        public JobSchedule Schedule { get; set; }
        public int? ClientLocationId { get; set; }
        public string ClientPurchaseOrderNumber { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Every list here stays null until assigned, so check it before iterating.
        /// </summary>
        public List<int> JobCategoryIds { get; set; }
        public int? JobStatusId { get; set; }
        public string JobStatusName { get; set; }
        public List<ZaltetroJobServiceItemDTO> ServiceItems { get; set; }
        public List<WorkflowData> WorkflowData { get; set; }
        public List<AssetRecord> ReactiveMaintenance { get; set; }
        public List<AssetRecord> PlannedMaintenance { get; set; }

    }
    public class AssetRecord
    {
        public int Id { get; set; }
        public int AssetId { get; set; }
        /// <summary>
        /// AssetRecord dates are not nullable, so an unset date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime ServiceTime { get; set; }
        public DateTime CompletedDate { get; set; }
        public bool Completed { get; set; }
        public string Title { get; set; }
        public DateTime ActualServiceDate { get; set; }
        public bool Chargeable { get; set; }
        /// <summary>
        /// JobId and ScheduleId are plain ints, so an unset link reads as 0.
        /// </summary>
        public int JobId { get; set; }
        public int ScheduleId { get; set; }
    }
}
