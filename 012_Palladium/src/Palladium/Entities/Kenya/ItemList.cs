using System;
using System.Threading.Tasks;

namespace Palladium.Entities.Kenya
{
    /// <summary>
    /// Item record whose camel-case names follow the external tax-authority payload, so renaming a
    /// property changes the serialized field name.
    /// </summary>
    public class ItemList
    {
        public string taskCd { get; set; } // Task code
        public string itemCd { get; set; } // Item code
        public string itemClsCd { get; set; } //Item classification code
        public string itemTyCd { get; set; } // Type of item (1.raw material, 2.Finished product, 3.Service)
        public string dclDe { get; set; } //Declaration code
        public int itemSeq { get; set; } // Serial number
        public string dclNo { get; set; } // Declaration code
        public string hsCd { get; set; } //HS code
        public string itemNm { get; set; } // Item name
        public string imptItemsttsCd { get; set; } // Imported item status code
        public string orgnNatCd { get; set; } // Origin nation code (e.g.: China CN,Japan JP,United States US,Kenya KE,USA USA) 
        public string exptNatCd { get; set; } // Export nation code(e.g.: China CN,Japan JP,United States US,Kenya KE,USA USA) 
        /// <summary>
        /// pkg and qty are int, so fractional package counts or quantities cannot be held.
        /// </summary>
        public int pkg { get; set; } // Package quantity
        public string pkgUnitCd { get; set; } // Package unit code (BA Barrel,BG Bag,BLK Bulk,BOX Box,BOXS Boxes) 
        public int qty { get; set; } // Quantity
        public string qtyUnitCd { get; set; } // Quantity unit code (BA Barrel,BG Bag,BLK Bulk,BOX Box,BOXS Boxes) 
        public decimal totWt { get; set; } // Total weight
        public decimal netWt { get; set; } // Net weight
        public string spplrNm { get; set; } // Supplier name
        public string agntNm { get; set; } // Agent name
        public decimal invcFcurAmt { get; set; } // Invoice foreign amount
        public string invcFcurCd { get; set; } // Invoice foreign currency code
        public decimal invcFcurExcrt { get; set; } // Exchange rate of invoice foreign currency (duty is calculated with domestic currency)
        public decimal grpPrcL1 { get; set; } // User defined group price 1
        public decimal grpPrcL2 { get; set; } // User defined group price 2
        public decimal grpPrcL3 { get; set; } // User defined group price 3
        public decimal grpPrcL4 { get; set; } // User defined group price 4
        public decimal grpPrcL5 { get; set; } // User defined group price 5
        public string taxTyCd { get; set; } // Tax type
        /// <summary>
        /// btchNo and bcd are typed object, so any value is passed through untyped and callers must
        /// cast.
        /// </summary>
        public object btchNo { get; set; }
        public object bcd { get; set; }
        public decimal dftPrc { get; set; }
    }
}
