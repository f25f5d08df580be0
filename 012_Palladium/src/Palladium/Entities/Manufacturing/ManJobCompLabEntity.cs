/*
 * One labour row of a job, holding variable, setup and breakdown hours, each with its rate, plus
 * ManVariableHours and ManAmount. No hours-times-rate total is calculated here, so ManAmount holds
 * only what was assigned.
 */
namespace Palladium.Entities.Manufacturing
{
    public class ManJobCompLabEntity : BaseEntity
    {
        public string JBDocID { get; set; }
        public string WCCode { get; set; }
        public int LineNo { get; set; }
        public string LabCode { get; set; }
        public decimal VariableHours { get; set; }
        public decimal VariableRate { get; set; }
        public decimal SetupHours { get; set; }
        public decimal SetupRate { get; set; }
        public decimal BreakdownHours { get; set; }
        public decimal BreakdownRate { get; set; }
        public decimal ManAmount { get; set; }
        public decimal ManVariableHours { get; set; }
        public string BOMNumber { get; set; }
    }
}
