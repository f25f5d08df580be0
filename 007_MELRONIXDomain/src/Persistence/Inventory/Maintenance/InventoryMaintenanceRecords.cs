/*
 * Records for inventory maintenance: tax assignments per part, price-tracking rows, a balance
 * snapshot, and repair findings collected into a preview and an apply result. The snapshot sets
 * current, ledger, bin, location and serial/lot figures side by side. Both the snapshot and each
 * finding carry a ConcurrencyToken string, and a finding pairs a current value with an expected
 * value. The apply result sorts finding IDs into three separate lists: applied, skipped and stale.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Domain.Models.Inventory.Maintenance;

namespace MELRONIX.Domain.Persistence.Inventory.Maintenance
{
	/// <summary>
	/// Unlike the other records in this file, its strings have no initializer, so they start as
	/// null.
	/// </summary>
	public class InventoryTaxRecord
	{
		public string PartNumber { get; set; }
		public string TaxName { get; set; }
		public DateTime? RowUpdated { get; set; }
	}

	public sealed class InventoryPriceTrackingRecord
	{
		public long Id { get; set; }
		public string PartNumber { get; set; } = string.Empty;
	}

	public sealed class InventoryBalanceSnapshot
	{
		public bool IsItemTotal { get; set; }
		public string PartNumber { get; set; } = string.Empty;
		public string Location { get; set; } = string.Empty;
		public decimal CurrentQuantity { get; set; }
		public decimal CurrentValue { get; set; }
		public decimal LedgerQuantity { get; set; }
		public decimal LedgerValue { get; set; }
		public decimal BinQuantity { get; set; }
		public decimal LocationQuantity { get; set; }
		public decimal LocationValue { get; set; }
		public bool IsSerialLotTracked { get; set; }
		public decimal SerialLotQuantity { get; set; }
		public string ConcurrencyToken { get; set; } = string.Empty;
	}

	public sealed class InventoryRepairFinding
	{
		public string FindingId { get; set; } = string.Empty;
		public InventoryRepairKind Kind { get; set; }
		public InventoryRepairDisposition Disposition { get; set; }
		public string PartNumber { get; set; } = string.Empty;
		public string Location { get; set; } = string.Empty;
		public decimal CurrentValue { get; set; }
		public decimal ExpectedValue { get; set; }
		public string ConcurrencyToken { get; set; } = string.Empty;
		public string Explanation { get; set; } = string.Empty;
	}

	public sealed class InventoryRepairPreview
	{
		public DateTime CreatedUtc { get; set; }

		/// <summary>
		/// Defaults to the shared empty array, so a preview that was never filled reports zero
		/// findings instead of null.
		/// </summary>
		public IReadOnlyList<InventoryRepairFinding> Findings { get; set; } =
			Array.Empty<InventoryRepairFinding>();
	}

	public sealed class InventoryRepairApplyResult
	{
		/// <summary>
		/// Each of the three ID lists defaults to the shared empty array, so a fresh result reads
		/// as nothing applied, skipped or stale.
		/// </summary>
		public IReadOnlyList<string> AppliedFindingIds { get; set; } =
			Array.Empty<string>();

		public IReadOnlyList<string> SkippedFindingIds { get; set; } =
			Array.Empty<string>();

		public IReadOnlyList<string> StaleFindingIds { get; set; } =
			Array.Empty<string>();
	}
}
