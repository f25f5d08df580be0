/*
 * Describes one row of sales-document data: a document number, customer code and name, open,
 * required and closed dates with the closing user, total and remaining amounts, a reason code, and
 * one line's part and quantities.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class CancelledSalesDocumentsEntity: BaseEntity
    {
        public string Name { get; set; }
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }        
        public string DocNumber { get; set; }                                                          
        /// <summary>
        /// Non-nullable, so a row with no close date holds DateTime.MinValue rather than null; Date
        /// and Required behave the same way.
        /// </summary>
        public DateTime ClosedDate { get; set; }                                                      
        public string ClosedUser	{ get; set; }                                                      
        public DateTime Date { get; set; }                                                              
        public DateTime Required { get; set; }                                                        
        public decimal Total { get; set; }                                                              
        /// <summary>
        /// Nullable unlike Total, so null can mark a missing remaining value as distinct from zero.
        /// </summary>
        public decimal? Remain { get; set; }                                                        
        public string strSOReasonCode	{ get; set; }                                                
        public string PartNumber { get; set; }                                                    
        /// <summary>
        /// Qty and QtyRemaining are independent values, and nothing here derives one from the
        /// other.
        /// </summary>
        public decimal Qty { get; set; } 
        public decimal QtyRemaining { get; set; }
    }
}
