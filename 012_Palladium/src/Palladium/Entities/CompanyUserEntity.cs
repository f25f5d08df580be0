/*
 * Holds six string values for one company user as plain auto-properties; none of its setters
 * notifies.
 */
namespace Palladium.Entities
{
    public class CompanyUserEntity:BaseEntity
    {
        public CompanyUserEntity() { }
        public string SPID { get; set; }
        public string Status { get; set; }
        public string LoginName { get; set; }
        public string MachineName { get; set; }
        public string DBName { get; set; }
        public string CmdStatus { get; set; }
    }
}
