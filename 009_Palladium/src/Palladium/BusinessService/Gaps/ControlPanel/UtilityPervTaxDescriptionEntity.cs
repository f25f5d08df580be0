namespace Palladium.Entities
{
    public class UtilityPervTaxDescriptionEntity
    {
    }
}
