/*
 * Holds one company location's address, along with DisplayValue and CustDesc strings. It declares
 * no base class, so, unlike the neighbouring entities, it has no inherited OnPropertyChanged and
 * none of its setters notifies.
 */
namespace Palladium.Entities
{
    public class CompanyLocEntity 
    {
        public string LocName { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string DisplayValue { get; set; }
        public string CustDesc { get; set; }

        public CompanyLocEntity() { }
    }
}
