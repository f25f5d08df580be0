/*
 * Wraps a single integer session timeout; no unit is fixed here.
 */
namespace Palladium.Entities.CommonEntity
{
    public class SessionTimeOutEntity
    {
        public int sessionTimeOut { get; set; }
    }
}
