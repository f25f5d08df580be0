/*
 * Pairs a name with a selection flag that defaults to false.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class RptOrigInvEntity : BaseEntity
    {
        public bool IsSelected { get; set; }
        public string Name { get; set; }
    }
}
