/*
 * Maps one open item row for Entity Framework to tblUtilityPervOpenItem: codes, a period and date,
 * references, four money amounts and tax and export fields, with every column except the integer
 * key nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
	[Table("tblUtilityPervOpenItem")]
	public class tblUtilityPervOpenItem
	{
		[StringLength(1)]
		public string DC { get; set; }
		[StringLength(1)]
		public string Original { get; set; }
		[StringLength(6)]
		public string CSCode { get; set; }
		[StringLength(25)]
		public string MatchRef { get; set; }
		public Nullable<System.Int16> LineFlag { get; set; }
		public Nullable<int> BatchID { get; set; }
		/// <summary>
		/// PPeriod is Int16 here but int in the ledger transaction class, so copying between them
		/// needs an explicit cast, and a period above 32767 does not fit.
		/// </summary>
		public Nullable<System.Int16> PPeriod { get; set; }
		public Nullable<System.DateTime> dDate { get; set; }
		public Nullable<System.Int16> EntryType { get; set; }
		/// <summary>
		/// Ref and MatchRef are both twenty-five characters wide, whereas the ledger transaction's
		/// Refrence allows only eight.
		/// </summary>
		[StringLength(25)]
		public string Ref { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> Amount { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> TaxAmt { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CurrAmt { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CurrTaxAmt { get; set; }
		public Nullable<System.Int16> TaxType { get; set; }
		[StringLength(1)]
		public string Discount { get; set; }
		[StringLength(1)]
		public string TaxMethodUsed { get; set; }
		[StringLength(60)]
		public string Description { get; set; }
		[StringLength(1)]
		public string UserDef { get; set; }
		[StringLength(9)]
		public string Spare { get; set; }
		[StringLength(1)]
		public string Exported { get; set; }
		[StringLength(4)]
		public string ExportRef { get; set; }
		public Nullable<int> ExportNum { get; set; }
		[Key]
		public int UtilityPervOpenItemID { get; set; }
	}
}
