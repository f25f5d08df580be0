/*
 * Validates converted ledger rows and inserts them through the repository after mapping them to
 * the persistence row type. The date-aware overload first runs PrepareLedgerHistory, which keeps
 * rows from the first financial year onward and folds earlier rows into one opening-balance row
 * per account, type and currency. PrepareLedgerHistory does no I/O and can be called by itself to
 * preview the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.ControlPanel.DataConversion;
using MELRONIX.Application.IServices.ControlPanel.DataConversion;
using MELRONIX.Domain.Repositories.ControlPanel.DataConversion;
using MELRONIX.Infrastructure.Mapping;

namespace MELRONIX.Infrastructure.Service.ControlPanel.DataConversion
{
    public sealed class LedgerConversionService : ILedgerConversionService
    {
        private readonly ILedgerConversionRepository _repository;

        public LedgerConversionService(ILedgerConversionRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Rows are inserted as given, with no opening-balance folding. Because the method is not
        /// async, validation errors throw at call time.
        /// </summary>
        public Task ImportLedgerHistoryAsync(IReadOnlyList<LedgerConversionRow> rows, CancellationToken cancellationToken = default)
        {
            ValidateConversionRows(rows);
            return _repository.InsertConvertedLedgerRowsAsync(ServiceBoundaryMap.ToPersistList<MELRONIX.Domain.Persistence.ControlPanel.DataConversion.LedgerConversionRow>(rows), cancellationToken);
        }

        /// <summary>
        /// Because this overload is async, validation errors from PrepareLedgerHistory surface on
        /// the returned task instead.
        /// </summary>
        public async Task ImportLedgerHistoryAsync(IReadOnlyList<LedgerConversionRow> rows, DateTime firstFinancialYearStart, CancellationToken cancellationToken = default)
        {
            var preparedRows = PrepareLedgerHistory(rows, firstFinancialYearStart);
            await _repository.InsertConvertedLedgerRowsAsync(ServiceBoundaryMap.ToPersistList<MELRONIX.Domain.Persistence.ControlPanel.DataConversion.LedgerConversionRow>(preparedRows), cancellationToken).ConfigureAwait(false);
        }

        public IReadOnlyList<LedgerConversionRow> PrepareLedgerHistory(IReadOnlyList<LedgerConversionRow> rows, DateTime firstFinancialYearStart)
        {
            ValidateConversionRows(rows);
            // The date 1753-01-01 is the smallest value SQL Server's datetime type holds, matching
            // the per-row check in ValidateConversionRows.
            if (firstFinancialYearStart < new DateTime(1753, 1, 1))
            {
                throw new ArgumentOutOfRangeException(nameof(firstFinancialYearStart));
            }

            // Only the date part is compared, so a row at 10:00 on the start date is kept as an
            // ordinary row.
            var preparedRows = rows
                .Where(x => x.TransactionDate.Date >= firstFinancialYearStart.Date)
                .OrderBy(x => x.TransactionDate)
                .ToList();

            // Only earlier rows with AccountType below 4 are carried forward; earlier rows of type
            // 4 or higher are dropped. Account and currency are uppercased but not trimmed, so
            // surrounding spaces keep groups apart.
            var openingRows = rows
                .Where(x => x.TransactionDate.Date < firstFinancialYearStart.Date && x.AccountType < 4)
                .GroupBy(x => new
                {
                    AccountNumber = (x.AccountNumber ?? string.Empty).ToUpperInvariant(),
                    x.AccountType,
                    Currency = (x.Currency ?? string.Empty).ToUpperInvariant()
                })
                .Select(group =>
                {
                    var debitMinusCredit = group.Sum(x => x.Debit - x.Credit);
                    var foreignDebitMinusCredit = group.Sum(x => x.ForeignDebit - x.ForeignCredit);
                    // The rate is the absolute ratio of the local net to the foreign net; for
                    // example, 150 local over 100 foreign gives 1.5. A zero foreign net gives 1,
                    // and a zero local net with a nonzero foreign net also falls back to 1 below.
                    var exchangeRate = foreignDebitMinusCredit == 0 ? 1M : Math.Abs(debitMinusCredit / foreignDebitMinusCredit);

                    // The sign of each net picks its column. For example, a net of -40 gives
                    // Credit 40 and Debit 0, so both columns stay non-negative as validation
                    // requires.
                    return new LedgerConversionRow
                    {
                        AccountNumber = group.Key.AccountNumber,
                        AccountType = group.Key.AccountType,
                        TransactionDate = firstFinancialYearStart.Date,
                        Source = "CONVERSION",
                        Reference = "Opening Balance",
                        Debit = debitMinusCredit > 0 ? debitMinusCredit : 0,
                        Credit = debitMinusCredit < 0 ? Math.Abs(debitMinusCredit) : 0,
                        ForeignDebit = foreignDebitMinusCredit > 0 ? foreignDebitMinusCredit : 0,
                        ForeignCredit = foreignDebitMinusCredit < 0 ? Math.Abs(foreignDebitMinusCredit) : 0,
                        Currency = group.Key.Currency,
                        ExchangeRate = exchangeRate == 0 ? 1M : exchangeRate,
                        IsOpeningBalance = true
                    };
                })
                .Where(x => x.Debit != 0 || x.Credit != 0 || x.ForeignDebit != 0 || x.ForeignCredit != 0);

            // The opening-row query is lazy and runs only here, when its rows are added to the
            // list.
            preparedRows.AddRange(openingRows);
            // Opening rows are dated at the year start, so they sort among that day's rows by
            // account and then by source, ignoring case.
            return preparedRows
                .OrderBy(x => x.TransactionDate)
                .ThenBy(x => x.AccountNumber, StringComparer.OrdinalIgnoreCase)
                .ThenBy(x => x.Source, StringComparer.OrdinalIgnoreCase)
                .ToArray();
        }

        private static void ValidateConversionRows(IReadOnlyList<LedgerConversionRow> rows)
        {
            if (rows == null) { throw new ArgumentNullException(nameof(rows)); }

            // Every row is checked before anything is inserted, so one bad row rejects the whole
            // batch. Negative amounts are refused because debit and credit belong in separate
            // non-negative columns.
            foreach (var row in rows)
            {
                if (row.TransactionDate < new DateTime(1753, 1, 1)) { throw new ArgumentOutOfRangeException(nameof(rows), "SQL Server transaction dates cannot be earlier than 1753-01-01."); }
                if (row.Debit < 0 || row.Credit < 0 || row.ForeignDebit < 0 || row.ForeignCredit < 0) { throw new ArgumentException("Converted debit and credit values must use separate positive columns.", nameof(rows)); }
                if (row.ExchangeRate <= 0) { throw new ArgumentException("Exchange rates must be greater than zero.", nameof(rows)); }
            }
        }
    }
}
