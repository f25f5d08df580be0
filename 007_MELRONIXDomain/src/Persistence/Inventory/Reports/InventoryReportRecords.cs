/*
 * Row and query shapes for inventory reports: item, location, account-set and per-location balance
 * records, ledger detail rows, two ledger queries, a report option, location-user security pairs,
 * tracking lines with in and out splits, tracking-to-bin rows and bin definitions. The records
 * carry no object references to one another. Instead they repeat key properties such as
 * PartNumber, Location, TrackingId with LineNumber, and BinId. No type holds logic. Most strings
 * and the selected-key list have initializers, so only the fields left without one start as null.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Domain.Models.Inventory.Reports;

namespace MELRONIX.Domain.Persistence.Inventory.Reports
{
	public sealed class InventoryItemRecord
	{
		public string PartNumber { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
		public string Category { get; set; } = string.Empty;
		public decimal OnHand { get; set; }
		public decimal Value { get; set; }
		public decimal OpeningQuantity { get; set; }
		public decimal OpeningValue { get; set; }
		public bool IsOtherCompany { get; set; }
		/// <summary>
		/// Nullable, so an item read without an update time keeps null here instead of a default
		/// date.
		/// </summary>
		public DateTime? RowUpdated { get; set; }
		public bool IsInactive { get; set; }
		public byte ItemType { get; set; }
		public bool HasSerialLotTracking { get; set; }
		/// <summary>
		/// BarCode and BarCode2 have no initializer, so they are null when left unset, unlike the
		/// item's other strings.
		/// </summary>
		public string BarCode { get; set; }
		public string BarCode2 { get; set; }
	}

	public sealed class InventoryLocationRecord
	{
		public int Type { get; set; }
		public string Location { get; set; } = string.Empty;
	}

	public sealed class InventoryAccountSetRecord
	{
		public string AccountSet { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
		public string AssetAccount { get; set; } = string.Empty;
		public bool IsBuyout { get; set; }
		public bool IsService { get; set; }
	}

	public sealed class InventoryLocationBalanceRecord
	{
		public string PartNumber { get; set; } = string.Empty;
		public string Location { get; set; } = string.Empty;
		public decimal Available { get; set; }
		public decimal Allocated { get; set; }
		public decimal OnHand { get; set; }
		public decimal Value { get; set; }
		public decimal OpeningQuantity { get; set; }
		public decimal OpeningValue { get; set; }
		public string AccountSet { get; set; } = string.Empty;
		public DateTime? RowUpdated { get; set; }
		public bool IsInactive { get; set; }
	}

	public sealed class InventoryLedgerDetailRow
	{
		public byte RowType { get; set; }
		public DateTime JournalDate { get; set; }
		public long JournalId { get; set; }
		public string PartNumber { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
		public string Source { get; set; } = string.Empty;
		public decimal Quantity { get; set; }
		public decimal Value { get; set; }
		/// <summary>
		/// The same TrackingId property appears on the tracking line and tracking bin records
		/// further down.
		/// </summary>
		public long TrackingId { get; set; }
		public string Grouping { get; set; } = string.Empty;
		public decimal OpeningQuantity { get; set; }
		public decimal OpeningValue { get; set; }
		public string CustomerVendorNumber { get; set; } = string.Empty;
		public decimal SellingPrice { get; set; }
		public decimal UnitCost { get; set; }
	}

	public sealed class InventoryLedgerQuery
	{
		public DateTime From { get; set; }
		public DateTime To { get; set; }
		/// <summary>
		/// From and To default to DateTime.MinValue when unset, and the query does not check their
		/// order.
		/// </summary>
		public bool SortDescending { get; set; }
		public string PartNumber { get; set; } = string.Empty;
		public string Location { get; set; } = string.Empty;
	}

	public sealed class InventoryLedgerReportQuery
	{
		public InventoryLedgerFilter Filter { get; set; }
		/// <summary>
		/// IncludeActive and IncludeInactive are independent flags. Leaving both false is
		/// representable, and this record gives that combination no meaning.
		/// </summary>
		public bool IncludeActive { get; set; }
		public bool IncludeInactive { get; set; }
		public DateTime From { get; set; }
		public DateTime To { get; set; }
		public bool OmitZeroBalances { get; set; }
		public bool SortChronologically { get; set; }

		/// <summary>
		/// Defaults to the shared empty array, so an unfilled query passes an empty key list rather
		/// than null alongside its Filter.
		/// </summary>
		public IReadOnlyList<string> SelectedKeys { get; set; } =
			Array.Empty<string>();
	}

	public sealed class InventoryReportOptionRecord
	{
		public bool SortByDescription { get; set; }
	}

	public sealed class InventoryLocationSecurityRecord
	{
		public string Location { get; set; } = string.Empty;
		public string UserName { get; set; } = string.Empty;
	}

	public sealed class InventoryTrackingLineRecord
	{
		public long TrackingId { get; set; }
		public int LineNumber { get; set; }
		public string PartNumber { get; set; } = string.Empty;
		public string Location { get; set; } = string.Empty;
		public decimal Quantity { get; set; }
		/// <summary>
		/// In and out columns are separate properties next to Quantity and Value, and this record
		/// does not compute one from the others.
		/// </summary>
		public decimal QuantityIn { get; set; }
		public decimal QuantityOut { get; set; }
		public decimal Value { get; set; }
		public decimal ValueIn { get; set; }
		public decimal ValueOut { get; set; }
		public decimal Revenue { get; set; }
		public int TranType { get; set; }
	}

	public sealed class InventoryTrackingBinRecord
	{
		public long RowId { get; set; }
		public long TrackingId { get; set; }
		public int LineNumber { get; set; }
		/// <summary>
		/// Nullable, so a bin row can carry its own LineNumber with no main line number set.
		/// </summary>
		public int? MainLineNumber { get; set; }
		public long BinId { get; set; }
		public decimal Quantity { get; set; }
	}

	public sealed class InventoryBinRecord
	{
		public long BinId { get; set; }
		public string Location { get; set; } = string.Empty;
		public string BinCode { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
	}
}
