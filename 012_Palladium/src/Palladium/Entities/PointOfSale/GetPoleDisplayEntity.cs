/*
 * Holds a machine string, two wait-text strings and a COM port string, all null until assigned.
 */
namespace Palladium.Entities.PointOfSale
{
    public class GetPoleDisplayEntity
    {
        public string Machine { get; set; }

        public string WaitText1 { get; set; }

        public string WaitText2 { get; set; }

        public string COMPort { get; set; }
    }
}
