/*
 * Reads company details from the repository and maps them to the result type through
 * ServiceBoundaryMap. The constructor rejects a null repository.
 */
using MELRONIX.Application.DTOs.Responses.ControlPanel.CompanySetup;
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.ControlPanel.CompanySetup
{
    
    public class CompanySetupService : ICompanySetupService
    {
        private readonly ICompanySetupRepository _repository;

        public CompanySetupService(ICompanySetupRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        public async Task<CompanyDetailsResult> GetCompanyDetailsAsync(CancellationToken cancellationToken)
        {
            // The repository call is awaited before mapping, so any failure from the repository or
            // the mapping surfaces on the returned task.
            return ServiceBoundaryMap.ToDto<CompanyDetailsResult>(await _repository.GetCompanyDetailsAsync(cancellationToken));
        }
    }
}
