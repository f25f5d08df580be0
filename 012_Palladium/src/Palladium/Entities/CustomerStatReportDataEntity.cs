/*
 * Customer aging row with a total balance and five buckets, from decCurrent to decPeriod5. The
 * total is stored as given and is not summed from the buckets here.
 */
namespace Palladium.Entities
{
    public class CustomerStatReportDataEntity
    {
        #region properties
        public decimal decTotalBalance { get; set; }
        public decimal decCurrent { get; set; }
        public decimal decPeriod2 { get; set; }
        public decimal decPeriod3 { get; set; }
        public decimal decPeriod4 { get; set; }
        public decimal decPeriod5 { get; set; }
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        #endregion
    }
}
