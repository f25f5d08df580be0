/*
 * Approval tracking row linking a request/quote document ID to a new PO document ID, with the
 * document total, creator, approver, creation and approval dates, decline text and a show flag.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPOApprovalTracking")]
    public class tblPOApprovalTracking {
        /// <summary>
        /// All nine properties carry Key with Column Order 0 to 8 and form one composite key, with
        /// no separate identity column, so changing any value, even blnShowStatus, addresses a
        /// different row instead of updating this one.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [StringLength(20)]
        public string strReqQuoteDocID { get; set; }
        [Key]
        [Column(Order=1)]
        [StringLength(20)]
        public string strNewPODocID { get; set; }
        [Key]
        [Column(Order=2)]
        public decimal decDocTotalIncl { get; set; }
        [Key]
        [Column(Order=3)]
        [StringLength(50)]
        public string strDocCreatorUsername { get; set; }
        [Key]
        [Column(Order=4)]
        [StringLength(50)]
        public string strApproverUsername { get; set; }
        /// <summary>
        /// TypeName date keeps only the calendar day, while dteDateofApproval keeps the time as
        /// well.
        /// </summary>
        [Key]
        [Column(Order=5, TypeName="date")]
        public System.DateTime dteDocCreationDate { get; set; }
        [Key]
        [Column(Order=6)]
        public System.DateTime dteDateofApproval { get; set; }
        [Key]
        [Column(Order=7)]
        public string strDeclineReasonCodeText { get; set; }
        [Key]
        [Column(Order=8)]
        public bool blnShowStatus { get; set; }
    }
}
