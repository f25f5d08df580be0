/*
 * One year of a depreciation method: method code, year number and percentage.
 */
namespace Palladium.Entities.CommonEntity
{
    public class DepreciationMethodYearEntity : BaseEntity
    {
        public string Code { get; set; }
        public int YearNumber { get; set; }
        public decimal Percentage { get; set; }
    }
}
