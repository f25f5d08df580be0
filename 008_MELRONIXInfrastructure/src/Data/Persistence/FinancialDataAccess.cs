/*
 * Reads general ledger data for two reports and writes converted ledger rows as new journals. Each
 * public method opens its own context from the connection provider and disposes it before
 * returning, so the instance keeps no state between calls beyond that provider. The cash book
 * method picks one of three table sets (current year, last year, or a stored historical year),
 * folds everything dated before the range into a balance-forward row, and returns that row with
 * the in-range lines sorted by date, journal and line. The conversion method turns flat conversion
 * rows into grouped journal headers and numbered lines, and saves them within one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Models.GeneralLedger.Reports;
using MELRONIX.Domain.Persistence.ControlPanel.CompanyAdministration;
using MELRONIX.Domain.Persistence.ControlPanel.DataConversion;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports;

namespace MELRONIX.Infrastructure.Data.Persistence;

internal sealed class FinancialDataAccess
{
    private readonly IDbConnectionProvider _connectionProvider;

    public FinancialDataAccess(IDbConnectionProvider connectionProvider)
    {
        // A null provider is rejected here, so the other methods can call it without checking.
        _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
    }

    public async Task<HistoryBalanceSnapshot> GetHistoryBalanceAsync(CancellationToken cancellationToken)
    {
        using var context = _connectionProvider.CreateContext();
        // Casting to decimal? lets an empty journal-line table sum to null rather than fail, and
        // the fallback turns that into zero.
        var debits = await context.JournalLines.AsNoTracking().SumAsync(x => (decimal?)x.Debits, cancellationToken).ConfigureAwait(false) ?? 0m;
        var credits = await context.JournalLines.AsNoTracking().SumAsync(x => (decimal?)x.Credits, cancellationToken).ConfigureAwait(false) ?? 0m;
        return new HistoryBalanceSnapshot
        {
            TotalDebits = debits,
            TotalCredits = credits
        };
    }

    public async Task<IReadOnlyList<CashBookRow>> GetCashBookAsync(CashBookQuery query, CancellationToken cancellationToken)
    {
        using var context = _connectionProvider.CreateContext();
        // If no currency is marked as home, the code becomes empty, so any account with a
        // non-empty currency counts as foreign below.
        var homeCode = await context.Currencies.AsNoTracking().Where(x => x.IsHomeCurrency).Select(x => x.Code).FirstOrDefaultAsync(cancellationToken).ConfigureAwait(false) ?? string.Empty;
        var rows = new List<CashBookRow>();
        decimal runningBalance;

        // Any period other than Current or Previous falls through to the historical branch, which
        // requires a year id.
        if (query.Period == CashBookPeriod.Current)
        {
            // FirstAsync throws when the account number has no match, so an unknown account ends
            // the query with an exception instead of an empty list.
            var account = await context.Accounts.AsNoTracking().FirstAsync(x => x.AccountNumber == query.AccountNumber, cancellationToken).ConfigureAwait(false);
            // Foreign amounts are used only when the caller asks for account currency and that
            // currency differs from the home code.
            var useForeign = query.UseAccountCurrency && account.Currency != homeCode;
            runningBalance = useForeign ? account.ForeignOpeningBalance : account.OpeningBalance;

            // Lines up to the end date are loaded in one query and split in memory: earlier lines
            // feed the opening figure and the rest become rows.
            var before = await context.JournalLines.AsNoTracking()
                .Join(context.JournalHeaders.AsNoTracking(), line => line.JournalId, header => header.JournalId, (line, header) => new { line, header })
                .Where(x => x.line.AccountNumber == query.AccountNumber && x.header.JournalDate <= query.To)
                .Select(x => new
                {
                        x.line.JournalId,
                        x.line.LineNumber,
                        x.header.JournalDate,
                        x.header.Source,
                        HeaderComment = x.header.Comment,
                        LineComment = x.line.Comment,
                        Debit = useForeign ? x.line.ForeignDebits : x.line.Debits,
                        Credit = useForeign ? x.line.ForeignCredits : x.line.Credits,
                        EntryType = x.header.EntryType
                    })
                .ToListAsync(cancellationToken)
                .ConfigureAwait(false);
            // For example, an opening balance of 100 with pre-range lines of debit 50 and credit
            // 20 gives a balance forward of 130.
            runningBalance += before.Where(x => x.JournalDate < query.From).Sum(x => x.Debit - x.Credit);
            // Each row's comment is the line comment, or the header comment when the line comment
            // is blank or whitespace.
            rows.AddRange(before.Where(x => x.JournalDate >= query.From).Select(x => new CashBookRow
            {
                JournalId = x.JournalId,
                LineNumber = x.LineNumber,
                JournalDate = x.JournalDate,
                AccountNumber = query.AccountNumber,
                Source = x.Source,
                Comment = string.IsNullOrWhiteSpace(x.LineComment) ? x.HeaderComment : x.LineComment,
                Debit = x.Debit,
                Credit = x.Credit,
                Amount = x.Debit - x.Credit,
                EntryType = x.EntryType
            }));
        }
        else if (query.Period == CashBookPeriod.Previous)
        {
            // Same steps as the current branch, run against the last-year account and journal
            // tables.
            var account = await context.LastYearAccounts.AsNoTracking().FirstAsync(x => x.AccountNumber == query.AccountNumber, cancellationToken).ConfigureAwait(false);
            var useForeign = query.UseAccountCurrency && account.Currency != homeCode;
            runningBalance = useForeign ? account.ForeignOpeningBalance : account.OpeningBalance;

            var before = await context.LastYearJournalLines.AsNoTracking()
                .Join(context.LastYearJournalHeaders.AsNoTracking(), line => line.JournalId, header => header.JournalId, (line, header) => new { line, header })
                .Where(x => x.line.AccountNumber == query.AccountNumber && x.header.JournalDate <= query.To)
                .Select(x => new
                {
                        x.line.JournalId,
                        x.line.LineNumber,
                        x.header.JournalDate,
                        x.header.Source,
                        HeaderComment = x.header.Comment,
                        LineComment = x.line.Comment,
                        Debit = useForeign ? x.line.ForeignDebits : x.line.Debits,
                        Credit = useForeign ? x.line.ForeignCredits : x.line.Credits,
                        EntryType = x.header.EntryType
                    })
                .ToListAsync(cancellationToken)
                .ConfigureAwait(false);
            runningBalance += before.Where(x => x.JournalDate < query.From).Sum(x => x.Debit - x.Credit);
            rows.AddRange(before.Where(x => x.JournalDate >= query.From).Select(x => new CashBookRow
            {
                JournalId = x.JournalId,
                LineNumber = x.LineNumber,
                JournalDate = x.JournalDate,
                AccountNumber = query.AccountNumber,
                Source = x.Source,
                Comment = string.IsNullOrWhiteSpace(x.LineComment) ? x.HeaderComment : x.LineComment,
                Debit = x.Debit,
                Credit = x.Credit,
                Amount = x.Debit - x.Credit,
                EntryType = x.EntryType
            }));
        }
        else
        {
            // Historical tables hold many years, so an empty year id is refused before any of them
            // is queried.
            if (query.HistoricalYearId == Guid.Empty)
            {
                throw new ArgumentException("A historical year is required for a historical cashbook query.", nameof(query));
            }

            var account = await context.HistoricalAccounts.AsNoTracking()
                .FirstAsync(x => x.YearId == query.HistoricalYearId && x.AccountNumber == query.AccountNumber, cancellationToken)
                .ConfigureAwait(false);
            var useForeign = query.UseAccountCurrency && account.Currency != homeCode;
            runningBalance = useForeign ? account.ForeignOpeningBalance : account.OpeningBalance;

            // The join matches on both year id and journal id, so a line is never paired with a
            // header from another year that reuses the same journal id.
            var before = await context.HistoricalJournalLines.AsNoTracking()
                .Join(
                    context.HistoricalJournalHeaders.AsNoTracking(),
                    line => new { line.YearId, line.JournalId },
                    header => new { header.YearId, header.JournalId },
                    (line, header) => new { line, header })
                .Where(x => x.line.YearId == query.HistoricalYearId
                    && x.line.AccountNumber == query.AccountNumber
                    && x.header.JournalDate <= query.To)
                .Select(x => new
                {
                    x.line.JournalId,
                    x.line.LineNumber,
                    x.header.JournalDate,
                    x.header.Source,
                    HeaderComment = x.header.Comment,
                    LineComment = x.line.Comment,
                    Debit = useForeign ? x.line.ForeignDebits : x.line.Debits,
                    Credit = useForeign ? x.line.ForeignCredits : x.line.Credits,
                    EntryType = x.header.EntryType
                })
                .ToListAsync(cancellationToken)
                .ConfigureAwait(false);
            // Splits at the start date in the same way as the current and previous branches.
            runningBalance += before.Where(x => x.JournalDate < query.From).Sum(x => x.Debit - x.Credit);
            rows.AddRange(before.Where(x => x.JournalDate >= query.From).Select(x => new CashBookRow
            {
                JournalId = x.JournalId,
                LineNumber = x.LineNumber,
                JournalDate = x.JournalDate,
                AccountNumber = query.AccountNumber,
                Source = x.Source,
                Comment = string.IsNullOrWhiteSpace(x.LineComment) ? x.HeaderComment : x.LineComment,
                Debit = x.Debit,
                Credit = x.Credit,
                Amount = x.Debit - x.Credit,
                EntryType = x.EntryType
            }));
        }

        // The balance-forward row carries the summed opening figure in Amount and has no journal
        // id or line number. Its fixed early date puts it ahead of any line dated later when the
        // rows are sorted.
        rows.Add(new CashBookRow
        {
            JournalDate = new DateTime(1999, 1, 1),
            AccountNumber = query.AccountNumber,
            Comment = "Balance Forward",
            Amount = runningBalance,
            IsBalanceForward = true,
            EntryType = 99
        });

        // Ties on date are ordered by journal id and then by line number, which keeps each
        // journal's lines together and in sequence.
        return rows.OrderBy(x => x.JournalDate).ThenBy(x => x.JournalId).ThenBy(x => x.LineNumber).ToArray();
    }

    public async Task InsertConvertedLedgerRowsAsync(IReadOnlyList<LedgerConversionRow> rows, CancellationToken cancellationToken)
    {
        using var context = _connectionProvider.CreateContext();
        // The header and line inserts are saved inside one transaction, so an exception before the
        // commit leaves none of them stored.
        using var transaction = await context.Database.BeginTransactionAsync(cancellationToken).ConfigureAwait(false);
        // New journal ids continue from the highest id in the table, or start at 1 when the table
        // is empty.
        var journalId = (await context.JournalHeaders.MaxAsync(x => (long?)x.JournalId, cancellationToken).ConfigureAwait(false) ?? 0) + 1;

        // Rows sharing a calendar date (time of day ignored), source and reference become one
        // journal.
        foreach (var group in rows.GroupBy(x => new { x.TransactionDate.Date, x.Source, x.Reference }))
        {
            // Each group takes the next id in sequence, so the journals in one call get
            // consecutive ids.
            var currentJournalId = journalId++;
            // Each header records the conversion user, the current local time, the group's date
            // and source, and the reference as its comment.
            context.JournalHeaders.Add(new JournalHeaderRecord
            {
                JournalId = currentJournalId,
                UserName = "CONVERSION",
                SystemDate = DateTime.Now,
                JournalDate = group.Key.Date,
                Module = 1,
                EntryType = 1,
                Source = group.Key.Source,
                Comment = group.Key.Reference,
                AccountReference = string.Empty
            });

            // Line numbers restart at 1 for each journal and follow the order of the rows in the
            // group.
            var lineNumber = 1;
            foreach (var row in group)
            {
                // The signed amount is debit minus credit, so a credit-only row gives a negative
                // amount. This value is also written as the unallocated amount.
                var amount = row.Debit - row.Credit;
                // Foreign values supplied on the row are kept. Otherwise they are derived from the
                // home values by dividing by the exchange rate: debit 200, credit 0 and rate 2
                // give foreign debits 100 and a foreign amount of 100.
                context.JournalLines.Add(new JournalLineRecord
                {
                    JournalId = currentJournalId,
                    LineNumber = lineNumber++,
                    AccountNumber = row.AccountNumber,
                    Amount = amount,
                    Debits = row.Debit,
                    Credits = row.Credit,
                    Comment = row.IsOpeningBalance ? $"Opening Balance - {row.Reference}" : row.Reference,
                    Currency = row.Currency,
                    ExchangeRate = row.ExchangeRate,
                    ForeignAmount = row.ForeignDebit != 0 || row.ForeignCredit != 0 ? row.ForeignDebit - row.ForeignCredit : amount / row.ExchangeRate,
                    ForeignDebits = row.ForeignDebit != 0 ? row.ForeignDebit : row.Debit / row.ExchangeRate,
                    ForeignCredits = row.ForeignCredit != 0 ? row.ForeignCredit : row.Credit / row.ExchangeRate,
                    IsForeignAccount = false,
                    UnallocatedAmount = amount
                });
            }
        }

        // All headers and lines are written in one save after the loop, and the commit runs only
        // if that save succeeds.
        await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
        transaction.Commit();
    }
}
