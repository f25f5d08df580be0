/*
 * Maps one ledger transaction row for Entity Framework through data annotations alone and has no
 * behaviour of its own. Every column except the integer key is nullable, so readers must handle
 * null for each amount, date, flag and code. Text widths come from StringLength, which sizes the
 * column when the schema is generated and, under default save validation, rejects longer values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
	/// <summary>
	/// No Table attribute is given, so the table name is left to the context's naming conventions,
	/// unlike the other classes here, which name their tables explicitly.
	/// </summary>
	public class tblUtilityPervLedgerTransaction
	{
		[StringLength(1)]
		public string GDC { get; set; }
		/// <summary>
		/// An eight-character account number fails that validation when changes are saved; it is
		/// not cut down to seven.
		/// </summary>
		[StringLength(7)]
		public string AccNumber { get; set; }
		[StringLength(1)]
		public string DiscFlag { get; set; }
		public Nullable<System.Int16> CurrCode { get; set; }
		[StringLength(2)]
		public string Spare { get; set; }
		public Nullable<int> PPeriod { get; set; }
		public Nullable<System.DateTime> DDate { get; set; }
		public Nullable<System.Int16> EType { get; set; }
		[StringLength(8)]
		public string Refrence { get; set; }
		[StringLength(5)]
		public string JobCode { get; set; }
		/// <summary>
		/// The money column type keeps four decimal places, which applies to all six amount columns
		/// here.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> Amount { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> TaxAmt { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> ThisCurrTaxAmount { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> BankTaxAmount { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CurrAmt { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> BankCurrAmount { get; set; }
		public Nullable<System.Int16> ReconFlag { get; set; }
		[StringLength(60)]
		public string Description { get; set; }
		public Nullable<System.Int16> TaxType { get; set; }
		[StringLength(3)]
		public string Country { get; set; }
		[StringLength(1)]
		public string Generated { get; set; }
		[StringLength(1)]
		public string PayBased { get; set; }
		public Nullable<byte> UserID { get; set; }
		[StringLength(1)]
		public string WhichUserRef { get; set; }
		[StringLength(7)]
		public string LinkAcc { get; set; }
		public Nullable<byte> UpdateReconFlag { get; set; }
		[StringLength(1)]
		public string ChequeFlag { get; set; }
		public Nullable<int> LinkID { get; set; }
		public Nullable<byte> InInv { get; set; }
		public Nullable<System.DateTime> TaxReportDate { get; set; }
		public Nullable<int> BatchID { get; set; }
		public Nullable<int> TransactionID { get; set; }
		public Nullable<long> AutoNumber { get; set; }
		[StringLength(1)]
		public string Exported { get; set; }
		[StringLength(4)]
		public string ExportRef { get; set; }
		public Nullable<int> ExportNum { get; set; }
		public Nullable<int> CostSyncDone { get; set; }
		[Key]
		public int UtilityPervLedgerTransactionsID { get; set; }
	}
}
