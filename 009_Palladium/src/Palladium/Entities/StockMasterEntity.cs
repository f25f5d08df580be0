namespace Palladium.Entities
{
    /// <summary>
    /// An eTIMS stock master record: the remaining quantity of one item at the branch.
    /// </summary>
    public class StockMasterEntity
    {
        public string tin { get; set; }
        public string bhfId { get; set; }
        public string itemCd { get; set; }
        public int rsdQty { get; set; }
        public string regrId { get; set; }
        public string regrNm { get; set; }
        public string modrId { get; set; }
        public string modrNm { get; set; }
    }
}
