/*
 * One inventory component row of a job, with job id, work centre, line, part and location.
 * Quantities, per-unit price and ManAmount are stored as given and not computed here.
 */
namespace Palladium.Entities.Manufacturing
{
    public class ManJobCompInvEntity : BaseEntity
    {
        public string JBDocID { get; set; }
        public string WCCode { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public decimal ManQty { get; set; }
        public decimal PPUnit { get; set; }
        public decimal ManAmount { get; set; }
        public string BOMNumber { get; set; }
        public string Desc { get; set; }
    }
}
