// CRM set-up rows (activities, groups, statuses, priorities, action types) passed to and read from the CRM procedures.
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Refers to its group by ActivityGroupName text, not an id; nothing here checks that the group
    /// exists.
    /// </summary>
    public class ActivityEntity
    {
        public string ActivityName { get; set; }
        public string ActivityDescription { get; set; }
        public string ActivityGroupName { get; set; }
        /// <summary>
        /// A plain decimal: no range is enforced, so values outside 0 to 100 pass through
        /// unchanged.
        /// </summary>
        public decimal SalesPipelinePercentage { get; set; }
        public bool IsInactive { get; set; }
        public string CreatedUser { get; set; }
        /// <summary>
        /// CreatedDate and UpdatedDate are non-nullable, so an unset date is DateTime.MinValue, not
        /// null.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public string UpdatedUser { get; set; }
        public DateTime UpdatedDate { get; set; }
    }

    public class ActivityGroupEntity
    {
        public string ActivityGroupName { get; set; }
        /// <summary>
        /// A second group name beside ActivityGroupName; nothing in this type ties the two
        /// together.
        /// </summary>
        public string OldGroupName { get; set; }
        public string ActivityGroupDescription { get; set; }
        public bool IsSalesGroup { get; set; }
        public bool IsInactive { get; set; }
        public string CreatedUser { get; set; }
        public DateTime CreatedDate { get; set; }
        public string UpdatedUser { get; set; }
        public DateTime UpdatedDate { get; set; }
    }

    /// <summary>
    /// Pairs one group name with one user name, so several users of a group take several rows.
    /// </summary>
    public class ActivityGroupUserEntity
    {
        public string ActivityGroupName { get; set; }
        public string UserName { get; set; }
    }

    /// <summary>
    /// Has the same members as ActivityActionsStatusEntity, but the two are separate types: one
    /// can't stand in for the other, and a change to one leaves the other as it was.
    /// </summary>
    public class ActivityStatusEntity
    {
        public string StatusType { get; set; }
        public string OldStatusType { get; set; }
        public string StatusDescription { get; set; }
        /// <summary>
        /// StatusGroup is a plain int; no set of allowed values is declared here.
        /// </summary>
        public int StatusGroup { get; set; }
        public bool IsPredefined { get; set; }
        public bool IsInactive { get; set; }
        public string CreatedUser { get; set; }
        public DateTime CreatedDate { get; set; }
        public string UpdatedUser { get; set; }
        public DateTime UpdatedDate { get; set; }
    }

    public class ActivityActionsStatusEntity
    {
        public string StatusType { get; set; }
        public string OldStatusType { get; set; }
        public string StatusDescription { get; set; }
        public int StatusGroup { get; set; }
        public bool IsPredefined { get; set; }
        public bool IsInactive { get; set; }
        public string CreatedUser { get; set; }
        public DateTime CreatedDate { get; set; }
        public string UpdatedUser { get; set; }
        public DateTime UpdatedDate { get; set; }
    }

    /// <summary>
    /// Follows the status layout with Priority in place of Status, including the Old name field and
    /// the predefined flag.
    /// </summary>
    public class ActivityPriorityEntity
    {
        public string PriorityType { get; set; }
        public string OldPriorityType { get; set; }
        public string PriorityDescription { get; set; }
        public int PriorityGroup { get; set; }
        public bool IsPredefined { get; set; }
        public bool IsInactive { get; set; }
        public string CreatedUser { get; set; }
        public DateTime CreatedDate { get; set; }
        public string UpdatedUser { get; set; }
        public DateTime UpdatedDate { get; set; }
    }

    /// <summary>
    /// Unlike the status and priority types, it has no Old name field and no group number.
    /// </summary>
    public class ActionsTypeEntity
    {
        public string ActionType { get; set; }
        public string ActionDescription { get; set; }
        public bool IsEmailAction { get; set; }
        public bool IsInactive { get; set; }
        public string CreatedUser { get; set; }
        public DateTime CreatedDate { get; set; }
        public string UpdatedUser { get; set; }
        public DateTime UpdatedDate { get; set; }
    }

    /// <summary>
    /// Declares no members.
    /// </summary>
    public class ContactsEntity { }
}
