/*
 * Holds company option settings as six integers, three with an AP prefix and three without, plus a
 * sort flag; all start at zero or false.
 */
using MELRONIX.Domain.Persistence.Common;

namespace MELRONIX.Domain.Persistence.ControlPanel.CompanySetup
{
    public class CompanyOptionsRecord
    {
        public int RefReq { get; set; }
        public int RDepartmentReq { get; set; }
        public int RefChk { get; set; }
        public int APRefReq { get; set; }
        public int PDepartmentReq { get; set; }
        public int APRefChk { get; set; }
        public bool SortByDescription { get; set; }
    }
}
