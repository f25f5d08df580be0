namespace Palladium.Entities
{
    /// <summary>
    /// The first ten tax descriptions of the converted ledger (tblUtilityPervTaxDescription).
    /// </summary>
    public class UtilityPervTaxDescriptionEntity
    {
        public string Desc01 { get; set; }
        public string Desc02 { get; set; }
        public string Desc03 { get; set; }
        public string Desc04 { get; set; }
        public string Desc05 { get; set; }
        public string Desc06 { get; set; }
        public string Desc07 { get; set; }
        public string Desc08 { get; set; }
        public string Desc09 { get; set; }
        public string Desc10 { get; set; }
    }
}
