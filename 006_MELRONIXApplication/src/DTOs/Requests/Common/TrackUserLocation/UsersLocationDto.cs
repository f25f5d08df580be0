using System;

namespace MELRONIX.Application.DTOs.Requests.Common.TrackUserLocation
{
    /// <summary>
    /// Request DTO for saving user location
    /// </summary>
    public class UsersLocationDto
    {
        /// <summary>
        /// Records who captured a document and where.
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// Latitude and longitude are in decimal degrees.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Document ID (Invoice# / Receipt# / Adjustment#)
        /// </summary>
        public string DocumentId { get; set; }
    }
}
