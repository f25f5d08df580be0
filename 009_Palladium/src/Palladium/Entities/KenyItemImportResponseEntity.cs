namespace Palladium.Entities
{
    /// <summary>
    /// The eTIMS answer to an imported items update.
    /// </summary>
    public class KenyItemImportResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
    }
}
