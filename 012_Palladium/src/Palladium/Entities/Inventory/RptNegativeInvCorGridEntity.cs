/*
 * Holds one grid row for the negative inventory correction report: account set, description, GL
 * number as text, category, part and byte type.
 */
namespace Palladium.Entities.Inventory
{
    public class RptNegativeInvCorGridEntity
    {
       
        public string strAcctSet { get; set; }
        public string strDesc { get; set; }
        public string intGLNumber { get; set; }
        public string strCategory { get; set; }
        public string strPartNumber { get; set; }
        public byte intType { get; set; }
    }
}
