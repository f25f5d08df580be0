/*
 * Holds one month's sales target as a decimal, along with a string form.
 */
namespace Palladium.Entities
{
    public class DisplayCustomerTargetEntity
    {
        public string Month { get; set; }
        public decimal Target { get; set; }
        public string Targets { get; set; }
    }
}
