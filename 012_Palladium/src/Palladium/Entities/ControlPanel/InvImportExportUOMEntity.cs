/*
 * One unit-of-measure row for inventory import or export: part, unit, conversion type and factor,
 * two barcodes, inactive and default flags, and three usage counts.
 */
namespace Palladium.Entities.ControlPanel
{
    public class InvImportExportUOMEntity
    {
        public string PartNumber { get; set; }
        public string FromUnit { get; set; }
        public string ConversionType { get; set; }
        /// <summary>
        /// A new row has a factor of 0 until one is set.
        /// </summary>
        public decimal ConversionFactor { get; set; }
        public string UseFor { get; set; }
        public string BarCode { get; set; }
        public string BarCode2 { get; set; }
        public bool Inactive { get; set; }
        public bool DefaultUOM { get; set; }
        public int SalesCount { get; set; }
        public int PurcahsesCount { get; set; }
        public int PurcahsesAndSalesCount { get; set; }
    }
}
