/*
 * Status type record whose code and description notify through OnPropertyChanged when set, while
 * ID and Inactive are plain auto-properties that do not.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class StatusTypesEntity : BaseEntity
    {
        public StatusTypesEntity()
        {
        }

        public long ID { get; set; }
        /// <summary>
        /// Public backing field; assigning it directly bypasses the StatusTypeCode setter and its
        /// notification.
        /// </summary>
        public string _statusTypeCode;

        public string StatusTypeCode
        {
            get { return _statusTypeCode; }
            set
            {
                _statusTypeCode = value;
                OnPropertyChanged("StatusTypeCode");
            }
        }

        public string _statusTypeDesc;

        public string StatusTypeDesc
        {
            get { return _statusTypeDesc; }
            set
            {
                _statusTypeDesc = value;
                OnPropertyChanged("StatusTypeDesc");
            }
        }

        public bool Inactive { get; set; }
    }
}
