/*
 * Payment plan for an invoice on BaseEntity, holding total, deposit, rates, installment count and
 * amounts, with F-suffixed copies. No installment is computed here: Total 1200 with
 * InstallmentPeriod 12 leaves InstallmentAmount at 0 until it is assigned.
 */
using System;

namespace Palladium.Entities
{
	public class PaymentPlanEntity : BaseEntity
	{
		public string InvDocID { get; set; }
		public decimal Total { get; set; } = 0;
		public decimal InsuranceRate { get; set; } = 0;
		public decimal Deposit { get; set; } = 0;
		/// <summary>
		/// InterestRate, PenaltyInterestRate and OverdueInterest have no explicit defaults, yet
		/// start at 0 like the others.
		/// </summary>
		public decimal InterestRate { get; set; }
		public int InstallmentPeriod { get; set; } = 0;
		public decimal InstallmentAmount { get; set; } = 0;
		public DateTime FirstInstallmentDate { get; set; }
		public decimal LastInstallment { get; set; } = 0;
		public decimal FcPrtn { get; set; } = 0;
		public decimal FcLastPrtn { get; set; } = 0;
		public bool IsPmntContractAlive { get; set; }
		public decimal PenaltyInterestRate { get; set; }
		public string Currency { get; set; }
		public bool IsForeign { get; set; } = false;
		public decimal Exchange { get; set; } = 0;
		public decimal TotalF { get; set; } = 0;
		public decimal InsuranceRateF { get; set; } = 0;
		public decimal DepositF { get; set; } = 0;
		public decimal InstallmentAmountF { get; set; } = 0;
		public decimal LastInstallmentF { get; set; } = 0;
		public decimal FcPrtnF { get; set; } = 0;
		public decimal FcLastPrtnF { get; set; } = 0;
		public decimal OverdueInterest { get; set; }
		/// <summary>
		/// InstallSaleTaxCode is typed decimal, not string, so it holds only a number.
		/// </summary>
		public decimal InstallSaleTaxCode { get; set; }
		public string InvoiceNr { get; set; }
	}
}
