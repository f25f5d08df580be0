/*
 * Plain payment term record with due-day counts, a settlement discount and days, calculation
 * selectors and default-use flags; nothing here notifies or validates.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class TermEntity : BaseEntity
    {
        public TermEntity()
        {
        }

        public string Term { get; set; }
        /// <summary>
        /// The byte-typed selectors can hold only 0 to 255, and this class does not restrict them
        /// any further.
        /// </summary>
        public byte AllowedIn { get; set; }
        public int NetDue { get; set; }
        public byte NetCalcBy { get; set; }
        public decimal SettleDisc { get; set; }
        public int SettleDays { get; set; }
        public byte SettleCalcBy { get; set; }
        public byte StatCalculated { get; set; }
        public bool COD { get; set; }
        public bool DefCustomers { get; set; }
        public bool DefVendors { get; set; }
        public int TermType { get; set; }
        public int CalCalcBy { get; set; }
        public int ISMonths { get; set; }
        public bool IsHP { get; set; }
    }
}
