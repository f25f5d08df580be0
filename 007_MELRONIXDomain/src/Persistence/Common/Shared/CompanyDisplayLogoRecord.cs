/*
 * Pairs a string key with a flag; Key starts null and the flag false.
 */
namespace MELRONIX.Domain.Persistence.Common.Shared
{
    public class CompanyDisplayLogoRecord
    {
        public string Key { get; set; }
        public bool DisplayLogo { get; set; }
    }
}
