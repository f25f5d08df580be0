namespace Palladium.Entities
{
    public class FormLabelDocsEntity
    {
    }
}
