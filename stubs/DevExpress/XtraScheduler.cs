// Plain stand-in for the third-party scheduler's appointment type (DevExpress.XtraScheduler), which no registry here serves; called members only.
using System;

namespace DevExpress.XtraScheduler
{
    public class Appointment
    {
        public object Id { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Description { get; set; }
    }
}
