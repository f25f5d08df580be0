/*
 * Reads a yes/no display-logo setting for a key value.
 */
namespace MELRONIX.Domain.Repositories.AccountsPayable.Reports;

public interface IPurchasingDocumentReportRepository
{
	Task<bool> GetDisplayCompanyLogoAsync(string keyValue, CancellationToken cancellationToken);
}
