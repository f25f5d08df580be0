/*
 * Holds one delivery route record: code, description, extra info, six generic text fields and an
 * inactive flag. Each public property writes to a private auto-property and then calls the
 * inherited OnPropertyChanged with its own name, so every assignment is reported. The pattern
 * matches the driver and vehicle records.
 */
namespace Palladium.Entities
{
    public class DeliveryRoutesEntity : BaseEntity
    {
        public DeliveryRoutesEntity() { }

        private string _delRouteCode { get; set; }
        public string DelRouteCode { get => _delRouteCode; set { _delRouteCode = value; OnPropertyChanged("DelRouteCode"); } }
        private string _delRouteDesc { get; set; }
        public string DelRouteDesc { get => _delRouteDesc; set { _delRouteDesc = value; OnPropertyChanged("DelRouteDesc"); } }
        private string _addInfo { get; set; }
        public string AddInfo { get => _addInfo; set { _addInfo = value; OnPropertyChanged("AddInfo"); } }
        private string _field1 { get; set; }
        public string Field1 { get => _field1; set { _field1 = value; OnPropertyChanged("Field1"); } }
        private string _field2 { get; set; }
        public string Field2 { get => _field2; set { _field2 = value; OnPropertyChanged("Field2"); } }
        private string _field3 { get; set; }
        public string Field3 { get => _field3; set { _field3 = value; OnPropertyChanged("Field3"); } }
        private string _field4 { get; set; }
        public string Field4 { get => _field4; set { _field4 = value; OnPropertyChanged("Field4"); } }
        private string _field5 { get; set; }
        public string Field5 { get => _field5; set { _field5 = value; OnPropertyChanged("Field5"); } }
        private string _field6 { get; set; }
        public string Field6 { get => _field6; set { _field6 = value; OnPropertyChanged("Field6"); } }
        private bool _isInactive { get; set; }
        /// <summary>
        /// A non-nullable bool, so a new route counts as active (false) until this is set.
        /// </summary>
        public bool IsInactive { get => _isInactive; set { _isInactive = value; OnPropertyChanged("IsInactive"); } }
    }
}
