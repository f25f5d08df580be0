/*
 * Returns a count of negative inventory entries, asynchronously.
 */
namespace MELRONIX.Application.IServices.ControlPanel.CompanySetup;

public interface ICompanyOptionsService
{
    Task<int> GetNegativeInventoryCountAsync(CancellationToken cancellationToken = default);
}
