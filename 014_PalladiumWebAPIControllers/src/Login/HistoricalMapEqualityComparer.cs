/*
 * Treats two UsersLocationEntity values as equal when their Latitude and Longitude match exactly,
 * ignoring every other member; GetHashCode XORs the two coordinate hashes, so equal entries always
 * hash alike, as Distinct or a HashSet require.
 */
using Palladium.Entities.CommonEntity;
using System.Collections.Generic;
using System.Web;

namespace Palladium.WebAPI.Controllers.Login
{
    public class HistoricalMapEqualityComparer : IEqualityComparer<UsersLocationEntity>
    {
        public bool Equals(UsersLocationEntity x, UsersLocationEntity y)
        {
            return x.Latitude == y.Latitude && x.Longitude == y.Longitude;
        }

        public int GetHashCode(UsersLocationEntity obj)
        {
            return obj.Latitude.GetHashCode() ^ obj.Longitude.GetHashCode();
        }
    }
}
