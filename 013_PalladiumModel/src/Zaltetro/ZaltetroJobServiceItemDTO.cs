namespace Palladium.Model.Zaltetro
{
    /// <summary>
    /// A service line of a Zaltetro job, as the job payloads carry it.
    /// </summary>
    public class ZaltetroJobServiceItemDTO : Quotes.JobServiceItem
    {
    }
}
