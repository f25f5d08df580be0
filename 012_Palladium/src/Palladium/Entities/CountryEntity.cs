namespace Palladium.Entities
{
    /// <summary>
    /// Country row keyed by its code, with the dialling code and the name shown in lists.
    /// </summary>
    public class CountryEntity : BaseEntity
    {
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string TelCode { get; set; }
        public string DisplayName { get; set; }
    }
}
