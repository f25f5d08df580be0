/*
 * Maps one general ledger account row of tblUtilityPervLedgerMaster for Entity Framework. Besides
 * the account number, description and category codes, it stores five series of amounts:
 * BalanceThis, BalanceLast, BudgetThis, BudgetNext and BudgetLast. Each series is split into 13
 * numbered period columns, 65 money columns in all. A period is therefore chosen by property name
 * rather than by index, and every column except the key is nullable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblUtilityPervLedgerMaster")]
    public class tblUtilityPervLedgerMaster
    {
        public short? FinancialCategory { get; set; }

        /// <summary>
        /// The account number allows up to 7 characters, the same width as the account code fields
        /// in tblUtilityPervInventoryGroup and tblUtilityPervLedgerParameter.
        /// </summary>
        [StringLength(7)]
        public string AccNumber { get; set; }

        [StringLength(40)]
        public string AccDesc { get; set; }

        public short? ReportWriterCategory { get; set; }

        [StringLength(12)]
        public string LinkCode { get; set; }

        /// <summary>
        /// GAAPFinCat is free text of up to 15 characters, kept apart from the numeric
        /// FinancialCategory and ReportWriterCategory.
        /// </summary>
        [StringLength(15)]
        public string GAAPFinCat { get; set; }

        public short? NumberSubAccs { get; set; }

        /// <summary>
        /// This is period 1 of the BalanceThis series, which runs to BalanceThis13. A period number
        /// maps to the property with that number written as two digits, so 7 maps to BalanceThis07.
        /// There is no column for period 14.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? BalanceThis01 { get; set; }

        /// <summary>
        /// Each period is a nullable money column with four decimal places, and null is not zero.
        /// When summing periods, C# lifted arithmetic turns 100 plus a null period into null, so
        /// nulls need explicit handling.
        /// </summary>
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

        /// <summary>
        /// This is the 13th column of the series. The period dates in tblUtilityPervLedgerParameter
        /// stop at PerEndThis12, so no date column there covers period 13.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? BalanceThis13 { get; set; }

        /// <summary>
        /// BalanceLast01 to BalanceLast13 mirror the BalanceThis columns period by period. Code
        /// that reads one series by number can read the other by swapping only the prefix.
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
        /// BudgetThis, BudgetNext and BudgetLast repeat the same 13-column layout. The class offers
        /// no collection to loop over, so copying BudgetNext07 into BudgetThis07, for example, goes
        /// through two separate properties for each of the 13 periods.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? BudgetThis01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetThis12 { get; set; }

        /// <summary>
        /// This is the last BudgetThis period. BudgetNext01 follows, starting the next 13-column
        /// series with the same numbering.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? BudgetThis13 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetNext13 { get; set; }

        /// <summary>
        /// BudgetLast is the fifth and final 13-column series. The money columns end at
        /// BudgetLast13.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? BudgetLast01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? BudgetLast13 { get; set; }

        /// <summary>
        /// Blocked is a one-character string here, while tblUtilityPervInventory.Blocked is a
        /// byte?, so the two flags are tested in different ways.
        /// </summary>
        [StringLength(1)]
        public string Blocked { get; set; }

        public short? TaxType { get; set; }

        /// <summary>
        /// DefaultTax is also one character of text, kept beside the numeric TaxType.
        /// </summary>
        [StringLength(1)]
        public string DefaultTax { get; set; }

        /// <summary>
        /// This is the primary key and the only non-nullable column. By convention, an int key is
        /// generated by the database on insert.
        /// </summary>
        [Key]
        public int UtilityPervLedgerMasterID { get; set; }
    }
}
