/*
 * Version details for one company: several int version numbers, a SoftVersion string, a DBGuid and
 * an IsServerRunning flag, all set without checks.
 */
using System;

namespace Palladium.Entities
{
    public class VersionEntity : BaseEntity
    {
        public int CompanyId { get; set; }
        public int Version { get; set; }
        public int OrigVersion { get; set; }
        public int Year { get; set; }
        public string SoftVersion { get; set; }
        public int DBVersion { get; set; }
        public Guid DBGuid { get; set; }
        public int RSTVersion { get; set; }
        public bool IsServerRunning { get; set; }
    }
}
