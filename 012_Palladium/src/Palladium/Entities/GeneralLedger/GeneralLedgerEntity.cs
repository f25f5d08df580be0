/*
 * Plain pair of an integer GL number and its description.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class GeneralLedgerEntity
    {
        public int intGLNumber { get; set; }
        public string strDesc { get; set; }
    }
}
