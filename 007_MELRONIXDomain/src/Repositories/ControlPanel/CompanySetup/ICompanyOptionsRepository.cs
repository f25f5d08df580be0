/*
 * Returns a count of negative inventory as an int.
 */
namespace MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;

public interface ICompanyOptionsRepository
{
    Task<int> GetNegativeInventoryCountAsync(
        CancellationToken cancellationToken = default);
}
