/*
 * Models a branches response: result code, message and date, with the Branch list nested one level
 * down in Data.BhfList.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class ZambiaGetBranchesData
    {
        public List<Branch> BhfList { get; set; }
    }

    public class ZambiaGetBranchesResponseEntity
    {
        public string ResultCd { get; set; }
        public string ResultMsg { get; set; }
        public string ResultDt { get; set; }
        public ZambiaGetBranchesData Data { get; set; }
    }
}
