/*
 * Models an import-item response whose data wraps a list of Kenya.ItemList entries beside a string
 * result code, message and date.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class GetImportItemData
    {
        public List<Kenya.ItemList> itemList { get; set; }
    }
    public class ZambiaImportItemResponseEntity
    {

        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public GetImportItemData data { get; set; }
    }
}
