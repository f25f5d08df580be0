/*
 * Holds one dashboard view: its name, description, definition text, and IsCustomCube and
 * IsAvailable flags. The properties are plain gets and sets over private fields and raise no
 * change notice, unlike the notifying entities elsewhere here. Anything showing them sees an
 * update only when it reads them again.
 */
namespace Palladium.Entities
{
    #region proc_GetCRMDashbaordViews
    public class DashboardViewEntity : BaseEntity
    {
        string viewName;
        string description;
        string viewDefinition;
        bool isCustomCube;
        bool isAvailable;
        /// <summary>
        /// Leaves the three strings null and both flags false.
        /// </summary>
        public DashboardViewEntity()
        {
        }

        public string ViewName
        {
            get
            {
                return viewName;
            }
            set
            {
                viewName = value;
            }
        }
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        public string ViewDefinition
        {
            get
            {
                return viewDefinition;
            }
            set
            {
                viewDefinition = value;
            }
        }
        public bool IsCustomCube
        {
            get
            {
                return isCustomCube;
            }
            set
            {
                isCustomCube = value;
            }
        }
        public bool IsAvailable
        {
            get
            {
                return isAvailable;
            }
            set
            {
                isAvailable = value;
            }
        }

    }
    #endregion

}
