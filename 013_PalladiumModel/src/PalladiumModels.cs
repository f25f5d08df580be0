/*
 * Maps three SQL Server tables to plain classes through Entity Framework data annotations: one for
 * salesmen, one for supplier categories and one for suppliers. The classes have no methods or
 * logic, so all behaviour comes from the attributes. Table and Column choose names and store
 * types, StringLength caps text length, and Key marks the primary key. Every value property is
 * nullable and no string is marked Required, so any column may come back as null. Code that reads
 * these properties must handle null before doing arithmetic or comparisons.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// The Table attribute pins the mapped table name to this literal, so renaming the class does
    /// not move it to another table.
    /// </summary>
    [Table("tblUtilityPervSalesmanMaster")]
    public class tblUtilityPervSalesmanMaster
    {
        /// <summary>
        /// Code has no Key, Required or index attribute, so these annotations neither make it
        /// unique nor require it. Lookups by Code can return several rows or none. StringLength(5)
        /// also sets the column width, so a six-character code fails validation or the database
        /// insert.
        /// </summary>
        [StringLength(5)]
        public string Code { get; set; }

        [StringLength(30)]
        public string Description { get; set; }

        /// <summary>
        /// A nullable byte maps to a nullable tinyint, which holds 0 to 255. Assigning a larger int
        /// needs an explicit cast, which wraps unless it runs in a checked context.
        /// </summary>
        public byte? ComMethod { get; set; }

        [StringLength(20)]
        public string Spare { get; set; }

        /// <summary>
        /// The money store type keeps four decimal places. A decimal such as 10.12345 is rounded to
        /// 10.1235 when saved, so a value read back can differ from the one written. The same
        /// applies to every money-typed property below.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? Balance01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? Balance13 { get; set; }

        /// <summary>
        /// The LastBalance slots repeat the Balance series one for one, 01 to 13. Any code that
        /// fills one series by index has to handle the other the same way, since they are separate
        /// properties rather than arrays.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? LastBalance01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastBalance13 { get; set; }

        /// <summary>
        /// The GP balance series follows the same thirteen-slot layout as Balance and LastBalance.
        /// Code that loops over slots must map index 1 to GPBalance01 and index 13 to GPBalance13
        /// by name.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? GPBalance01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPBalance13 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance05 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance06 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance07 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance08 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance09 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance10 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance11 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance12 { get; set; }

        [Column(TypeName = "money")]
        public decimal? GPLastBalance13 { get; set; }

        /// <summary>
        /// There are only five target slots, not thirteen, so the target series cannot be indexed
        /// with the same range as the balance series.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? TargetAmount01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? TargetAmount02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? TargetAmount03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? TargetAmount04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? TargetAmount05 { get; set; }

        /// <summary>
        /// Percentages are also stored as money, so they keep four decimal places. A value such as
        /// 12.5 stays exact, but 33.33333 is rounded on save.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? TargetPercentage01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? TargetPercentage02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? TargetPercentage03 { get; set; }

        [Column(TypeName = "money")]
        public decimal? TargetPercentage04 { get; set; }

        [Column(TypeName = "money")]
        public decimal? TargetPercentage05 { get; set; }

        /// <summary>
        /// Blocked is a nullable byte, not a bool. Any nonzero value and null are distinct from
        /// zero, so a check written only as == 1 treats 2 differently from 0.
        /// </summary>
        public byte? Blocked { get; set; }

        /// <summary>
        /// Only 15 characters are allowed here. Longer strings placed in this property fail
        /// validation or the database write.
        /// </summary>
        [StringLength(15)]
        public string Picture { get; set; }

        /// <summary>
        /// The only key is this int. Under EF conventions, a lone int key with no DatabaseGenerated
        /// attribute is store-generated, so new rows get their ID from the database rather than
        /// from the value set in code.
        /// </summary>
        [Key]
        public int UtilityPervSalesmanMasterID { get; set; }

    }

    /// <summary>
    /// This class has no Table attribute, so its table name comes from EF naming conventions rather
    /// than a literal. Renaming the class or its context set can change which table it maps to.
    /// </summary>
    public class tblUtilityPervSupplierCategory
    {
        /// <summary>
        /// SCCode has the same short type as the supplier's Category property. No navigation
        /// property or ForeignKey attribute links the two, so any join between them must be written
        /// explicitly in queries.
        /// </summary>
        public short? SCCode { get; set; }

        [StringLength(30)]
        public string SCDesc { get; set; }

        /// <summary>
        /// This is the primary key, not SCCode. Two categories can share one SCCode, and SCCode can
        /// be null.
        /// </summary>
        [Key]
        public int UtilityPervSupplierCategoriesID { get; set; }
    }

    /// <summary>
    /// The supplier row is wide and flat. Monthly figures, addresses and user fields are each kept
    /// as numbered sibling properties rather than child tables, and every column is nullable except
    /// the key.
    /// </summary>
    [Table("tblUtilityPervSupplierMaster")]
    public class tblUtilityPervSupplierMaster
    {
        /// <summary>
        /// Category is a plain nullable short with no relationship attribute. A value here is not
        /// checked against any category row by these annotations.
        /// </summary>
        public short? Category { get; set; }

        /// <summary>
        /// SupplCode allows six characters, one more than the salesman Code. It is not a key, so
        /// uniqueness is not enforced here.
        /// </summary>
        [StringLength(6)]
        public string SupplCode { get; set; }

        [StringLength(40)]
        public string SupplDesc { get; set; }

        /// <summary>
        /// The BalanceThis and BalanceLast series each have thirteen slots, 01 to 13, matching the
        /// salesman layout. Code that rolls figures between them has to copy each slot by name.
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
        /// SalesThis and SalesLast mirror the two balance series with the same thirteen slots, so a
        /// routine that handles one series generally needs a parallel branch for the others.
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
        /// The postal address is split into five lines of 30 characters each. Longer text must be
        /// wrapped across these lines or cut, because a single line over 30 characters fails the
        /// length check.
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
        /// TaxCode, SettlementTerms and PaymentTerms are nullable smallints with no range
        /// attribute, so any short value, including negatives, passes these annotations.
        /// </summary>
        public short? TaxCode { get; set; }

        [StringLength(16)]
        public string ExemptRef { get; set; }

        public short? SettlementTerms { get; set; }

        public short? PaymentTerms { get; set; }

        /// <summary>
        /// LastCrDate and LastCrAmount are independent nullable columns. Nothing here requires them
        /// to be set together, so one can be null while the other has a value.
        /// </summary>
        public DateTime? LastCrDate { get; set; }

        [Column(TypeName = "money")]
        public decimal? LastCrAmount { get; set; }

        public byte? Blocked { get; set; }

        /// <summary>
        /// The flags on this row use mixed types: OpenItem and MonthOrDay are nullable bools, while
        /// Blocked and OverRideTax are nullable bytes. A bool? can be true, false or null, so an if
        /// on it needs GetValueOrDefault or an explicit comparison.
        /// </summary>
        public bool? OpenItem { get; set; }

        public byte? OverRideTax { get; set; }

        public bool? MonthOrDay { get; set; }

        /// <summary>
        /// A length of 1 limits IncExc, and later Link1099, to a single character or null. An empty
        /// string is also allowed, since StringLength sets no minimum here.
        /// </summary>
        [StringLength(1)]
        public string IncExc { get; set; }

        [StringLength(3)]
        public string CountryCode { get; set; }

        public short? CurrencyCode { get; set; }

        /// <summary>
        /// CreditLimit is an int, not money, so it holds whole units only. Comparing it with a
        /// decimal balance promotes it to decimal, but any fractional limit has to be rounded
        /// before it is stored.
        /// </summary>
        public int? CreditLimit { get; set; }

        [StringLength(16)]
        public string Contact { get; set; }

        [StringLength(16)]
        public string Telephone { get; set; }

        [StringLength(16)]
        public string Cellphone { get; set; }

        [StringLength(16)]
        public string Fax { get; set; }

        /// <summary>
        /// The delivery address uses the same five-line, 30-character layout as the postal address,
        /// held in separate columns.
        /// </summary>
        [StringLength(30)]
        public string DelAddress01 { get; set; }

        [StringLength(30)]
        public string DelAddress02 { get; set; }

        [StringLength(30)]
        public string DelAddress03 { get; set; }

        [StringLength(30)]
        public string DelAddress04 { get; set; }

        [StringLength(30)]
        public string DelAddress05 { get; set; }

        /// <summary>
        /// The CurrBalance series repeats the thirteen-slot This and Last layout a third time
        /// alongside the plain balances. Currency conversion between them is not done here, so both
        /// sets must be written by the code that posts amounts.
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
        /// The five user-defined fields are free text of up to 16 characters each, with no format
        /// check beyond the length.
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
        /// Ageing has five money slots. Their meaning per slot is not set by these annotations, so
        /// callers must agree on which slot holds which bucket.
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
        /// Email is plain text capped at 50 characters. No EmailAddress attribute is applied, so
        /// its format is not validated by this model.
        /// </summary>
        [StringLength(50)]
        public string Email { get; set; }

        /// <summary>
        /// StatPrintorEmail and DocPrintorEmail are nullable smallints with no range attribute, so
        /// any short value passes these annotations.
        /// </summary>
        public short? StatPrintorEmail { get; set; }

        public short? DocPrintorEmail { get; set; }

        [StringLength(10)]
        public string Freight01 { get; set; }

        [StringLength(16)]
        public string Ship { get; set; }

        [StringLength(1)]
        public string Link1099 { get; set; }

        [StringLength(7)]
        public string DefaultContraAccount { get; set; }

        /// <summary>
        /// UpdatedOn is stored as text, not as a date. Sorting or comparing it orders by
        /// characters, which matches time order only if every writer uses one fixed-width layout
        /// within 19 characters.
        /// </summary>
        [StringLength(19)]
        public string UpdatedOn { get; set; }

        [StringLength(12)]
        public string Spare { get; set; }

        /// <summary>
        /// CreateDate is a real nullable DateTime, unlike UpdatedOn, so the two cannot be compared
        /// directly without parsing the string.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// This int key is the supplier's identity for EF. SupplCode is not a key, so code that
        /// looks up suppliers by code gets no uniqueness guarantee from this mapping.
        /// </summary>
        [Key]
        public int UtilityPervSupplierMasterID { get; set; }

    }
}
