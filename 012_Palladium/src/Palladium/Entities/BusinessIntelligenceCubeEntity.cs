/*
 * Describes one cube by its view name, SQL view name, view definition text, internal and display
 * cube names, and a custom-cube flag. Each property just reads and writes a private backing field,
 * with no checks and no change notifications, so it behaves like an auto-property. The strings
 * stay null until they are assigned.
 */
namespace Palladium.Entities
{
    public class BusinessIntelligenceCubeEntity : BaseEntity
    {
        private string _viewName;
        private string _cubeName;
        private string _viewDefinition;
        private bool _isCustomCube;
        private string _sqlViewName;

        private string _displayCubeName;

        public string ViewName
        {
            get { return _viewName; }
            set { _viewName = value; }
        }

        public string CubeName
        {
            get
            { return _cubeName; }
            set
            { _cubeName = value; }
        }

        public string ViewDefinition
        {
            get { return _viewDefinition; }
            set { _viewDefinition = value; }
        }

        public bool IsCustomCube
        {
            get { return _isCustomCube; }
            set { _isCustomCube = value; }
        }

        public string SQLViewName
        {
            get { return _sqlViewName; }
            set { _sqlViewName = value; }
        }

        public string DisplayCubeName
        {
            get { return _displayCubeName; }
            set { _displayCubeName = value; }
        }
    }
}
