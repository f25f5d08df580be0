/*
 * Holds one delivery driver record: code, description, extra info, six generic text fields and an
 * inactive flag. Each public property stores into a private auto-property and then calls the
 * inherited OnPropertyChanged with its own name, so listeners see every assignment.
 */
namespace Palladium.Entities
{
    public class DeliveryDriversEntity : BaseEntity
    {
        public DeliveryDriversEntity() { }

        /// <summary>
        /// The private backing members are auto-properties rather than fields, but they behave the
        /// same here. Each one is read and written only through its public counterpart.
        /// </summary>
        private string _delDriverCode { get; set; }
        public string DelDriverCode { get => _delDriverCode; set { _delDriverCode = value; OnPropertyChanged("DelDriverCode"); } }
        private string _delDriverDesc { get; set; }
        public string DelDriverDesc { get => _delDriverDesc; set { _delDriverDesc = value; OnPropertyChanged("DelDriverDesc"); } }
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
        /// Setting this raises "IsInactive" like the string properties do. It is a non-nullable
        /// bool, so it defaults to false (active) until assigned.
        /// </summary>
        public bool IsInactive { get => _isInactive; set { _isInactive = value; OnPropertyChanged("IsInactive"); } }
    }
}
