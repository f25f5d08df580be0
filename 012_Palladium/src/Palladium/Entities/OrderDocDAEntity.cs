/*
 * Document header entity on BaseEntity. It holds dates, customer, base and F-suffixed totals,
 * discount, delivery, weights, status, Field1 to Field12 strings and two date fields. All are
 * plain auto-properties with no notification, so totals, weights and formatted strings are stored
 * as given and never computed from each other or from Exchange. InvTrackID, JourID, Dept and
 * RevisionNumber read null when unset, while the DateTime properties read DateTime.MinValue.
 */
using System;

namespace Palladium.Entities
{
	public class OrderDocDAEntity : BaseEntity
	{
		public string OrdDADocID { get; set; }
		/// <summary>
		/// InvTrackID and JourID are nullable, so null marks an absent link, as distinct from a
		/// value of 0.
		/// </summary>
		public Int64? InvTrackID { get; set; }
		public Int64? JourID { get; set; }
		public DateTime SystemDate { get; set; }
		public DateTime JournalDate { get; set; }
		public DateTime Required { get; set; }
		public string UserName { get; set; }
		public string CustName { get; set; }
		public string SoldTo { get; set; }
		public string ShipTo { get; set; }
		/// <summary>
		/// The explicit zero defaults restate the decimal default; DiscPerc, DeliveryCost and the
		/// weights, which have no initializer, also start at 0.
		/// </summary>
		public decimal VAT { get; set; } = 0;
		public decimal Total { get; set; } = 0;
		public decimal SubTotal { get; set; } = 0;
		public bool IsFromSO { get; set; }
		public string OrdDocID { get; set; }
		public string Notes { get; set; }
		public bool IsPrinted { get; set; }
		public bool IsEmailed { get; set; }
		public bool IsCleared { get; set; }
		public string Currency { get; set; }
		public bool IsForeign { get; set; }
		public decimal SubTotalF { get; set; } = 0;
		public decimal VATF { get; set; } = 0;
		public decimal TotalF { get; set; } = 0;
		/// <summary>
		/// Exchange starts at 0, so dividing by it before assignment throws DivideByZeroException,
		/// and multiplying by it gives 0.
		/// </summary>
		public decimal Exchange { get; set; } = 0;
		public string Term { get; set; }
		public int? Dept { get; set; }
		public string Field1 { get; set; }
		public string Field2 { get; set; }
		public string Field3 { get; set; }
		public string Field4 { get; set; }
		public string Field5 { get; set; }
		public string Field6 { get; set; }
		public string Field7 { get; set; }
		public string Field8 { get; set; }
		public string Field9 { get; set; }
		public string Field10 { get; set; }
		public string Field11 { get; set; }
		public string Field12 { get; set; }
		public DateTime Field13 { get; set; }
		public DateTime Field14 { get; set; }
		/// <summary>
		/// SubFormated, VATFormatted, TotFormatted, DiscFormatted and DeliveryCostFormatted are
		/// stored text that is not refreshed when the matching decimal changes.
		/// </summary>
		public string SubFormated { get; set; }
		public string VATFormatted { get; set; }
		public string TotFormatted { get; set; }
		public decimal DiscPerc { get; set; }
		public decimal DiscAmt { get; set; } = 0;
		public decimal DiscAmtF { get; set; } = 0;
		public string DiscFormatted { get; set; }
		public string OrdFQDocID { get; set; }
		public string StatusTypeCode { get; set; }
		public bool IsBookmark { get; set; }
		public string AddInfo { get; set; }
		public string Reference { get; set; }
		public string SalesName { get; set; }
		public decimal TotalWeight { get; set; }
		public decimal TotalVolWeight { get; set; }
		public string SOReasonCode { get; set; }
		public decimal DeliveryCost { get; set; }
		public decimal DeliveryCostF { get; set; }
		public string DeliveryCostFormatted { get; set; }
		public string DelMethodCode { get; set; }
		/// <summary>
		/// RevisionNumber is nullable, so null and 0 are distinct values.
		/// </summary>
		public int? RevisionNumber { get; set; }
		public string StoreNumber { get; set; }

		public string EDI { get; set; }
	}
}
