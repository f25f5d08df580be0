/*
 * Plain holder pairing a department code and number with two description strings.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class DepartmentEntityList
    {
        public int Code { get; set; }
        public string Description { get; set; }
        public string strDesc { get; set; }

        public int intDept { get; set; }
    }
}
