/*
 * Looks up the tax names for a vendor, given the vendor's name.
 */
namespace MELRONIX.Domain.Repositories.AccountsPayable.Maintenance;

public interface IVendorRepository
{
    Task<IEnumerable<string>> GetVendorTaxNamesAsync(string vendorName, CancellationToken cancellationToken);
}
