/*
 * Groups six asynchronous operations. Two take only a cancellation token, and one of those returns
 * a ProductRegistrationStatus. The other four take a request object or a single string. Only
 * RegisterAsync and GetStatusAsync return a value, and RegisterAsync returns a plain string.
 */
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Login.CompanyList;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;

namespace MELRONIX.Application.IServices.Login.CompanyList
{
    public interface IProductRegistrationService
    {
        Task PrepareLocalDataAsync(CancellationToken cancellationToken = default);
        Task<ProductRegistrationStatus> GetStatusAsync(CancellationToken cancellationToken = default);
        Task<string> RegisterAsync(ProductRegistrationRequest request, CancellationToken cancellationToken = default);
        Task ActivateManuallyAsync(ManualProductActivationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes a bare hardware identifier string, and the contract places no constraint on its
        /// format.
        /// </summary>
        Task RevalidateAsync(string hardwareId, CancellationToken cancellationToken = default);
        Task ReactivateAsync(string productVersion, CancellationToken cancellationToken = default);
    }
}
