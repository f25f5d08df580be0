namespace Palladium.Entities
{
    public class UserLocationTrackingPreferenceEntity
    {
    }
}
