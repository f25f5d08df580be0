using System;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Login.CompanyList;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Infrastructure.Mapping;

namespace MELRONIX.Infrastructure.Service.Login.CompanyList
{
    /// <summary>
    /// ProductRegistrationService provides the Application port for product registration. The adapter delegates every operation to an implementation of IProductRegistrationRepository.
    /// </summary>
    public sealed class ProductRegistrationService : IProductRegistrationService
    {
        /// <summary>
        /// Every call on this service goes straight to this repository; the service adds no
        /// validation of its own.
        /// </summary>
        private readonly IProductRegistrationRepository _repository;

        /// <summary>
        /// Constructs a new ProductRegistrationService instance by storing the repository dependency.
        /// </summary>
        /// <param name="repository">Repository contract IProductRegistrationRepository implemented by the infrastructure adapter.</param>
        public ProductRegistrationService(IProductRegistrationRepository repository)
        {
            // Fails at construction, so a missing registration in the container shows up when the
            // service is resolved rather than on the first call.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Executes the PrepareLocalDataAsync operation for the ProductRegistrationService class.
        /// </summary>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task PrepareLocalDataAsync(CancellationToken cancellationToken = default)
        {
            // Passes the returned task through unchanged, so exceptions and cancellation from the
            // repository reach the caller as they are.
            return _repository.PrepareLocalDataAsync(cancellationToken);
        }

        /// <summary>
        /// Executes the GetStatusAsync operation for the ProductRegistrationService class.
        /// </summary>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<ProductRegistrationStatus> GetStatusAsync(CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(false) keeps the continuation off the calling UI context, so a caller
            // that blocks on this task does not deadlock the desktop thread.
            var model = await _repository.GetStatusAsync(cancellationToken).ConfigureAwait(false);
            // The persistence model is mapped to the Application DTO here, so callers never see
            // Domain persistence types.
            return ServiceBoundaryMap.ToDto<ProductRegistrationStatus>(model);
        }

        /// <summary>
        /// Executes the RegisterAsync operation for the ProductRegistrationService class.
        /// </summary>
        /// <param name="request">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task<string> RegisterAsync(ProductRegistrationRequest request, CancellationToken cancellationToken = default)
        {
            // The Application request is mapped to the persistence request before delegation, and
            // the resulting string is returned unmapped.
            return _repository.RegisterAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Login.CompanyList.ProductRegistrationRequest>(request), cancellationToken);
        }

        /// <summary>
        /// Executes the ActivateManuallyAsync operation for the ProductRegistrationService class.
        /// </summary>
        /// <param name="request">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task ActivateManuallyAsync(ManualProductActivationRequest request, CancellationToken cancellationToken = default)
        {
            // Manual activation is mapped the same way as registration and passed straight
            // through.
            return _repository.ActivateManuallyAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Login.CompanyList.ManualProductActivationRequest>(request), cancellationToken);
        }

        /// <summary>
        /// Executes the RevalidateAsync operation for the ProductRegistrationService class.
        /// </summary>
        /// <param name="hardwareId">Criteria value supplied by the calling layer.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task RevalidateAsync(string hardwareId, CancellationToken cancellationToken = default)
        {
            // The hardware id goes to the repository as given; this layer does not check it for
            // null or blank.
            return _repository.RevalidateAsync(hardwareId, cancellationToken);
        }

        /// <summary>
        /// Executes the ReactivateAsync operation for the ProductRegistrationService class.
        /// </summary>
        /// <param name="productVersion">Criteria value supplied by the calling layer.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task ReactivateAsync(string productVersion, CancellationToken cancellationToken = default)
        {
            // The product version goes to the repository as given; this layer does not check it
            // for null or blank.
            return _repository.ReactivateAsync(productVersion, cancellationToken);
        }
    }
}
