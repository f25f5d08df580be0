/*
 * Holds one user's row: names, login status text, last login date or null, distance travelled as a
 * decimal, and a row id.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class UserTimeAndDistanceEntity
    {
        public string Username { get; set; }
        public string strUserName { get; set; }
        public string strName { get; set; }
        public string LoggedInStatus { get; set; }
        public DateTime? LastLoginDate { get; set; }
        public decimal UserDistanceTravelled { get; set; }
        public long RowId { get; set; }
    }
}
