/*
 * Defines a work centre with its code, description, notes, flags, numeric id, labour and machinery
 * collections, and a capacity record. It also defines that capacity record, which holds one string
 * per weekday. Only WorkCentreCode calls the inherited OnPropertyChanged, and WorkCentreCapacity
 * does not derive from BaseEntity.
 */
using System.Collections.ObjectModel;

namespace Palladium.Entities.Manufacturing
{
    public class ManufactureWorkCentreEntity : BaseEntity
    {
        #region Constructor

        #endregion Constructor

        #region Properties
        public string _workCentreCode;
        public string WorkCentreCode
        {
            get
            {
                return _workCentreCode;
            }
            set
            {
                _workCentreCode = value;
                OnPropertyChanged("WorkCentreCode");
            }
        }

        public string Description { get; set; }

        public string Notes { get; set; }

        public bool Inactive { get; set; }

        /// <summary>
        /// labourEntities, machineryEntities and workCentreCapacity start null, so code must create
        /// them before adding to them.
        /// </summary>
        public ObservableCollection<LabourEntity> labourEntities { get; set; }

        public ObservableCollection<ManufactureMachineryEntity> machineryEntities { get; set; }

        public bool IsSelected { get; set; }

        public long lngID { get; set; }

        public WorkCentreCapacity workCentreCapacity { get; set; }

        #endregion Properties
    }

    public class WorkCentreCapacity
    {
        #region Constructor

        #endregion Constructor

        #region Properties
        public string WCCode { get; set; }

        /// <summary>
        /// Each day's capacity is a string that is null until assigned, so any numeric use needs
        /// the caller to parse it.
        /// </summary>
        public string Sunday { get; set; }

        public string Monday { get; set; }

        public string Tuesday { get; set; }

        public string Wednesday { get; set; }

        public string Thursday { get; set; }

        public string Friday { get; set; }

        public string Saturday { get; set; }

        #endregion Properties
    }
}
