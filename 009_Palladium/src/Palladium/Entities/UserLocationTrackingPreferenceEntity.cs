using System;

namespace Palladium.Entities
{
    /// <summary>
    /// One day of a user's location tracking window (Day is the three-letter day name).
    /// </summary>
    public class UserLocationTrackingPreferenceEntity
    {
        public string UserName { get; set; }
        public string Day { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public bool TrackLoc { get; set; }
    }
}
