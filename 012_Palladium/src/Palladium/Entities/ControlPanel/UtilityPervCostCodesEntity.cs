namespace Palladium.Entities.ControlPanel
{
    /// <summary>
    /// Blocked is an int here, while the ledger master entity stores its Blocked as a string.
    /// </summary>
    public class UtilityPervCostCodesEntity : BaseEntity
    {
		/// <summary>
		/// Gets Sets the string JobCode
		/// </summary>
		public string JobCode { get; set; }

		/// <summary>
		/// Gets Sets the string JobDesc
		/// </summary>
		public string JobDesc { get; set; }

		/// <summary>
		/// Gets Sets the int Blocked
		/// </summary>
		public int Blocked { get; set; }
	}
}
