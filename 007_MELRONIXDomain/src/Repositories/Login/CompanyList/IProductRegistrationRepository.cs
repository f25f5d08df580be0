/*
 * Product registration calls: prepare local data, read the status, register and get a string back,
 * activate manually, revalidate with a hardware ID and reactivate for a product version.
 */
using MELRONIX.Domain.Persistence.Login.CompanyList;

namespace MELRONIX.Domain.Repositories.Login.CompanyList;

public interface IProductRegistrationRepository
{
    Task PrepareLocalDataAsync(
        CancellationToken cancellationToken = default);

    Task<ProductRegistrationStatus> GetStatusAsync(
        CancellationToken cancellationToken = default);

    Task<string> RegisterAsync(
        ProductRegistrationRequest request,
        CancellationToken cancellationToken = default);

    Task ActivateManuallyAsync(
        ManualProductActivationRequest request,
        CancellationToken cancellationToken = default);

    Task RevalidateAsync(
        string hardwareId,
        CancellationToken cancellationToken = default);

    Task ReactivateAsync(
        string productVersion,
        CancellationToken cancellationToken = default);
}
