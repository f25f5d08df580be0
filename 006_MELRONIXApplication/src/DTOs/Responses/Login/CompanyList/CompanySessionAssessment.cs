/*
 * Reports whether a company session may start, with product and user-count details.
 */
using MELRONIX.Domain.Models.Login.CompanyList;

namespace MELRONIX.Application.DTOs.Responses.Login.CompanyList
{
    public sealed class CompanySessionAssessment
    {
        public CompanySessionBlockReason BlockReason { get; set; }
        /// <summary>
        /// Derived, not stored: it is true only while BlockReason is None, so any other reason
        /// blocks the session.
        /// </summary>
        public bool CanStart => BlockReason == CompanySessionBlockReason.None;
        public bool IsOfflinePosOnly { get; set; }
        public string InstallKey { get; set; } = string.Empty;
        public int ActiveUserCount { get; set; }
        public int? LicensedUserCount { get; set; }
    }
}
