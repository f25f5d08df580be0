/*
 * Report row with a location name string, an int strLocName2 and a user name.
 */
namespace Palladium.Entities.Inventory
{
    public class RptSerialLotLocationEntity
    {
        public string strLocName { get; set; }
        public int strLocName2 { get; set; }
        public string strUserName { get; set; }
    }
}
