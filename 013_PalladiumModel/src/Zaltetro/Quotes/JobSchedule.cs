/*
 * Scheduling for a job: an optional assignee, an optional start and end date, and team member ids.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Model.Zaltetro.Quotes
{
    public class JobSchedule
    {
        public int? AssignedToId { get; set; }     
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public List<int> TeamMemberIds { get; set; }

    }
}
