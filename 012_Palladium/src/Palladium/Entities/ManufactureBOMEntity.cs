/*
 * Describes one row of a manufacturing bill of materials. It joins header data (part, description,
 * location, revision date, quantity, inactive flag) with line data. Line data covers a component
 * or by-product part, a work centre with labour or machine hours and rates, ledger posting fields,
 * and flags for printing on Inv, SO and DN documents. Every member is a plain auto-property with
 * no notification and no computed values.
 */
using System;

namespace Palladium.Entities
{
    public class ManufactureBOMEntity : BaseEntity
    {
        public ManufactureBOMEntity()
        {              
        }
         /// <summary>
         /// Type is an int whose values are not defined here.
         /// </summary>
         public int Type { get; set; }
        public string BOMPartNumber { get; set; }
        public string BOMPartDesc { get; set; }
        public string BOMLocation { get; set; }
        public DateTime BOMRevisionDate { get; set; }
        public decimal BOMQuantity { get; set; }
        public bool IsBOMInactive { get; set; }
        public int LineNumber { get; set; }
        public string ByProdCompInvPartNumber { get; set; }
        public string ByProdCompInvLocation { get; set; }
        public decimal ByProdCompInvQty { get; set; }
        public string WorkCentre { get; set; }
        public string Notes { get; set; }
        public string LabMachCode { get; set; }
        /// <summary>
        /// Hours and rates come in three pairs; Amount is set on its own and is not worked out from
        /// them here.
        /// </summary>
        public decimal VariableHours { get; set; }
        public decimal VariableRate { get; set; }
        public decimal SetupHours { get; set; }
        public decimal SetupRate { get; set; }
        public decimal BreakdownHours { get; set; }
        public decimal BreakdownRate { get; set; }
        public string GLNumber { get; set; }
        public int Department { get; set; }
        public string ProfitCenter { get; set; }
        public decimal Amount { get; set; }
        public bool IsBOMPrintInv { get; set; }
        public bool IsBOMPrintSO { get; set; }
        public bool IsBOMPrintDN { get; set; }
    }
}
