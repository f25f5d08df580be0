/*
 * Maps one customer row of tblUtilityPervCustomerMaster to an Entity Framework entity. It holds
 * identity and address text, thirteen-slot sets of balances, sales and currency balances in This
 * and Last pairs, terms and flags, five ageing amounts, user-defined text and an integer key.
 * Every column except the key is nullable, so readers must handle null rather than assume zero or
 * false. The class carries no logic, and its links to categories, currencies and delivery
 * addresses exist only as matching codes, with no navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblUtilityPervCustomerMaster")]
    public class tblUtilityPervCustomerMaster
    {
        /// <summary>
        /// Has the same short type as CCCode in tblUtilityPervCustomerCategory. Nothing in this
        /// mapping requires the value to exist there.
        /// </summary>
        public short? Category { get; set; }

        /// <summary>
        /// Six characters, matching CustomerCode in tblUtilityPervDeliveryAddress. It is not the
        /// key, so this mapping does not make it unique.
        /// </summary>
        [StringLength(6)]
        public string CustomerCode { get; set; }

        [StringLength(40)]
        public string CustomerDesc { get; set; }

        /// <summary>
        /// BalanceThis01 to BalanceThis13 are thirteen separate money columns. Adding them with the
        /// + operator on nullable decimals gives null if any one is null, so 5 + null yields null
        /// rather than 5.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? BalanceThis01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceThis13 { get; set; }

        /// <summary>
        /// BalanceLast01 to BalanceLast13 pair with the BalanceThis set by their two-digit suffix.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? BalanceLast01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BalanceLast13 { get; set; }

        /// <summary>
        /// SalesThis01 to SalesThis13 repeat the same thirteen-slot money pattern, with SalesLast
        /// as its counterpart below.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? SalesThis01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesThis13 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? SalesLast13 { get; set; }

        /// <summary>
        /// Five address lines, each limited to 30 characters for the column size and validation.
        /// </summary>
        [StringLength(30)]
        public string PostAddress01 { get; set; }

        [StringLength(30)]
        public string PostAddress02 { get; set; }

        [StringLength(30)]
        public string PostAddress03 { get; set; }

        [StringLength(30)]
        public string PostAddress04 { get; set; }

        [StringLength(30)]
        public string PostAddress05 { get; set; }

        /// <summary>
        /// TaxCode, SettlementTerms, PaymentTerms and Discount map to smallint, so each holds whole
        /// numbers from -32768 to 32767. No unit is stated here.
        /// </summary>
        public short? TaxCode { get; set; }

        [StringLength(16)]
        public string ExemptRef { get; set; }

        public short? SettlementTerms { get; set; }

        public short? PaymentTerms { get; set; }

        public short? Discount { get; set; }

        /// <summary>
        /// The last credit date is a nullable DateTime, unlike UpdatedOn, which is stored as text.
        /// </summary>
        public DateTime? LastCrDate { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastCrAmount { get; set; }

        /// <summary>
        /// Blocked and OverRideTax are bytes from 0 to 255, not booleans, so tests on them cannot
        /// assume only 0 or 1. OpenItem and MonthOrDay are nullable bools with three states: true,
        /// false and null.
        /// </summary>
        public byte? Blocked { get; set; }

        public bool? OpenItem { get; set; }

        public byte? OverRideTax { get; set; }

        public bool? MonthOrDay { get; set; }

        /// <summary>
        /// A single character, and this mapping does not restrict which characters are allowed.
        /// </summary>
        [StringLength(1)]
        public string IncExc { get; set; }

        [StringLength(3)]
        public string CountryCode { get; set; }

        /// <summary>
        /// Has the same short type as CurrCode in tblUtilityPervCurrencyFile, with no navigation
        /// property between them.
        /// </summary>
        public short? CurrencyCode { get; set; }

        /// <summary>
        /// A whole number, unlike the money columns, so a limit such as 1500.50 cannot be held
        /// exactly. The int type caps it at 2,147,483,647.
        /// </summary>
        public int? CreditLimit { get; set; }

        public short? InterestAfter { get; set; }

        public short? PriceRegime { get; set; }

        public short? UseAgedMessages { get; set; }

        /// <summary>
        /// CurrBalanceThis01 to CurrBalanceThis13 form a third thirteen-slot set beside
        /// BalanceThis, with CurrBalanceLast as its own counterpart below.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceThis13 { get; set; }

        /// <summary>
        /// CurrBalanceLast01 to CurrBalanceLast13 pair with CurrBalanceThis by their two-digit
        /// suffix.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? CurrBalanceLast13 { get; set; }

        /// <summary>
        /// Five free-text fields of up to 16 characters each.
        /// </summary>
        [StringLength(16)]
        public string UserDefined01 { get; set; }

        [StringLength(16)]
        public string UserDefined02 { get; set; }

        [StringLength(16)]
        public string UserDefined03 { get; set; }

        [StringLength(16)]
        public string UserDefined04 { get; set; }

        [StringLength(16)]
        public string UserDefined05 { get; set; }

        /// <summary>
        /// Ageing01 to Ageing05 are five money slots, not thirteen like the balance and sales sets.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? Ageing01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Ageing02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Ageing03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Ageing04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Ageing05 { get; set; }

        /// <summary>
        /// StatPrintorEmail and DocPrintorEmail are short numbers rather than booleans, so they can
        /// hold more than two settings.
        /// </summary>
        public short? StatPrintorEmail { get; set; }

        public short? DocPrintorEmail { get; set; }

        /// <summary>
        /// InterestPer is text of up to 13 characters, so it must be parsed before it can be used
        /// in arithmetic.
        /// </summary>
        [StringLength(13)]
        public string InterestPer { get; set; }

        [StringLength(10)]
        public string Freight01 { get; set; }

        [StringLength(16)]
        public string Ship { get; set; }

        [StringLength(1)]
        public string LinkWeb { get; set; }

        [StringLength(5)]
        public string LoyaltyProg { get; set; }

        [StringLength(16)]
        public string LCardNumber { get; set; }

        /// <summary>
        /// Stored as text of up to 19 characters rather than as a DateTime, so the database neither
        /// checks nor orders it as a date.
        /// </summary>
        [StringLength(19)]
        public string UpdatedOn { get; set; }

        public bool? CashAccount { get; set; }

        public bool? AcceptMail { get; set; }

        /// <summary>
        /// Unlike UpdatedOn, CreateDate is a real DateTime, nullable like every other non-key
        /// column.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// Carries the Key attribute because the tbl prefix is missing from the name, so the
        /// ClassNameId convention would not pick it up.
        /// </summary>
        [Key]
        public int UtilityPervCustomerMasterID { get; set; }
    }
}
