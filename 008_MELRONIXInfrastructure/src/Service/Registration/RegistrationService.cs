/*
 * Answers whether a product key is supported by passing it to the registration repository and
 * wrapping the returned flag in a response object. The repository is checked for null once in the
 * constructor, so each call can rely on it.
 */
using System;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Registration.Registration;
using MELRONIX.Application.DTOs.Responses.Registration.Registration;
using MELRONIX.Application.IServices.Registration;
using MELRONIX.Domain.Repositories.Registration;

namespace MELRONIX.Infrastructure.Service.Registration
{
    public class RegistrationService : IRegistrationService
    {
        private readonly IRegistrationRepository _repo;

        public RegistrationService(IRegistrationRepository repo)
        {
            _repo = repo ?? throw new ArgumentNullException(nameof(repo));
        }

        public async Task<SupportStatusResponse> GetSupportStatusAsync(GetSupportStatusRequest request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            // ConfigureAwait(false) lets the rest of the method run on any thread; only the
            // request is null-checked, and the product key goes to the repository as given.
            bool isSupported = await _repo.GetSupportedStatusAsync(request.ProductKey).ConfigureAwait(false);
            return new SupportStatusResponse { IsSupported = isSupported };
        }
    }
}
