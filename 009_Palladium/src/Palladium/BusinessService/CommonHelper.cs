namespace Palladium.BusinessService
{
    /// <summary>
    /// Values shared by the push notification and remote authorisation code.
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// An administrator's answer to an authorisation request (AuthorizeApproveRejectEntity.ApprovalStatus).
        /// </summary>
        public enum AdminApprovalStatus
        {
            APPROVED = 1,
            REJECTED = 2
        }
    }
}
