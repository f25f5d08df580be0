/*
 * Holds one customer location: the name of the customer it belongs to, a location name, a two-line
 * street address with city, province and postal code, and a salesman code. Each setter stores the
 * value and calls OnPropertyChanged with the property's name. The customer link is only a CustName
 * string, so nothing here checks that such a customer exists.
 */
namespace Palladium.Entities
{
    public class UtilityCustomerLocEntity : BaseEntity
    {
        public UtilityCustomerLocEntity()
        {
        }

        string _custName { get; set; }
        public string CustName
        {
            get { return _custName; }
            set { _custName = value; OnPropertyChanged("CustName"); }
        }

        string _locName { get; set; }
        public string LocName
        {
            get { return _locName; }
            set { _locName = value; OnPropertyChanged("LocName"); }
        }

        string _street1 { get; set; }
        public string Street1
        {
            get { return _street1; }
            set { _street1 = value; OnPropertyChanged("Street1"); }
        }

        string _street2 { get; set; }
        public string Street2
        {
            get { return _street2; }
            set { _street2 = value; OnPropertyChanged("Street2"); }
        }

        string _city { get; set; }
        public string City
        {
            get { return _city; }
            set { _city = value; OnPropertyChanged("City"); }
        }

        string _province { get; set; }
        public string Province
        {
            get { return _province; }
            set { _province = value; OnPropertyChanged("Province"); }
        }

        string _postal { get; set; }
        public string Postal
        {
            get { return _postal; }
            set { _postal = value; OnPropertyChanged("Postal"); }
        }

        /// <summary>
        /// SalesmanCode is free text with no check against any list, and it stays null until
        /// assigned.
        /// </summary>
        string _salesmanCode { get; set; }
        public string SalesmanCode
        {
            get { return _salesmanCode; }
            set { _salesmanCode = value; OnPropertyChanged("SalesmanCode"); }
        }
    }
}
