namespace Palladium.Entities
{
    public class GetAdvanceSearchFormDataSetEntity
    {
    }
}
