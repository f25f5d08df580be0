/*
 * One overhead row of a job, coded to a ledger number with an optional department and centre. It
 * holds Amount and ManAmount as separate values that nothing here relates.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class ManJobCompOverheadEntity : BaseEntity
    {
        public string JBDocID { get; set; }
        public string WCCode { get; set; }
        public int LineNo { get; set; }
        public string GLNumber { get; set; }
        public int? Dept { get; set; }
        public Guid? CenterID { get; set; }
        public decimal Amount { get; set; }
        public decimal ManAmount { get; set; }
        public string BOMNumber { get; set; }
    }
}
