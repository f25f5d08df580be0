/*
 * One labour line of a WIP document. For each of variable, setup and breakdown work it keeps the
 * planned hours and rate, the hours already posted, the hours to post now and the hours to return,
 * with Amount, PostedAmount and PostAmount alongside. Every member is a plain auto-property,
 * unlike LabourEntity, whose post and return hours call OnPropertyChanged.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class ManWIPCompLabEntity : BaseEntity
    {
        public string WIPDocID { get; set; }
        public int LineNo { get; set; }
        public string LabCode { get; set; }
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

        /// <summary>
        /// Type is a plain int, and its codes are not defined here.
        /// </summary>
        public int Type { get; set; }
        public decimal ReturnVariableHours { get; set; }
        public decimal ReturnSetupHours { get; set; }
        public decimal ReturnBreakdownHours { get; set; }
    }
}
