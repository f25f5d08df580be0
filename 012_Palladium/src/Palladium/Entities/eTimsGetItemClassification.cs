/*
 * Describes an item-classification response. eTIMSItemCollectionData carries result code, message
 * and date plus a Data block listing ItemClsList entries. Both constructors create their child
 * objects, so a new instance has data and itemClsList non-null and empty.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public partial class Data
    {
        public Data()
        {
            itemClsList = new List<ItemClsList>();          
        }
        public List<ItemClsList> itemClsList { get; set; }
      

    }
    public class ItemClsList
    {
        public string itemClsCd { get; set; }
        public string itemClsNm { get; set; }
        public int itemClsLvl { get; set; }
        /// <summary>
        /// taxTyCd and mjrTgYn are typed object, so they accept any value without conversion.
        /// </summary>
        public object taxTyCd { get; set; }
        public object mjrTgYn { get; set; }
        public string useYn { get; set; }

    }
    public class eTIMSItemCollectionData
    {
        public eTIMSItemCollectionData()
        {
            data = new Data();
        }
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public Data data { get; set; }
    }
}
