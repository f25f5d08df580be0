/*
 * One payment plan per invoice document, keyed by strInvDocID. It holds the total, deposit,
 * insurance, instalment amount and period, first date and last instalment. Each money amount is
 * repeated in an F-suffixed column for the currency named in strCurrency, with the exchange rate
 * beside them. No navigation properties are declared, so related rows must be queried by ID.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblPaymentPlan")]
    public partial class tblPaymentPlan
    {
        [Key]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        [Column(TypeName = "money")]
        public decimal Total { get; set; }

        [Column(TypeName = "money")]
        public decimal InsuranceRate { get; set; }

        [Column(TypeName = "money")]
        public decimal Deposit { get; set; }

        /// <summary>
        /// With no TypeName, Entity Framework's default decimal(18,2) applies, so a rate such as
        /// 7.125 keeps only two decimals. The same holds for decPenaltyInterestRate and
        /// decExchange.
        /// </summary>
        public decimal InterestRate { get; set; }

        public int InstallmentPeriod { get; set; }

        [Column(TypeName = "money")]
        public decimal InstallmentAmount { get; set; }

        /// <summary>
        /// A date column, so the time part of the DateTime is dropped.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime FirstInstallmentDate { get; set; }

        [Column(TypeName = "money")]
        public decimal LastInstallment { get; set; }

        [Column(TypeName = "money")]
        public decimal decFcPrtn { get; set; }

        [Column(TypeName = "money")]
        public decimal decFcLastPrtn { get; set; }

        public bool bitPmntContractAlive { get; set; }

        public decimal decPenaltyInterestRate { get; set; }

        /// <summary>
        /// Optional, so a plan may have no currency code.
        /// </summary>
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        public decimal decExchange { get; set; }

        [Column(TypeName = "money")]
        public decimal TotalF { get; set; }

        [Column(TypeName = "money")]
        public decimal InsuranceRateF { get; set; }

        [Column(TypeName = "money")]
        public decimal DepositF { get; set; }

        [Column(TypeName = "money")]
        public decimal InstallmentAmountF { get; set; }

        [Column(TypeName = "money")]
        public decimal LastInstallmentF { get; set; }

        [Column(TypeName = "money")]
        public decimal decFcPrtnF { get; set; }

        [Column(TypeName = "money")]
        public decimal decFcLastPrtnF { get; set; }
    }
}
