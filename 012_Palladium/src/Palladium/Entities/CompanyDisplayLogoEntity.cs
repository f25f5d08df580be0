/*
 * Pairs a string Key with an IsDisplayLogo flag as plain auto-properties that never notify.
 */
namespace Palladium.Entities
{
    public class CompanyDisplayLogoEntity : BaseEntity
    {
        public CompanyDisplayLogoEntity()
        {
        }
        public string Key { get; set; }
        public bool IsDisplayLogo { get; set; }
    }
}
