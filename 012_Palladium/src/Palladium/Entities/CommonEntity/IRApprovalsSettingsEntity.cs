/*
 * Groups three approval flags: approvals on, plus document-limit and employee-limit switches.
 */
namespace Palladium.Entities.CommonEntity
{
    public class IRApprovalsSettingsEntity
    {
        public bool IsUseApprovals { get; set; }
        public bool IsIRApprovalsDocLimit { get; set; }
        public bool IsIRApprovalsEmpLimitEnable { get; set; }
    }
}
