/*
 * Models a full invoice document: seller, basicInformation and buyer sections, lists of goods
 * lines, tax lines and payWay entries, and a summary.
 */
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class ContentObject1
    {
        public sellerDetails sellerDetails { get; set; }
        public basicInformation basicInformation { get; set; }
        public buyerDetails buyerDetails { get; set; }
        public List<Item> goodsDetails { get; set; }
        public List<taxDetails> taxDetails { get; set; }
        public summary summary { get; set; }
        public List<payWay> payWay { get; set; }
    }

}
