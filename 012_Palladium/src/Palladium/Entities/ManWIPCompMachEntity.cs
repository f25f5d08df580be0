/*
 * Holds one machine line of a WIP document: variable, setup and breakdown hours with rates and an
 * Amount, then the same three hour kinds again under Posted*, Post* and Return* prefixes. Posted*
 * and Post* differ by two letters, so check which one is meant. No value is derived from another
 * here, and Type is a plain int.
 */
using System;

namespace Palladium.Entities
{
    public class ManWIPCompMachEntity : BaseEntity
    {
        public string WIPDocID { get; set; }
        public int LineNo { get; set; }
        public string MachCode { get; set; }
        public decimal VariableHours { get; set; }
        public decimal VariableRate { get; set; }
        public decimal SetupHours { get; set; }
        public decimal SetupRate { get; set; }
        public decimal BreakdownHours { get; set; }
        public decimal BreakdownRate { get; set; }
        public decimal Amount { get; set; }
        public decimal PostedVariableHours { get; set; }
        public decimal PostedSetupHours { get; set; }
        public decimal PostedBreakdownHours { get; set; }
        public decimal PostedAmount { get; set; }
        public decimal PostVariableHours { get; set; }
        public decimal PostSetupHours { get; set; }
        public decimal PostBreakdownHours { get; set; }
        public decimal PostAmount { get; set; }
        public string BOMNumber { get; set; }
        public int Type { get; set; }
        public decimal ReturnVariableHours { get; set; }
        public decimal ReturnSetupHours { get; set; }
        public decimal ReturnBreakdownHours { get; set; }
    }
}
