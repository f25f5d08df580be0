/*
 * Maps tblRebateSetup rows, each a named rebate keyed by intRebateId. A row holds vendor,
 * customer, category and part text, start and end dates, a value and an order number.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblRebateSetup")]
    public class tblRebateSetup
    {
        [Key]
        public int intRebateId { get; set; }

        /// <summary>
        /// These strings have no length attribute, so they map to unbounded text columns.
        /// </summary>
        public string strRebateName { get; set; }

        public string strVendName { get; set; }

        public DateTime dtRebateStartDate { get; set; }

        public DateTime dtRebateEndDate { get; set; }

        public string strCategory { get; set; }

        public string strPartNumber { get; set; }

        public decimal decRebateVal { get; set; }

        public int intRebateOrder { get; set; }

        public string strCustName { get; set; }
    }
}
