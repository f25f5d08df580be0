namespace Palladium.Entities
{
    /// <summary>
    /// The eTIMS answer to an item save.
    /// </summary>
    public class SaveItemResponse
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
    }
}
