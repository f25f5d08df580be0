/*
 * A coordinate pair: the parameterless constructor leaves both at 0.0, and the other takes
 * latitude first, so swapped arguments give a wrong point without any error.
 */
namespace Palladium.Entities.CommonEntity
{
    public class LatitudeLongitudeEntity
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public LatitudeLongitudeEntity()
        {

        }

        public LatitudeLongitudeEntity(double lat, double lng)
        {
            Latitude = lat;
            Longitude = lng;
        }
    }
}
