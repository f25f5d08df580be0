/*
 * Holds a user's position, time, email and document id, plus a list of location points.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class UsersLocationEntity
    {
        public string UserName { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string Email { get; set; }
        public string DocumentId { get; set; }
        public List<UserLocationList> UserLocationList { get; set; }

    }


    /// <summary>
    /// In this type CreatedDateTime is a string, not a DateTime, so list entries must be parsed
    /// before their times can be compared.
    /// </summary>
    public class UserLocationList
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string CreatedDateTime { get; set; }
        public string Email { get; set; }
        public string DocumentId { get; set; }
    }
}
