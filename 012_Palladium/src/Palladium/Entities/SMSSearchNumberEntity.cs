/*
 * Pairs a Module and a Name with a CellNumber, all unchecked strings.
 */
namespace Palladium.Entities
{
    public class SMSSearchNumberEntity : BaseEntity
    {
        public SMSSearchNumberEntity()
        {

        }

        public string Module { get; set; }

        public string Name { get; set; }

        public string CellNumber { get; set; }
    }
}
