/*
 * Describes an account type together with a numeric account-number range, and formats that range
 * as text for display.
 */
namespace Palladium.Entities
{
    public class AccountsLegendEntity :BaseEntity
    {
        public AccountsLegendEntity()
        { }

        public int AccType { get; set; }
        public int GLNumberFrom { get; set; }
        public int GLNumberTo { get; set; }
        public string AccTypeDesc { get; set; }

        public string GLNumberFrom_To { get; set; }
        

        /// <summary>
        /// Computed on every read from the two ints, so 1000 and 1999 give "1000 - 1999". It does
        /// not read the settable GLNumberFrom_To string.
        /// </summary>
        public string GLNumberFromTo
        {
            get
            {
                return (GLNumberFrom.ToString() + " - " + GLNumberTo.ToString());
            }
        }

    }
}
