/*
 * Holds one sales document line as flat auto-properties: part, location, quantity and unit, price,
 * tax code and amounts, discount, stock quantity and unit, six InvField and twelve LineField text
 * slots, and dimension and weight values. No property validates or derives from another.
 * LineTaxAmt and LineTotInc keep whatever was assigned and do not change when Qty or PriceEaInc
 * change.
 */
using System;

namespace Palladium.Entities
{
    public class SalesREDTCustomEntity : BaseEntity
    {
       public string REName { get; set; }

        public int LineNo { get; set; }

        public string PartNumber { get; set; }

        public string Location { get; set; }

        public string PartDesc { get; set; }

        public decimal Qty { get; set; }

        public string Unit { get; set; }

        public decimal PriceEaInc { get; set; }

        public string TaxCode { get; set; }

        public decimal LineTaxAmt { get; set; }

        public decimal LineTotInc { get; set; }

        /// <summary>
        /// Null until assigned; no length or format is imposed here.
        /// </summary>
        public byte[] imgTaxObj { get; set; }

        /// <summary>
        /// A byte, so only values 0 to 255 fit.
        /// </summary>
        public byte Type { get; set; }

        /// <summary>
        /// Declared long rather than bool, so any integer value can be stored, not just two states.
        /// </summary>
        public long IsAllowPrcChg { get; set; }

        public string InvField1 { get; set; }

        public string InvField2 { get; set; }

        public string InvField3 { get; set; }

        public string InvField4 { get; set; }

        public string InvField5 { get; set; }

        public string InvField6 { get; set; }

        public string LineField1 { get; set; }

        public string LineField2 { get; set; }

        public string LineField3 { get; set; }

        public string LineField4 { get; set; }

        public string LineField5 { get; set; }

        public string LineField6 { get; set; }

        public string LineField7 { get; set; }

        public string LineField8 { get; set; }

        public string LineField9 { get; set; }

        public string LineField10 { get; set; }

        public string LineField11 { get; set; }

        public string LineField12 { get; set; }

        public decimal LineDiscPerc { get; set; }

        public decimal LineDiscAmt { get; set; }

        public decimal StockQty { get; set; }

        public string StockUnit { get; set; }

        public decimal SellFromStock { get; set; }

        public string SalesName { get; set; }

        public string DimProCode { get; set; }

        public bool IsInvSerialType { get; set; }


        public string UnitOfMeasure { get; set; }

        public decimal Mass { get; set; }

        public decimal VolumetricWeight { get; set; }

        public bool IsDimensionExist { get; set; }
    }
}
