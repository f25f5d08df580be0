/*
 * Describes one dashboard data binding: data source name and type, query name and type, field
 * name, component name and display name.
 */
namespace Palladium.Entities
{
    public class DashbaordXMLEntity:BaseEntity
    {
        /// <summary>
        /// These private auto-properties are backing stores. Each public property below stores the
        /// value and then passes its own name to the inherited OnPropertyChanged, so renaming a
        /// property means updating its string too.
        /// </summary>
        string _dataSourceName { get; set; }
        string _queryName { get; set; }
        string _fieldName { get; set; }
        string _dataSourceType { get; set; }
        string _queryType { get; set; }
        string _componentName { get; set; }
        string _displayName { get; set; }

        public string DataSourceName { get { return _dataSourceName; } set { _dataSourceName = value; OnPropertyChanged("DataSourceName"); } }

        public string QueryName { get { return _queryName; } set { _queryName = value; OnPropertyChanged("QueryName"); } }

        public string FieldName { get { return _fieldName; } set { _fieldName = value; OnPropertyChanged("FieldName"); } }

        public string DataSourceType { get { return _dataSourceType; } set { _dataSourceType = value; OnPropertyChanged("DataSourceType"); } }

        public string QueryType { get { return _queryType; } set { _queryType = value; OnPropertyChanged("QueryType"); } }

        public string ComponentName { get { return _componentName; } set { _componentName = value; OnPropertyChanged("ComponentName"); } }

        public string DisplayName { get { return _displayName; } set { _displayName = value; OnPropertyChanged("DisplayName"); } }
    }
}
