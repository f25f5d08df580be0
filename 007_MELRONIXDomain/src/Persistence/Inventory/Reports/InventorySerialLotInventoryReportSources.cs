/*
 * Shapes for bin-level inventory reporting: bin balances, lot and serial balance details built on
 * a shared bin-tracking base, queries for bins, bin selection and the bin report, a size estimate,
 * and report output in paged, batched and whole forms. The page, batch and result types each pair
 * report rows with serial/lot rows. A page adds a continuation string and a batch adds an
 * IsComplete flag. InventoryBinSerialLotRow is the only type with a constructor, and its
 * properties cannot change after construction.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Domain.Models.Inventory.Reports;

namespace MELRONIX.Domain.Persistence.Inventory.Reports
{
	public sealed class InventoryBinBalanceRecord
	{
		public string PartNumber { get; set; } = string.Empty;
		public long BinId { get; set; }
		public string Location { get; set; } = string.Empty;
		public decimal Available { get; set; }
		public decimal Allocated { get; set; }
		public decimal OnHand { get; set; }
		public bool IsAllowed { get; set; }
		public bool IsDefault { get; set; }
	}

	public sealed class InventoryLotBalanceDetails
		: InventoryBinTrackingDetails
	{
		/// <summary>
		/// Starts as a new InventoryLotBalanceRecord, so Balance is non-null on a fresh instance.
		/// </summary>
		public InventoryLotBalanceRecord Balance { get; set; } =
			new InventoryLotBalanceRecord();
		/// <summary>
		/// This flag and the nullable ExpiryDate are separate properties, and each is set on its
		/// own.
		/// </summary>
		public bool HasExpiryDate { get; set; }
		public DateTime? ExpiryDate { get; set; }
	}

	public sealed class InventorySerialBalanceDetails
		: InventoryBinTrackingDetails
	{
		/// <summary>
		/// Like the lot details, this starts with a new balance record instead of null.
		/// </summary>
		public InventorySerialBalanceRecord Balance { get; set; } =
			new InventorySerialBalanceRecord();
		public bool DimensionExists { get; set; }
		public string Dimension { get; set; } = string.Empty;
	}

	public sealed class InventoryBinQuery
	{
		public string PartNumber { get; set; } = string.Empty;
		public string Location { get; set; } = string.Empty;
		public string SearchText { get; set; } = string.Empty;
		public bool IncludeUnassignedBins { get; set; }
	}

	public sealed class InventoryBinSelectionQuery
	{
		/// <summary>
		/// SelectItems is the only boolean in this file that defaults to true; every other flag
		/// starts false.
		/// </summary>
		public bool SelectItems { get; set; } = true;
		public string Location { get; set; } = string.Empty;
		public string SearchText { get; set; } = string.Empty;
		public bool IncludeInactive { get; set; }
	}

	public sealed class InventoryBinReportQuery
	{
		public InventoryBinBalanceMode BalanceMode { get; set; }
		public DateTime AsAtDate { get; set; }
		public InventoryBinSelectionMode SelectionMode { get; set; }
		public bool SelectAll { get; set; }
		public bool IncludeSerialLots { get; set; }
		public bool IncludeZeroBalances { get; set; }
		public string Location { get; set; } = string.Empty;

		/// <summary>
		/// PartNumbers and BinIds default to shared empty arrays, so an unset query carries empty
		/// collections next to the SelectAll flag instead of nulls.
		/// </summary>
		public IReadOnlyCollection<string> PartNumbers { get; set; } =
			Array.Empty<string>();

		public IReadOnlyCollection<long> BinIds { get; set; } =
			Array.Empty<long>();
	}

	public sealed class InventoryBinReportSizeEstimate
	{
		/// <summary>
		/// BalanceRowCount, SerialLotRowCount and RenderUnits are plain settable counts, and
		/// IsLimitExceeded is stored rather than derived from them.
		/// </summary>
		public int BalanceRowCount { get; set; }
		public int SerialLotRowCount { get; set; }
		public int RenderUnits { get; set; }
		public bool IsLimitExceeded { get; set; }
	}

	public sealed class InventoryBinReportPage
	{
		public IReadOnlyList<InventoryBinReportRow> Rows { get; set; } =
			Array.Empty<InventoryBinReportRow>();

		public IReadOnlyList<InventoryBinSerialLotRow> SerialLots { get; set; } =
			Array.Empty<InventoryBinSerialLotRow>();

		public string ContinuationToken { get; set; } = string.Empty;
	}

	public sealed class InventoryBinReportBatch
	{
		public IReadOnlyList<InventoryBinReportRow> Rows { get; set; } =
			Array.Empty<InventoryBinReportRow>();

		public IReadOnlyList<InventoryBinSerialLotRow> SerialLots { get; set; } =
			Array.Empty<InventoryBinSerialLotRow>();

		public bool IsComplete { get; set; }
	}

	public sealed class InventoryBinReportResult
	{
		public IReadOnlyList<InventoryBinReportRow> Rows { get; set; } =
			Array.Empty<InventoryBinReportRow>();

		public IReadOnlyList<InventoryBinSerialLotRow> SerialLots { get; set; } =
			Array.Empty<InventoryBinSerialLotRow>();
	}

	public sealed class InventoryBinSerialLotRow
	{
		/// <summary>
		/// Both arguments are required: a null for either throws ArgumentNullException naming that
		/// parameter. The get-only properties then keep the pair fixed for the life of the row.
		/// </summary>
		public InventoryBinSerialLotRow(string binCode,
			InventoryBinTrackingDetails details)
		{
			BinCode = binCode ?? throw new ArgumentNullException(nameof(binCode));
			Details = details ?? throw new ArgumentNullException(nameof(details));
		}

		public string BinCode { get; }

		public InventoryBinTrackingDetails Details { get; }
	}
}
