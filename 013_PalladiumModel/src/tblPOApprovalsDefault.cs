/*
 * Entity holding default money values for document and monthly vendor limits plus a default
 * contact method; with no Table attribute, its table name follows the context's naming
 * conventions.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblPOApprovalsDefault {
        public int ID { get; set; }
        /// <summary>
        /// money columns store four decimal places.
        /// </summary>
        [Column(TypeName="money")]
        public Nullable<decimal> DocLimitDefault { get; set; }
        [Column(TypeName="money")]
        public Nullable<decimal> VendMonthlyDefault { get; set; }
        [StringLength(50)]
        public string ContactMethodDefault { get; set; }
    }
}
