/*
 * Holds three integer period values, intRecPeriod1 to intRecPeriod3, for the call sheet.
 */
namespace Palladium.Entities.Inventory
{
    public class RptCallSheetValuesEntity
    {
       
        public int intRecPeriod1 { get; set; }
        public int intRecPeriod2 { get; set; }
        public int intRecPeriod3 { get; set; }
    }
}
