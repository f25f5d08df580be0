/*
 * Holds a job summary, workflow form entries, inventory items and a tax-rate mapping table. Only
 * the job summary has logic: it builds a readable status label from CurrentState when that has
 * non-blank text, else from JobStatusName, by turning separators into spaces and splitting camel
 * case.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.RegularExpressions;

namespace Palladium.Model.Zaltetro
{

	public class ZaltetroJobSummaryDTO
	{
		/// <summary>
		/// Matches a lower-case letter or digit before a capital, or a run of capitals before a
		/// capital and a lower-case letter. It is compiled once and shared by every instance.
		/// </summary>
		private static readonly Regex StatusWordBoundaryRegex = new Regex(
			@"([a-z0-9])([A-Z])|([A-Z]+)([A-Z][a-z])",
			RegexOptions.Compiled
		);

		public int Id { get; set; }
		public string Name { get; set; }
		public string ClientPurchaseOrderNumber { get; set; }
		public int JobNumber { get; set; }
		public string JobName { get; set; }
		public string CurrentState { get; set; }
		public string JobStatusName { get; set; }
		public int NumberOfServiceItems { get; set; }
		public int NumberOfWorkflows { get; set; }
		public bool Completed { get; set; }
		public int NumberOfLineItems { get; set; }
		public decimal Total { get; set; }
		public bool IsInvoicedInManufacturingAndAccounting { get; set; }
		public bool IsClosedInManufacturingAndAccounting { get; set; }
		public bool IsInactiveInManufacturingAndAccounting { get; set; }
		public bool IsDeletedInFSM { get; set; }

		/// <summary>
		/// Recomputed on each read; for example CurrentState "  " with JobStatusName "OnHold" falls
		/// back to "OnHold", and the regex splits "nH" to give "On Hold".
		/// </summary>
		public string JobStatusDisplayName =>
			FormatStatusForDisplay(
				!string.IsNullOrWhiteSpace(CurrentState) ? CurrentState : JobStatusName
			);

		private static string FormatStatusForDisplay(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				return string.Empty;
			}

			// Underscores and hyphens become spaces first, so "in_progress" gives "in progress";
			// letter case is never changed.
			value = value.Trim().Replace("_", " ").Replace("-", " ");
			// Unmatched groups are replaced by empty text, so one pattern serves both cases:
			// "HTTPError" matches "HTTP" and "Er" and becomes "HTTP Error".
			value = StatusWordBoundaryRegex.Replace(value, "$1$3 $2$4");
			// Collapses the runs of spaces left by the earlier replacements and trims both ends.
			return Regex.Replace(value, @"\s+", " ").Trim();
		}
	}

	public class ZaltetroJobWorkflowFormDTO
	{
		/// <summary>
		/// Range(1, int.MaxValue) rejects zero and negatives when validated, so an unset WorkflowId
		/// of 0 fails.
		/// </summary>
		[Range(1, int.MaxValue)]
		public int WorkflowId { get; set; }
		public bool Mandatory { get; set; }
		[Range(1, int.MaxValue)]
		public int NumberRequired { get; set; }
	}

	public class ZaltetroInventoryDto
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public string ProductCode { get; set; }
		public string PartNumber { get; set; }
		public decimal UnitCost { get; set; }
		public decimal UnitSell { get; set; }
		public bool BuyOut { get; set; }
		public int Type { get; set; }
	}

	/// <summary>
	/// Maps a Palladium tax code to the matching Zaltetro tax rate id; every column is required.
	/// </summary>
	[Table("tblZaltetroTaxRateSync")]
	public class tblZaltetroTaxRateSync
	{
		/// <summary>
		/// Key marks Id as the table's primary key.
		/// </summary>
		[Key]
		[Required]
		public Guid Id { get; set; }

		[Required]
		public string PalladiumTaxCode { get; set; }

		[Required]
		public string PalladiumTaxName { get; set; }

		[Required]
		public string PalladiumTaxDisplayName { get; set; }

		[Required]
		public int ZaltetroTaxRateId { get; set; }
	}
}
