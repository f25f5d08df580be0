/*
 * Holds a rate alongside minimum and maximum rates; nothing here enforces the bounds.
 */
namespace Palladium.Entities.CommonEntity
{
    public class ExchangeMinMaxRateEntity : BaseEntity
    {
        public decimal MinRate { get; set; }
        public decimal MaxRate { get; set; }
        public decimal Rate { get; set; }
    }
}
