using System;

namespace Palladium.Entities
{
    /// <summary>
    /// One day's trading hours of a customer for an enquiry type; only the time of day is kept.
    /// </summary>
    public class CustomerTradingTimesEntity : BaseEntity
    {
        public string CustName { get; set; }
        public string Day { get; set; }
        public TimeSpan FromTime { get; set; }
        public TimeSpan ToTime { get; set; }
        public string EnqType { get; set; }
        public bool IsEnabled { get; set; }
    }
}
