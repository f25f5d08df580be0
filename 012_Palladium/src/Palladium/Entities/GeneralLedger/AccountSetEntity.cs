/*
 * Describes an inventory account set by its asset, revenue, expense and variance accounts and its
 * flags, and derives display strings from those flags.
 */
namespace Palladium.Entities.GeneralLedger
{
	public class AccountSetEntity : BaseEntity
	{
        public string AcctSetID { get; set; }
        public bool IsBuyout { get; set; }
        public bool IsService { get; set; }
        public bool IsInactive { get; set; }
        public string Asset { get; set; }
        public string Revenue { get; set; }
        public string Expense { get; set; }
        public string Variance { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Buyout takes precedence over Service, and with neither flag set the result is Inventory;
        /// for example, IsBuyout false and IsService true gives Service.
        /// </summary>
        public string TypeToDisplay
        {
            get { return IsBuyout ? "Buyout" : IsService ? "Service" : "Inventory"; }
        }

        /// <summary>
        /// IsInactive is checked first, so an inactive buyout set shows InActive rather than
        /// Buyout.
        /// </summary>
        public string ImageToDisplay
        {
            get { return IsInactive ? "InActive" : IsBuyout ? "Buyout" : IsService ? "Service" : "Inventory"; }
        }
    }
}
