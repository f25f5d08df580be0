/*
 * Looks up the tax name strings for one named vendor, asynchronously and with cancellation.
 */
namespace MELRONIX.Application.IServices.AccountsPayable.Maintenance;

public interface IVendorService
{
    Task<IEnumerable<string>> GetVendorTaxNamesAsync(string vendorName, CancellationToken cancellationToken = default);
}
