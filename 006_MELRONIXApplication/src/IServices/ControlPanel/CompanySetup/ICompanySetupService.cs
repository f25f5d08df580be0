/*
 * Loads company details; the cancellation token has no default and must be passed.
 */
using MELRONIX.Application.DTOs.Responses.ControlPanel.CompanySetup;

namespace MELRONIX.Application.IServices.ControlPanel.CompanySetup;

public interface ICompanySetupService
{
    Task<CompanyDetailsResult> GetCompanyDetailsAsync(CancellationToken cancellationToken);
}
