/*
 * Declares one asynchronous call that maps a GetSupportStatusRequest to a SupportStatusResponse,
 * with no cancellation token parameter.
 */
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Registration.Registration;
using MELRONIX.Application.DTOs.Responses.Registration.Registration;

namespace MELRONIX.Application.IServices.Registration
{
    public interface IRegistrationService
    {
        Task<SupportStatusResponse> GetSupportStatusAsync(GetSupportStatusRequest request);
    }
}
