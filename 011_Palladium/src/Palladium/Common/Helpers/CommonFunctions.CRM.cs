using System.Data.Entity.Spatial;
using System.Globalization;

namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// A geography point (SRID 4326) for a latitude and longitude; its text is POINT(longitude latitude).
        /// </summary>
        public static DbGeography ConvertLatLngToGeography(double latitude, double longitude)
        {
            return DbGeography.PointFromText(string.Format(CultureInfo.InvariantCulture, "POINT({0} {1})", longitude, latitude), 4326);
        }
    }
}
