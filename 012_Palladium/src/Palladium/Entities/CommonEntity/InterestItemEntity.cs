/*
 * Holds one interest line for a document: an Amount and DocNumber plus dates, days, rate,
 * interest, VAT and inclusive amount. All but ID, Amount and DocNumber are nullable, so a row can
 * exist without any interest figures set.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class InterestItemEntity : BaseEntity
    {
        public long ID { get; set; }
        public DateTime? InterestDate { get; set; }
        public decimal Amount { get; set; }
        public string DocNumber { get; set; }
        public int? InterestDays { get; set; }
        public decimal? InterestAmount { get; set; }
        public decimal? InterestVAT { get; set; }
        public decimal? InterestAmtIncl { get; set; }
        public DateTime? JournalDate { get; set; }
        public DateTime? DueDate { get; set; }
        public decimal? InterestRate { get; set; }
    }
}
