/*
 * Returns the repository's count of negative inventory unchanged, with no checks of its own; the
 * constructor rejects a null repository so each call has somewhere to go.
 */
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;

namespace MELRONIX.Infrastructure.Service.ControlPanel.CompanySetup
{
    public sealed class CompanyOptionsService : ICompanyOptionsService
    {
        private readonly ICompanyOptionsRepository _repository;

        public CompanyOptionsService(ICompanyOptionsRepository repository)
        {
            _repository = repository ?? throw new System.ArgumentNullException(nameof(repository));
        }

        public Task<int> GetNegativeInventoryCountAsync(CancellationToken cancellationToken = default)
        {
            return _repository.GetNegativeInventoryCountAsync(cancellationToken);
        }
    }
}
