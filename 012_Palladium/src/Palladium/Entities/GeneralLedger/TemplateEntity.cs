/*
 * A template with a name, a description and an inactive flag.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class TemplateEntity : BaseEntity
    {
        public string Template { get; set; }
        public string Desc { get; set; }
        public bool Inactive { get; set; }
    }
}
