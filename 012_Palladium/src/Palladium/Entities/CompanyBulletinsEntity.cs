/*
 * Plain record classes describe a company bulletin, the users it is addressed to, and each user's
 * read state, all sharing the BulletinId value. The created and updated audit dates are nullable,
 * so an unsaved bulletin can leave them unset, while BulletinDate, LogDate and ReadDate are
 * non-nullable and default to DateTime.MinValue.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Common;

namespace Palladium.Entities
{
    public class CompanyBulletinsEntity : BaseEntity
    {
        public CompanyBulletinsEntity()
        {
            // Initialised empty so recipient rows can be appended or bound at once;
            // ObservableCollection raises change notifications as items are added or removed.
            CompanyBulletinUser = new ObservableCollection<CompanyBulletinsUserEntity>();
        }
        public long BulletinId { get; set; }
        public DateTime BulletinDate { get; set; }
        public string OwnerName { get; set; }
        public string BulletinNote { get; set; }
        public Nullable<DateTime> CreatedDate { get; set; }
        public string CreatedUser { get; set; }
        public Nullable<DateTime> UpdatedDate { get; set; }
        public string UpdatedUser { get; set; }
        public DateTime LogDate { get; set; }
        public string LogUserName { get; set; }
        public string LogType { get; set; }
        public bool IsInactive { get; set; }
        public string CRMGroup { get; set; }
        public bool IsRead { get; set; }
        public string UserList { get; set; }
        public ObservableCollection<CompanyBulletinsUserEntity> CompanyBulletinUser { get; set; }
    }
    public class CompanyBulletinsNotificationsEntity : BaseEntity
    {
        public CompanyBulletinsNotificationsEntity()
        {

        }
        /// <summary>
        /// Shares the BulletinId of a CompanyBulletinsEntity, but no link between the two objects
        /// is enforced here.
        /// </summary>
        public long BulletinId { get; set; }
        public string UserName { get; set; }
        public DateTime ReadDate { get; set; }
        public bool IsRead { get; set; }
    }
    public class CompanyBulletinsUserEntity : BaseEntity
    {
        public CompanyBulletinsUserEntity()
        {

        }
        public long BulletinId { get; set; }
        public string UserName { get; set; }
    }

}
