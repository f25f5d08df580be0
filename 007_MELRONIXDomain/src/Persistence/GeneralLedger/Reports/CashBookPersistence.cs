/*
 * Plain data shapes for a cash book report: a query with account, date range, period, historical
 * year and a currency flag; a result row per journal line; a currency record with a home-currency
 * flag; and a historical journal line with home and foreign amounts. None of these types has any
 * behaviour. Every string property starts as empty rather than null, so consumers can read it
 * without a null check unless a caller assigns null.
 */
using System;
using MELRONIX.Domain.Models.GeneralLedger.Reports;

namespace MELRONIX.Domain.Persistence.GeneralLedger.Reports
{
	public sealed class CashBookQuery
	{
		public string AccountNumber { get; set; } = string.Empty;
		/// <summary>
		/// From and To start at DateTime.MinValue when left unset, and this query does not check
		/// that From comes before To.
		/// </summary>
		public DateTime From { get; set; }
		public DateTime To { get; set; }
		public CashBookPeriod Period { get; set; }
		public Guid HistoricalYearId { get; set; }
		public bool UseAccountCurrency { get; set; }
	}

	public sealed class CashBookRow
	{
		public string AccountNumber { get; set; } = string.Empty;
		public string Source { get; set; } = string.Empty;
		public long JournalId { get; set; }
		public int LineNumber { get; set; }
		public string Comment { get; set; } = string.Empty;
		public DateTime JournalDate { get; set; }
		public decimal Debit { get; set; }
		public decimal Credit { get; set; }
		public decimal Amount { get; set; }
		public decimal Tax { get; set; }
		public int EntryType { get; set; }
		public bool IsBalanceForward { get; set; }
	}

	public sealed class CurrencyRecord
	{
		public string Code { get; set; } = string.Empty;
		public bool IsHomeCurrency { get; set; }
	}

	public sealed class HistoricalJournalLineRecord
	{
		public Guid YearId { get; set; }
		public long JournalId { get; set; }
		public int LineNumber { get; set; }
		public string AccountNumber { get; set; } = string.Empty;
		public decimal Amount { get; set; }
		public string Comment { get; set; } = string.Empty;
		public decimal Debits { get; set; }
		public decimal Credits { get; set; }
		public decimal ForeignAmount { get; set; }
		public decimal ForeignDebits { get; set; }
		public decimal ForeignCredits { get; set; }
	}
}
