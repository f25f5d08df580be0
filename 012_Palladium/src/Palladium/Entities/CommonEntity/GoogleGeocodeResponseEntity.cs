/*
 * Models the JSON reply of the Google Geocoding service as nested classes.
 * GoogleGeocodeResponseEntity holds a status string and a list of Result, defined in Result.cs of
 * this namespace. Each Result carries a Geometry whose bounds and viewport are each a pair of
 * corner points. Member names are lowercase with underscores and have no renaming attributes, so
 * they match the reply's keys only as spelled.
 */
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class AddressComponent
    {
        public string long_name { get; set; }
        public string short_name { get; set; }
        public List<string> types { get; set; }
    }

    public class Northeast
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Southwest
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Bounds
    {
        public Northeast northeast { get; set; }
        public Southwest southwest { get; set; }
    }

    public class Location
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// Same shape as Northeast but a separate type. Viewport uses the numbered corner types while
    /// Bounds uses the unnumbered ones, so a corner value from one cannot be assigned to the other.
    /// </summary>
    public class Northeast2
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Southwest2
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Viewport
    {
        public Northeast2 northeast { get; set; }
        public Southwest2 southwest { get; set; }
    }

    public class Geometry
    {
        public Bounds bounds { get; set; }
        public Location location { get; set; }
        public string location_type { get; set; }
        public Viewport viewport { get; set; }
    }

    public class GoogleGeocodeResponseEntity
    {
        public List<Result> results { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Has the same two members as GoogleGeocodeResponseEntity, so either can receive the same
    /// reply, but the types are unrelated and do not convert into each other.
    /// </summary>
    public class Root
    {
        public List<Result> results { get; set; }
        public string status { get; set; }
    }
}
