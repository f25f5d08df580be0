/*
 * A department row with a selection flag that notifies on change; the remaining fields are plain
 * auto-properties.
 */
namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPDepartment:BaseEntity
    {
        #region Variable Declaration

        private bool _isSelect;

        #endregion


        #region Property Declaration

        public bool IsSelected
        {
            get
            {
                return _isSelect;
            }
            set
            {
                // The field is named _isSelect, while the notification uses the property name
                // IsSelected, which listeners match on.
                _isSelect = value;
                OnPropertyChanged("IsSelected");
            }
        }

        //[StoreID]
        public string NODE { get; set; }

        //Department Details
        //[DepartmentCode]
        public int DEPARTMENTCODE { get; set; }

        //[DepartmentDescription]
        public string DEPARTMENTNAME { get; set; }

        //[GAAPMapping]
        public object PASTELACCOUNT { get; set; }

        #endregion
    }
}
