/*
 * Carries one company bulletin as plain settable properties: date, owner, user list, note,
 * creation and update audit, inactive flag, group and log details.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// Entity for tblCompanyBulletins (supporting for XAML binding)
    /// </summary>
    public class CompanyBulletinsEntity
    {
        /// <summary>
        /// Dates here are non-nullable, so an unset value reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime BulletinDate { get; set; }
        public string OwnerName { get; set; }
        public string UserList { get; set; }

        public string BulletinNote { get; set; }

        public DateTime CreatedDate { get; set; }
        public string CreatedUser { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string UpdatedUser { get; set; }
        public bool IsInactive { get; set; }
        public string CRMGroup { get; set; }
        public DateTime LogDate { get; set; }
        public string LogUser { get; set; }
        public string LogType { get; set; }
    }
}
