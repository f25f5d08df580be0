/*
 * Carries one row of the production schedule report. Each row pairs a production order's header
 * values with one component's required, used and variance quantities and costs. The four Is flags
 * sit on the same row as the data and are not derived from it here, and Assemble is text rather
 * than a flag.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptInvProductionScheduleEntity : BaseEntity
    {
        public bool IsPending { get; set; }
        public bool IsBehindSchedule { get; set; }
        public bool IsCompleted { get; set; }
        public bool IsAll { get; set; }
        public string ProdNumber { get; set; }
        public string PartNumber { get; set; }
        public string Desc { get; set; }
        public decimal ReqQty { get; set; }
        public string LocName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public string Assemble { get; set; }
        public decimal ManQty { get; set; }
        public string AsmDocID { get; set; }
        public string CompPartNumber { get; set; }
        public string CompDesc { get; set; }
        public string CompLocName { get; set; }
        public decimal CompUnitCost { get; set; }
        public string CompUnit { get; set; }
        public decimal CompReqQty { get; set; }
        public decimal CompReqCost { get; set; }
        public decimal CompUsedQty { get; set; }
        public decimal CompUsedCost { get; set; }
        public DateTime CompletedDate { get; set; }
        /// <summary>
        /// Variance values are stored as given; nothing here works them out from the required and
        /// used figures.
        /// </summary>
        public decimal CompVarQty { get; set; }
        public decimal CompVarCost { get; set; }
        public decimal Variance { get; set; }
        public decimal Qty { get; set; }
        public decimal Amount { get; set; }
    }
}
