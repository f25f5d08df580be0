/*
 * Reads the company details result; it takes no input besides the cancellation token.
 */
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;

namespace MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;

public interface ICompanySetupRepository
{
    Task<CompanyDetailsResult> GetCompanyDetailsAsync(
        CancellationToken cancellationToken
    );
}
