/*
 * Grid row that ties a part number and description to an account set, a byte type code and a GL
 * number string.
 */
namespace Palladium.Entities.Inventory
{
    public class SalesPersonsSalesCustGridEntity
    {
        public string strAcctSet { get; set; }
        public string strDesc { get; set; }
        public string strPartNumber { get; set; }
        public byte intType { get; set; }
        public string intGLNumber { get; set; }
    }
}
