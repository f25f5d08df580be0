/*
 * Holds one machine line of a job document, identified by JBDocID, WCCode and LineNo. It carries
 * variable, setup and breakdown hours with their rates, plus ManAmount, ManVariableHours and
 * BOMNumber. Nothing is computed, so ManAmount is not derived from the hours and rates here.
 */
namespace Palladium.Entities
{
    public class ManJobCompMachEntity : BaseEntity
    {
        public string JBDocID { get; set; }

        public string WCCode { get; set; }

        public int LineNo { get; set; }

        public string MachCode { get; set; }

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
