/*
 * Groups a System.Data DataTable, a PriceListsByDateEntity and a PriceUnit string. It declares no
 * base class, and none of its setters notifies.
 */
using System.Data;

namespace Palladium.Entities
{
    public class ImportCombinedPriceListEntity
    {
        public ImportCombinedPriceListEntity() { }
        public DataTable CombinedPriceListEntityExcel { get; set; }
        public PriceListsByDateEntity PriceListsByDate { get; set; }
        public string PriceUnit { get; set; }
    }
}
