/*
 * A pick ticket raised from an order document. It copies the customer, sold-to and ship-to
 * addresses, reference and notes; tracks printed, picked and cleared state; and carries twelve
 * free-text fields plus a note. Virtual references reach the customer, delivery method, order
 * document and salesperson rows, and the collection holds the ticket's detail lines. It has no
 * [Table] attribute, so its table name follows Entity Framework's conventions.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class tblPickTicket
    {
        /// <summary>
        /// The empty HashSet lets detail lines be added to a new ticket before it is saved.
        /// </summary>
        public tblPickTicket()
        {
            tblPickTicketsDTs = new HashSet<tblPickTicketsDT>();
        }

        [Key]
        [StringLength(50)]
        public string strPkTkDocID { get; set; }

        /// <summary>
        /// Required, so every ticket must name the order document it comes from.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        /// <summary>
        /// smalldatetime accepts only 1900-01-01 to 2079-06-06, so a DateTime left at its default
        /// fails on save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRequired { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }

        [Required]
        [StringLength(500)]
        public string strSoldTo { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        [Required]
        public string strNotes { get; set; }

        public bool bitPrinted { get; set; }

        /// <summary>
        /// bitPicked and dtePicked are separate columns, and nothing here keeps them in step;
        /// setting one does not set the other.
        /// </summary>
        public bool bitPicked { get; set; }

        /// <summary>
        /// Nullable and mapped to plain datetime, so null means no pick time was stored.
        /// </summary>
        public DateTime? dtePicked { get; set; }

        public bool bitCleared { get; set; }

        [StringLength(50)]
        public string strSalesName { get; set; }

        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        /// <summary>
        /// All twelve fields are Required. Null, empty and whitespace-only strings fail validation,
        /// so each needs some text.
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

        [Required]
        [StringLength(100)]
        public string strField7 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField8 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField9 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField10 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField11 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField12 { get; set; }

        [Required]
        [StringLength(255)]
        public string strPTNote { get; set; }

        /// <summary>
        /// An optional delivery-method code; null is stored as NULL.
        /// </summary>
        [StringLength(50)]
        public string strDelMethodCode { get; set; }

        public bool bitDA { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }

        public virtual tblOrderDoc tblOrderDoc { get; set; }

        public virtual tblSalesPerson tblSalesPerson { get; set; }

        public virtual ICollection<tblPickTicketsDT> tblPickTicketsDTs { get; set; }
    }
}
