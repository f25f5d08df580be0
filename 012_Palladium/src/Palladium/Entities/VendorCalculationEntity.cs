/*
 * Holds a vendor employee's total for one journal month and year, with a limit that may be null.
 */
namespace Palladium.Entities
{
    public class VendorCalculationEntity
    {
        public string VendorEmpName { get; set; }
        public int JournalMonth { get; set; }
        public int JournalYear { get; set; }
        public decimal TotalForMonth { get; set; }
        public decimal? POEmployeeLimit { get; set; }


    }
}
