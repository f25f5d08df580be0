/*
 * Carries one error message, with no base class or notification.
 */
namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPErrorEntity
    {
        public string Error { get; set; }
    }
}
