using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Inventory.Reports;
using MELRONIX.Application.DTOs.Responses.Inventory.Reports;
using MELRONIX.Application.IServices.Inventory.Reports;
using MELRONIX.Domain.Repositories.Inventory.Reports;
using MELRONIX.Infrastructure.Mapping;

namespace MELRONIX.Infrastructure.Service.Inventory.Reports
{
    /// <summary>
    /// InventoryReportingService provides the Application port for inventory lookup, report selection, and report data creation. The adapter validates requests and delegates every operation to an implementation of IInventoryReportingRepository.
    /// </summary>
    public sealed class InventoryReportingService : IInventoryReportingService
    {
        /// <summary>
        /// Single data source for every report and lookup in this service; each method validates
        /// its query before any call to it.
        /// </summary>
        private readonly IInventoryReportingRepository _repository;

        /// <summary>
        /// Constructs a new InventoryReportingService instance by storing the repository dependency.
        /// </summary>
        /// <param name="repository">Repository contract IInventoryReportingRepository implemented by the infrastructure adapter.</param>
        public InventoryReportingService(IInventoryReportingRepository repository)
        {
            // Fails at construction so the service cannot exist without a repository.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Executes the GetLedgerAsync operation for the InventoryReportingService class.
        /// </summary>
        /// <param name="query">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<IReadOnlyList<InventoryLedgerRow>> GetLedgerAsync(InventoryLedgerQuery query, CancellationToken cancellationToken = default)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));
            // A range where To equals From is accepted as a one-day range; only a reversed range
            // is rejected.
            if (query.To < query.From) throw new ArgumentException("The end date must be on or after the start date.", nameof(query));
            // The query is mapped to its persistence form only after validation, so an invalid
            // query never reaches the database.
            var rows = await _repository.GetLedgerAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryLedgerQuery>(query), cancellationToken).ConfigureAwait(false);
            return ServiceBoundaryMap.ToDtoList<InventoryLedgerRow>(rows);
        }

        /// <summary>
        /// Executes the GetLedgerSummaryAsync operation for the InventoryReportingService class.
        /// </summary>
        /// <param name="query">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<IReadOnlyList<InventoryLedgerSummaryRow>> GetLedgerSummaryAsync(InventoryLedgerReportQuery query, CancellationToken cancellationToken = default)
        {
            // Summary and detail share one validation so both reports accept exactly the same
            // queries.
            ValidateReportQuery(query);
            return ServiceBoundaryMap.ToDtoList<InventoryLedgerSummaryRow>(
                await _repository.GetLedgerSummaryAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryLedgerReportQuery>(query), cancellationToken).ConfigureAwait(false));
        }

        /// <summary>
        /// Executes the GetLedgerDetailsAsync operation for the InventoryReportingService class.
        /// </summary>
        /// <param name="query">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<IReadOnlyList<InventoryLedgerDetailRow>> GetLedgerDetailsAsync(InventoryLedgerReportQuery query, CancellationToken cancellationToken = default)
        {
            ValidateReportQuery(query);
            return ServiceBoundaryMap.ToDtoList<InventoryLedgerDetailRow>(
                await _repository.GetLedgerDetailsAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryLedgerReportQuery>(query), cancellationToken).ConfigureAwait(false));
        }

        /// <summary>
        /// Shared rules for ledger summary and detail queries: not null, a forward date range and
        /// at least one selected key.
        /// </summary>
        private static void ValidateReportQuery(InventoryLedgerReportQuery query)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));
            if (query.To < query.From) throw new ArgumentException("The end date must be on or after the start date.", nameof(query));
            // A null list and an empty list are both rejected, so the repository can assume at
            // least one selection.
            if (query.SelectedKeys == null || query.SelectedKeys.Count == 0) throw new ArgumentException("At least one inventory selection is required.", nameof(query));
        }

        /// <summary>
        /// Executes the SearchBinsAsync operation for the InventoryReportingService class.
        /// </summary>
        /// <param name="query">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<IReadOnlyList<InventoryBinResult>> SearchBinsAsync(InventoryBinQuery query, CancellationToken cancellationToken = default)
        {
            // Only null is checked; an empty search is passed on for the repository to interpret.
            if (query == null) throw new ArgumentNullException(nameof(query));
            var rows = await _repository.SearchBinsAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryBinQuery>(query), cancellationToken).ConfigureAwait(false);
            return ServiceBoundaryMap.ToDtoList<InventoryBinResult>(rows);
        }

        /// <summary>
        /// Executes the GetBinReportSelectionsAsync operation for the InventoryReportingService class.
        /// </summary>
        /// <param name="query">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<IReadOnlyList<InventoryBinSelection>> GetBinReportSelectionsAsync(InventoryBinSelectionQuery query, CancellationToken cancellationToken = default)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));
            // Bin selections are scoped by location, so a blank or whitespace location is rejected
            // before any lookup.
            if (string.IsNullOrWhiteSpace(query.Location)) throw new ArgumentException("Location is required.", nameof(query));
            var rows = await _repository.GetBinReportSelectionsAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryBinSelectionQuery>(query), cancellationToken).ConfigureAwait(false);
            return ServiceBoundaryMap.ToDtoList<InventoryBinSelection>(rows);
        }

        /// <summary>
        /// Executes the GetBinReportAsync operation for the InventoryReportingService class.
        /// </summary>
        /// <param name="query">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<InventoryBinReportResult> GetBinReportAsync(InventoryBinReportQuery query, CancellationToken cancellationToken = default)
        {
            // Every bin report entry point calls the same validation, so full, session, estimate
            // and paged requests accept the same queries.
            ValidateBinReportQuery(query);
            return ServiceBoundaryMap.ToDto<InventoryBinReportResult>(
                await _repository.GetBinReportAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryBinReportQuery>(query), cancellationToken).ConfigureAwait(false));
        }

        /// <summary>
        /// Opens one persistent bin-report session for bounded single-query streaming.
        /// </summary>
        public System.Threading.Tasks.Task<MELRONIX.Domain.Models.Inventory.Reports.IInventoryBinReportSession> OpenBinReportSessionAsync(
            InventoryBinReportQuery query,
            CancellationToken cancellationToken = default)
        {
            // Validation runs before the session is opened, so an invalid query never opens a
            // session; the session is returned to the caller unmapped.
            ValidateBinReportQuery(query);
            return _repository.OpenBinReportSessionAsync(
                ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryBinReportQuery>(query),
                cancellationToken);
        }

        /// <summary>
        /// Executes the EstimateBinReportAsync operation for the InventoryReportingService class.
        /// </summary>
        /// <param name="query">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<InventoryBinReportSizeEstimate> EstimateBinReportAsync(InventoryBinReportQuery query, CancellationToken cancellationToken = default)
        {
            // Uses the same validation as the report itself, so an estimate is only given for a
            // query that could actually run.
            ValidateBinReportQuery(query);
            return ServiceBoundaryMap.ToDto<InventoryBinReportSizeEstimate>(
                await _repository.EstimateBinReportAsync(ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryBinReportQuery>(query), cancellationToken)
                    .ConfigureAwait(false));
        }

        /// <summary>
        /// Executes a bounded keyset-paginated bin report request.
        /// </summary>
        /// <param name="query">Report scope and selection parameters.</param>
        /// <param name="continuationToken">
        /// Keyset cursor from the previous page, or empty for the first page.
        /// </param>
        /// <param name="pageSize">Maximum number of display rows to return.</param>
        /// <param name="cancellationToken">Cancellation token propagated to the database query.</param>
        /// <returns>One page of bounded bin report data with next-page metadata.</returns>
#pragma warning disable CS0618 // Backward-compatible service surface.
        [Obsolete("Use OpenBinReportSessionAsync for bounded single-query streaming.")]
        public async Task<InventoryBinReportPage> GetBinReportPageAsync(
            InventoryBinReportQuery query,
            string continuationToken,
            int pageSize,
            CancellationToken cancellationToken = default)
        {
            ValidateBinReportQuery(query);
            // Page size must be from 1 to 1000 inclusive; for example 0 or 1001 throws before any
            // database work.
            if (pageSize < 1 || pageSize > 1000)
                throw new ArgumentOutOfRangeException(nameof(pageSize));
            // A null continuation token is passed on as an empty string, which marks the first
            // page.
            return ServiceBoundaryMap.ToDto<InventoryBinReportPage>(
                await _repository.GetBinReportPageAsync(
                    ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.Inventory.Reports.InventoryBinReportQuery>(query),
                    continuationToken ?? string.Empty,
                    pageSize,
                    cancellationToken).ConfigureAwait(false));
        }
#pragma warning restore CS0618

        /// <summary>
        /// Location is always required. Item or bin lists are required only when SelectAll is
        /// false, and only for the list that matches the selection mode.
        /// </summary>
        private static void ValidateBinReportQuery(InventoryBinReportQuery query)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));
            if (string.IsNullOrWhiteSpace(query.Location)) throw new ArgumentException("Location is required.", nameof(query));
            // With SelectAll set, the item and bin lists are ignored and may be null or empty.
            if (!query.SelectAll)
            {
                // In Items mode an empty part list would select nothing, so it is rejected.
                if (query.SelectionMode == MELRONIX.Domain.Models.Inventory.Reports.InventoryBinSelectionMode.Item &&
                    (query.PartNumbers == null || query.PartNumbers.Count == 0))
                    throw new ArgumentException("At least one item is required.", nameof(query));
                // In Bins mode an empty bin id list is rejected for the same reason.
                if (query.SelectionMode == MELRONIX.Domain.Models.Inventory.Reports.InventoryBinSelectionMode.Bin &&
                    (query.BinIds == null || query.BinIds.Count == 0))
                    throw new ArgumentException("At least one bin is required.", nameof(query));
            }
        }

        /// <summary>
        /// Executes the GetBinReportLocationsAsync operation for the InventoryReportingService class.
        /// </summary>
        /// <param name="userName">Sign-in identity used to resolve the user preference.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public System.Threading.Tasks.Task<IReadOnlyList<string>> GetBinReportLocationsAsync(
            string userName,
            CancellationToken cancellationToken = default)
        {
            // The user name selects the stored location preference, so a blank name is rejected
            // instead of querying with it.
            if (string.IsNullOrWhiteSpace(userName))
                throw new ArgumentException("User name is required.", nameof(userName));
            return _repository.GetBinReportLocationsAsync(userName, cancellationToken);
        }
    }
}
