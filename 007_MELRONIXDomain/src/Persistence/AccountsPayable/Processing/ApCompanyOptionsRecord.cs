/*
 * Carries three integer settings as plain settable properties, each defaulting to zero.
 */
namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public class APCompanyOptionsRecord
    {
        public int APRefReq { get; set; }
        public int PDepartmentReq { get; set; }
        public int APRefChk { get; set; }
    }
}
