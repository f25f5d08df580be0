/*
 * Carries version integers, a year, software version text, a database GUID and a server-running
 * flag. SoftwareVersion starts null, and every other member starts at its type default.
 */
using System;
using MELRONIX.Domain.Persistence.Common;

namespace MELRONIX.Domain.Persistence.Common.Shared
{
    public sealed class VersionRecord
    {
        public int Version { get; set; }
        public int OriginalVersion { get; set; }
        public int Year { get; set; }
        public string SoftwareVersion { get; set; }
        public int DatabaseVersion { get; set; }
        public Guid DatabaseGuid { get; set; }
        public int RSTVersion { get; set; }
        public bool ServerRunning { get; set; }
    }
}
