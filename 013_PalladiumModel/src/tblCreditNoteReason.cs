/*
 * Maps a credit note reason keyed by a code of up to 20 characters, with a required description
 * and an inactive flag. It also holds the tblInvoiceDoc, tblInvoiceDocREV and tblOrderDoc rows
 * that cite it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblCreditNoteReason
    {
        /// <summary>
        /// The store generates lngID on insert; it is not the key, strCNReasonCode is.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID { get; set; }

        [Key, StringLength(20)]
        public string strCNReasonCode { get; set; }

        [Required, StringLength(100)]
        public string strCNReasonDesc { get; set; }
        public bool bitInactive { get; set; }


        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }
        public virtual ICollection<tblInvoiceDocREV> tblInvoiceDocREVs { get; set; }
        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }

        /// <summary>
        /// All three collections start empty, never null, on a new instance.
        /// </summary>
        public tblCreditNoteReason()
        {
            tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            tblInvoiceDocREVs = new HashSet<tblInvoiceDocREV>();
            tblOrderDocs = new HashSet<tblOrderDoc>();
        }
    }
}
