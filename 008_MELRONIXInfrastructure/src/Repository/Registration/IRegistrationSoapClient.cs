/*
 * Declares an asynchronous call returning a boolean supported status for a product key.
 */
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Repository.Registration
{
    public interface IRegistrationSoapClient
    {
        Task<bool> GetSupportedStatusAsync(string productKey);
    }
}
