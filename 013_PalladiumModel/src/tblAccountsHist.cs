/*
 * Maps one account's state within one archived year: description, type and class codes, many link
 * flags, six custom text fields, a currency code, and current and prior-year balances in two
 * parallel money sets. Each row belongs to a tblAcctHist year through uidYearID and holds that
 * year's journal entries for the account in tblJournalEntHists. An account number can appear once
 * per year, because the key pairs the year with the number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblAccountsHist")]
    public partial class tblAccountsHist
    {
        /// <summary>
        /// The journal collection starts empty, so a new row can take entries without a null check.
        /// </summary>
        public tblAccountsHist()
        {
            tblJournalEntHists = new HashSet<tblJournalEntHist>();
        }

        /// <summary>
        /// Composite key ordered year first, then account number; a second row with the same pair
        /// conflicts with the key.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public Guid uidYearID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// Required without StringLength: blank text is rejected, but no maximum length is set
        /// here.
        /// </summary>
        [Required]
        public string strDesc { get; set; }

        public int intAccType { get; set; }

        public int intGroupCode { get; set; }

        public int intAccClass { get; set; }

        public bool bitInactive { get; set; }

        [Column(TypeName = "money")]
        public decimal decOpenBalance { get; set; }

        [Column(TypeName = "money")]
        public decimal decBalance { get; set; }
        [Column(TypeName = "money")]
        public decimal decLYOpenBalance { get; set; }

        [Column(TypeName = "money")]
        public decimal decLYEndBalance { get; set; }

        public bool bitBank { get; set; }

        public bool bitRecon { get; set; }

        public bool bitInventory { get; set; }

        public bool bitBudget { get; set; }

        public bool bitUsed { get; set; }

        public bool bitUsedLY { get; set; }

        public bool bitLinkREarnings { get; set; }

        public bool bitLinkCEarnings { get; set; }

        public bool bitLinkAP { get; set; }

        public bool bitLinkPurDisc { get; set; }

        public bool bitLinkAR { get; set; }

        public bool bitLinkSalesDisc { get; set; }

        public bool bitLinkAssCosts { get; set; }

        public bool bitLinkAdjWriteOff { get; set; }

        public bool bitIsLinkedAccount { get; set; }

        public bool bitDefBank { get; set; }

        public bool bitLinkDeposit { get; set; }

        public bool bitLinkPrePay { get; set; }

        /// <summary>
        /// All six strField columns are required, so an unused one must still hold non-blank text
        /// of at most 100 characters.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strField1 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField2 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField3 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField4 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField5 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField6 { get; set; }

        public bool bitLinkExc { get; set; }

        public bool bitAllowCenters { get; set; }

        public long intCheqNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        /// <summary>
        /// The F-suffixed amounts repeat the four balance columns as a second set; both sets use
        /// the money column type, which keeps four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decOpenBalanceF { get; set; }

        [Column(TypeName = "money")]
        public decimal decBalanceF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLYOpenBalanceF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLYEndBalanceF { get; set; }

        public bool bitLinkGRV { get; set; }

        public bool bitLinkAddCost { get; set; }

        public bool bitLinkDelAdvice { get; set; }

        public bool bitLinkWIP { get; set; }

        public bool bitLinkManStandardCost { get; set; }

        public virtual tblAcctHist tblAcctHist { get; set; }

        public virtual ICollection<tblJournalEntHist> tblJournalEntHists { get; set; }
    }
}
