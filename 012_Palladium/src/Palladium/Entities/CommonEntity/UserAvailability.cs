/*
 * Pairs a user name with a flag saying whether it is available.
 */
namespace Palladium.Entities.CommonEntity
{
    public class UserAvailability
    {
        public string UserName { get; set; }
        public bool IsAvailable { get; set; }
    }
}
