using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Hire purchase enquiry enity
    /// </summary>
    public class HPEnquiryEntity
    {
        //Gets and Sets Period
        public int Period { get; set; }
        //Gets and sets From Date
        public DateTime From { get; set; }
        //Gets and Sets To Date
        public DateTime To { get; set; }
        //Gets and sets Total Due
        public decimal TotalDue { get; set; }
        //Gets and sets Balance
        public decimal Balance { get; set; }
        /// <summary>
        /// Gets and sets Early Settlement
        /// </summary>
        public decimal EarlySettlement { get; set; }
        /// <summary>
        /// Gets and sets Availabel Discount
        /// </summary>
        public decimal AvailableDiscount { get; set; }
    }
}
