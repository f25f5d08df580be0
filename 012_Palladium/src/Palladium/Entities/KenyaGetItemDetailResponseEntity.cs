/*
 * Describes an imported-item response: result code, message and date, plus a data block wrapping
 * ItemList rows from the Kenya namespace.
 */
using System.Collections.Generic;
namespace Palladium.Entities
{
    public class ImportedItemData
    {
        public List<Palladium.Entities.Kenya.ItemList> itemList { get; set; }
    }
    public class KenyaGetImportedItemResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public ImportedItemData data { get; set; }
    }
}
