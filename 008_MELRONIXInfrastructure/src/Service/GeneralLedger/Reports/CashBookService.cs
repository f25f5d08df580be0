using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.GeneralLedger.Reports;
using MELRONIX.Application.DTOs.Responses.GeneralLedger.Reports;
using MELRONIX.Application.IServices.GeneralLedger.Reports;
using MELRONIX.Domain.Repositories.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Mapping;

namespace MELRONIX.Infrastructure.Service.GeneralLedger.Reports
{
    /// <summary>
    /// CashBookService provides the Application port for cashbook reporting. The adapter validates the query and delegates to an implementation of ICashBookRepository.
    /// </summary>
    public sealed class CashBookService : ICashBookService
    {
        /// <summary>
        /// Only data source for the cashbook report.
        /// </summary>
        private readonly ICashBookRepository _repository;

        /// <summary>
        /// Constructs a new CashBookService instance by storing the repository dependency.
        /// </summary>
        /// <param name="repository">Repository contract ICashBookRepository implemented by the infrastructure adapter.</param>
        public CashBookService(ICashBookRepository repository)
        {
            // Fails at construction so the service cannot exist without a repository.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Executes the GetCashBookAsync operation for the CashBookService class.
        /// </summary>
        /// <param name="query">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<IReadOnlyList<CashBookRow>> GetCashBookAsync(CashBookQuery query, CancellationToken cancellationToken = default)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));
            // Equal start and end dates are allowed as a one-day report.
            if (query.To < query.From) throw new ArgumentException("The end date must be on or after the start date.", nameof(query));
            // A historical period needs a specific year; an empty Guid means none was chosen, so
            // the query is rejected before it reaches the repository.
            if (query.Period == Domain.Models.GeneralLedger.Reports.CashBookPeriod.Historical &&
                query.HistoricalYearId == System.Guid.Empty) throw new ArgumentException("A historical year is required for a historical cashbook query.", nameof(query));
            var rows = await _repository.GetCashBookAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.GeneralLedger.Reports.CashBookQuery>(query), cancellationToken).ConfigureAwait(false);
            return ServiceBoundaryMap.ToDtoList<CashBookRow>(rows);
        }
    }
}
