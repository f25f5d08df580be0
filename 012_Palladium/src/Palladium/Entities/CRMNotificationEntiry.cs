/*
 * Holds CRM notification settings as plain auto-properties: four strings and an activation flag
 * that defaults to false, with no validation and no OnPropertyChanged call.
 */
namespace Palladium.Entities 
{
    public class CRMNotificationEntiry : BaseEntity 
    {
        #region Constructor Declaration

        public CRMNotificationEntiry()
        {
        }
        #endregion

        #region Property Declaration
        public string ActivityNotification { get; set; }
        public string ActionNotification { get; set; }
        public string ActionAssignedNotification { get; set; }
        public string EmailActionNotification { get; set; }
        public bool  IsActivateCRMNotification  { get; set; }        

        #endregion
    }
}
