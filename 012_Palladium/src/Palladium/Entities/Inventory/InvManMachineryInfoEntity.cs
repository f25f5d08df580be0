/*
 * Machinery line for a work center, giving variable, setup and breakdown hours, each paired with a
 * rate.
 */
namespace Palladium.Entities.Inventory
{
    public class InvManMachineryInfoEntity
    {
        public string WCCode { get; set; }

        public string WCDesc { get; set; }

        public string MachCode { get; set; }

        public string MachDesc { get; set; }

        /// <summary>
        /// Each hours value has a matching rate below; this class neither stores nor computes their
        /// product.
        /// </summary>
        public decimal VariableHours { get; set; }

        public decimal VariableRate { get; set; }

        public decimal SetupHours { get; set; }

        public decimal SetupRate{get;set;}

        public decimal BreakdownHours { get; set; }

        public decimal BreakdownRate { get; set; }
    }
}
