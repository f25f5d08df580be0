/*
 * Carries a single logo image as raw bytes, and it is null until assigned.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class CompanyImageList  {
        public byte[] imgLogo { get; set; }
    }
}
