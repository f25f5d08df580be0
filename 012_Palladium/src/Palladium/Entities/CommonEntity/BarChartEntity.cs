namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// BarChartEntity
    /// </summary>
    public class BarChartEntity
    {
        /// <summary>
        /// Gets or Sets TotalAmount
        /// </summary>
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// Gets or Sets strUserName
        /// </summary>
        public string strUserName { get; set; }
    }
}
