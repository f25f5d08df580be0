/*
 * Has the same members as AccountsDeptBEntity, but as a separate type one can't be passed where
 * the other is expected.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// Last year's budget of one department account.
    /// </summary>
    public class AccountsDeptBLYEntity
    {
        public string AcctDept { get; set; }
        /// <summary>
        /// An unset period reads as zero, as in the current-year type.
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
