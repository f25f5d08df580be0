/*
 * Describes one database for a report: name, version numbers, year count, software version,
 * database GUID, whether its server is running and a check flag.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class RptMCREntity : BaseEntity
    {
        public string DataBaseName { get; set; }
        public int Versions { get; set; }
        public int OrigVersion { get; set; }
        public int Years { get; set; }
        public string SoftVersion { get; set; }
        public int DBVersion { get; set; }
        public Guid uidDBGuid { get; set; }
        public int RSTVersion { get; set; }
        public bool ServerRunning { get; set; }
        public bool IsChecked { get; set; }
    }
}
