/*
 * Pairs a location name with a description as a plain two-field row.
 */
namespace Palladium.Entities.Warehouse
{
    public class RptWarehouseOpenSalesOrderEntity
    {
        public string strLocName
        { get; set; }

        public string strDesc
        { get; set; }
    }
}
