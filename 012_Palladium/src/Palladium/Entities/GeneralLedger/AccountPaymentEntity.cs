/*
 * Models one payment line posted against an account, with its reference, amount, tax code, tax and
 * total, journal and system dates, debit and credit totals, exchange and an UpdateBank value.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
	public class AccountPaymentEntity : BaseEntity
	{
        public string Account { get; set; }
        public string Description { get; set; }
		/// <summary>
		/// Reference, LineAmount, Tax and Total are the only members that call OnPropertyChanged on
		/// set, and they store the value before the call; the rest change without any call.
		/// </summary>
		private string _reference;

		public string Reference
		{
			get { return _reference; }
			set { _reference = value; OnPropertyChanged("Reference"); }
		}

		public string LineComment { get; set; }
		private decimal _lineAmount;

		public decimal LineAmount
		{
			get { return _lineAmount; }
			set { _lineAmount = value; OnPropertyChanged("LineAmount"); }
		}

		public string TaxCode { get; set; }
		private decimal _tax;

		public decimal Tax
		{
			get { return _tax; }
			set { _tax = value; OnPropertyChanged("Tax"); }
		}
		/// <summary>
		/// Total is stored on its own, and nothing in this class derives it from LineAmount and
		/// Tax.
		/// </summary>
		private decimal _total;

		public decimal Total
		{
			get { return _total; }
			set { _total = value; OnPropertyChanged("Total"); }
		}

		/// <summary>
		/// TaxObject is typed as object, so a reader must cast it back to whatever type was stored.
		/// </summary>
		public object TaxObject { get; set; }
		public string UserData { get; set; }
		public string ProjNumber { get; set; }
		public string DocNumber { get; set; }
        public string Username { get; set; }
        public string Currency { get; set; }
        public long JourID { get; set; }
		public DateTime SystemDate { get; set; }
		public DateTime JournalDate { get; set; }
		public decimal Debits { get; set; }
		public decimal Credits { get; set; }		
		public decimal Exchange { get; set; }		
		public int UpdateBank { get; set; }	
	}
}
