/*
 * Models an items response that extends BaseEntity, with a result code, message and date, plus
 * Data holding an ItemDetails list.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class ZambiaItemsResponseEntity : BaseEntity
    {
        public string ResultCd { get; set; }
        public string ResultMsg { get; set; }
        public string ResultDt { get; set; }
        public GetZambiaItemData Data { get; set; }
    }

    public class GetZambiaItemData
    {
        public List<ItemDetails> itemList { get; set; }
    }
}
