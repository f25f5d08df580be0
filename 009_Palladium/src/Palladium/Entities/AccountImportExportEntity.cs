/*
 * Carries one account row as plain properties with no logic. The six Field properties and twelve
 * Period amounts are filled and read in order by whatever maps the grid. Unset strings stay null
 * and unset numbers stay zero.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// One GL account row of the accounts import/export grid (tblAccount with its budget periods).
    /// </summary>
    public class AccountImportExportEntity
    {
        public string GLNumber { get; set; }
        public string Description { get; set; }
        public string AccType { get; set; }
        public int GroupCode { get; set; }
        public int AccClass { get; set; }
        /// <summary>
        /// Field1 to Field6 are six free string fields; nothing here gives them meaning or a
        /// length.
        /// </summary>
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        /// <summary>
        /// Plain bools default to false, so a row built without them reads as active and not a
        /// budget.
        /// </summary>
        public bool Inactive { get; set; }
        public bool IsBudget { get; set; }
        /// <summary>
        /// Decimal periods default to 0, so an unfilled period reads as a zero amount, not as
        /// missing.
        /// </summary>
        public decimal Period1 { get; set; }
        public decimal Period2 { get; set; }
        public decimal Period3 { get; set; }
        public decimal Period4 { get; set; }
        public decimal Period5 { get; set; }
        public decimal Period6 { get; set; }
        public decimal Period7 { get; set; }
        public decimal Period8 { get; set; }
        public decimal Period9 { get; set; }
        public decimal Period10 { get; set; }
        public decimal Period11 { get; set; }
        public decimal Period12 { get; set; }
    }
}
