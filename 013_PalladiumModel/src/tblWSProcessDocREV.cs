/*
 * Maps rows of the tblWSProcessDocREV table for Entity Framework, one object per row, holding a
 * process document's codes, dates, cost totals in plain and F-suffixed pairs, discount, delivery,
 * formatted text and audit fields. Every one of the 61 properties carries [Key], so together they
 * form a single composite key, and Column(Order = 0..60) sets each column's position in it. The
 * class has no behaviour of its own. Callers fill the properties, and the context reads or writes
 * them exactly as they are.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// The Table attribute binds the entity to this exact table name rather than the name EF would
    /// build by its own naming convention.
    /// </summary>
    [Table("tblWSProcessDocREV")]
    public class tblWSProcessDocREV
    {
		/// <summary>
		/// EntID is first in the key. DatabaseGeneratedOption.None means the database does not
		/// assign it, so the caller must set it before an insert. Because every column is part of
		/// the key, two rows may share an EntID as long as any other column differs.
		/// </summary>
		[Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public long EntID { get; set; }

		/// <summary>
		/// When several properties carry [Key], EF needs a distinct Column Order on each to fix the
		/// key's column sequence. Here the orders run from 0 to 60 with no gaps.
		/// </summary>
		[Key, Column(Order = 1)]
		public int Module { get; set; }

		/// <summary>
		/// StringLength(50) caps the value at 50 characters for validation and sets the column
		/// length EF uses when it builds the schema. Most text fields below use the same cap.
		/// </summary>
		[Key, Column(Order = 2), StringLength(50)]
		public string ProcessDocID { get; set; }

		[Key, Column(Order = 3), StringLength(50)]
		public string ServiceableItemCode { get; set; }

		[Key, Column(Order = 4), StringLength(50)]
		public string JobTemplateCode { get; set; }

		[Key, Column(Order = 5), StringLength(50)]
		public string OwnerCode { get; set; }

		[Key, Column(Order = 6), StringLength(50)]
		public string CustomerCode { get; set; }

		[Key, Column(Order = 7), StringLength(50)]
		public string CustomerDetails { get; set; }

		/// <summary>
		/// SystemDate, DocumentDate and RequiredDate are non-nullable DateTime values, so a row
		/// built without setting them carries DateTime.MinValue into the insert.
		/// </summary>
		[Key, Column(Order = 8)]
		public DateTime SystemDate { get; set; }

		[Key, Column(Order = 9)]
		public DateTime DocumentDate { get; set; }

		[Key, Column(Order = 10)]
		public DateTime RequiredDate { get; set; }

		[Key, Column(Order = 11), StringLength(50)]
		public string ReferenceNumber { get; set; }

		[Key, Column(Order = 12), StringLength(50)]
		public string AddInfo { get; set; }

		[Key, Column(Order = 13), StringLength(50)]
		public string Technician { get; set; }

		[Key, Column(Order = 14), StringLength(50)]
		public string SalesName { get; set; }

		[Key, Column(Order = 15)]
		public int Dept { get; set; }

		[Key, Column(Order = 16)]
		public int DocType { get; set; }

		/// <summary>
		/// The totals are decimal with no precision attribute, so EF's default decimal mapping
		/// decides their scale. Each has a twin ending in F, and this class stores both side by
		/// side without deriving one from the other.
		/// </summary>
		[Key, Column(Order = 17)]
		public decimal InventoryTotal { get; set; }

		[Key, Column(Order = 18)]
		public decimal LabourTotal { get; set; }

		[Key, Column(Order = 19)]
		public decimal BuyOutsTotal { get; set; }

		[Key, Column(Order = 20)]
		public decimal RecoveryTotal { get; set; }

		[Key, Column(Order = 21)]
		public decimal InventoryTotalF { get; set; }

		[Key, Column(Order = 22)]
		public decimal LabourTotalF { get; set; }

		[Key, Column(Order = 23)]
		public decimal BuyOutsTotalF { get; set; }

		[Key, Column(Order = 24)]
		public decimal RecoveryTotalF { get; set; }

		[Key, Column(Order = 25), StringLength(50)]
		public string Term { get; set; }

		[Key, Column(Order = 26)]
		public decimal SubTotal { get; set; }

		[Key, Column(Order = 27)]
		public decimal VAT { get; set; }

		[Key, Column(Order = 28)]
		public decimal Total { get; set; }

		/// <summary>
		/// IsForeign is a plain bool, and nothing in the class ties it to the F-suffixed amounts,
		/// Currency or Exchange.
		/// </summary>
		[Key, Column(Order = 29)]
		public bool IsForeign { get; set; }

		[Key, Column(Order = 30)]
		public decimal SubTotalF { get; set; }

		[Key, Column(Order = 31)]
		public decimal VATF { get; set; }

		[Key, Column(Order = 32)]
		public decimal TotalF { get; set; }

		[Key, Column(Order = 33)]
		public bool IsFromQuote { get; set; }

		[Key, Column(Order = 34), StringLength(50)]
		public string QuoteDocID { get; set; }

		[Key, Column(Order = 35), StringLength(50)]
		public string Notes { get; set; }

		[Key, Column(Order = 36)]
		public bool Printed { get; set; }

		[Key, Column(Order = 37)]
		public bool Emailed { get; set; }

		[Key, Column(Order = 38)]
		public bool Cleared { get; set; }

		[Key, Column(Order = 39), StringLength(50)]
		public string Currency { get; set; }

		[Key, Column(Order = 40)]
		public decimal DiscPerc { get; set; }

		[Key, Column(Order = 41)]
		public decimal DiscAmt { get; set; }

		[Key, Column(Order = 42)]
		public decimal DiscAmtF { get; set; }

		/// <summary>
		/// RevisionNumber is part of the key like every other column, so two revisions of the same
		/// document are separate rows as long as this number differs.
		/// </summary>
		[Key, Column(Order = 43)]
		public int RevisionNumber { get; set; }

		[Key, Column(Order = 44)]
		public decimal Exchange { get; set; }

		/// <summary>
		/// SubFormated, VATFormatted, TotFormatted and DiscFormatted hold text apart from the
		/// decimal amounts, and nothing here keeps the two in step.
		/// </summary>
		[Key, Column(Order = 45), StringLength(50)]
		public string SubFormated { get; set; }

		[Key, Column(Order = 46), StringLength(50)]
		public string VATFormatted { get; set; }

		[Key, Column(Order = 47), StringLength(50)]
		public string TotFormatted { get; set; }

		[Key, Column(Order = 48), StringLength(50)]
		public string DiscFormatted { get; set; }

		/// <summary>
		/// The audit dates and user names are stored as given; the class fills none of them itself.
		/// </summary>
		[Key, Column(Order = 49)]
		public DateTime CreatedDate { get; set; }

		[Key, Column(Order = 50)]
		public DateTime UpdatedDate { get; set; }

		[Key, Column(Order = 51), StringLength(50)]
		public string CreatedBy { get; set; }

		[Key, Column(Order = 52), StringLength(50)]
		public string UpdatedBy { get; set; }

		/// <summary>
		/// SOReasonCode is capped at 20 characters, as is StatusTypeCode, rather than the 50 used
		/// by most text fields.
		/// </summary>
		[Key, Column(Order = 53), StringLength(20)]
		public string SOReasonCode { get; set; }

		[Key, Column(Order = 54), StringLength(50)]
		public string DelMethodCode { get; set; }

		[Key, Column(Order = 55)]
		public decimal TotalWeight { get; set; }

		[Key, Column(Order = 56)]
		public decimal TotalVolWeight { get; set; }

		[Key, Column(Order = 57)]
		public decimal DeliveryCost { get; set; }

		[Key, Column(Order = 58)]
		public decimal DeliveryCostF { get; set; }

		[Key, Column(Order = 59), StringLength(50)]
		public string DeliveryCostFormatted { get; set; }

		[Key, Column(Order = 60), StringLength(20)]
		public string StatusTypeCode { get; set; }

	}
}
