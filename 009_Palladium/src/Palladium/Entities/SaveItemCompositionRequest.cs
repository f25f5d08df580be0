namespace Palladium.Entities
{
    /// <summary>
    /// An eTIMS request to save one component of a composed (bill of materials) item.
    /// </summary>
    public class SaveItemCompositionRequest
    {
        public string tin { get; set; }
        public string bhfId { get; set; }
        public string itemCd { get; set; }
        public string cpstItemCd { get; set; }
        public int cpstQty { get; set; }
        public string regrId { get; set; }
        public string regrNm { get; set; }
    }
}
