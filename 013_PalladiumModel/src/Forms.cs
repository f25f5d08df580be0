/*
 * Two persistence entity classes described entirely through data annotations; neither holds any
 * logic. tblForm's identity is a composite key made of almost every property, with its components
 * ordered by the Column Order numbers. tblFormsDoc uses a single long identifier and marks its
 * name, form and printer strings as required. Both classes carry a bitGlobal flag and a strMachine
 * string of at most 100 characters. StringLength caps what validation accepts for each string and
 * the column size a schema generator derives.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// Every property except strMachine and strRecMsgOSOS carries Key, so two rows are distinct
    /// whenever any of those other values differs, including the bool flags. Editing any keyed
    /// value on a stored row changes which row it identifies rather than updating it in place.
    /// </summary>
    public class tblForm
    {
        /// <summary>
        /// When several properties carry Key, Column Order supplies each one's place in the
        /// composite key. Here that place runs from 0 up to 93.
        /// </summary>
        [Key, Column(Order = 0), StringLength(500)]
        public string strPO { get; set; }

        [Key, Column(Order = 1), StringLength(500)]
        public string strPI { get; set; }

        [Key, Column(Order = 2), StringLength(500)]
        public string strQu { get; set; }

        [Key, Column(Order = 3), StringLength(500)]
        public string strSO { get; set; }

        [Key, Column(Order = 4), StringLength(500)]
        public string strIN { get; set; }

        [Key, Column(Order = 5), StringLength(500)]
        public string strDN { get; set; }

        [Key, Column(Order = 6), StringLength(500)]
        public string strST { get; set; }

        [Key, Column(Order = 7), StringLength(500)]
        public string strRC { get; set; }

        [Key, Column(Order = 8), StringLength(500)]
        public string strRM { get; set; }

        /// <summary>
        /// String properties here use one of two caps, 500 or 2000, and only the strRecMsg and
        /// strPayMsg properties and the strWHMsg properties use 2000. For example, a 600-character
        /// value is accepted here but rejected by a 500-capped property such as strRM.
        /// </summary>
        [Key, Column(Order = 9), StringLength(2000)]
        public string strRecMsgSI { get; set; }

        [Key, Column(Order = 10), StringLength(2000)]
        public string strPayMsgPI { get; set; }

        [Key, Column(Order = 11), StringLength(500)]
        public string strCopy { get; set; }

        [Key, Column(Order = 12), StringLength(500)]
        public string strDup { get; set; }

        [Key, Column(Order = 13), StringLength(500)]
        public string strCarbon { get; set; }

        [Key, Column(Order = 14), StringLength(500)]
        public string strOther { get; set; }

        [Key, Column(Order = 15), StringLength(500)]
        public string strPOS { get; set; }

        [Key, Column(Order = 16), StringLength(500)]
        public string strRQ { get; set; }


        /// <summary>
        /// A bool key component has only two values, so for rows whose other key values all match,
        /// this flag gives at most two distinct rows.
        /// </summary>
        [Key, Column(Order = 17)]
        public bool bitGlobal { get; set; }

        /// <summary>
        /// Has no Key attribute, so it is an ordinary column outside the identity, and Order 18 is
        /// skipped in the key sequence. Its cap of 100 matches strMachine in tblFormsDoc.
        /// </summary>
        [Column(Order = 18), StringLength(100)]
        public string strMachine { get; set; }


        /// <summary>
        /// The key sequence resumes at 19 after the non-key strMachine. Relative Order values are
        /// what position each component, so the gap does not leave a hole in the key.
        /// </summary>
        [Key, Column(Order = 19), StringLength(500)]
        public string strSTBBF { get; set; }

        [Key, Column(Order = 20), StringLength(500)]
        public string strQs { get; set; }

        [Key, Column(Order = 21), StringLength(500)]
        public string strSTSLS { get; set; }

        [Key, Column(Order = 22), StringLength(500)]
        public string strGR { get; set; }

        [Key, Column(Order = 23), StringLength(500)]
        public string strLBL { get; set; }

        [Key, Column(Order = 24), StringLength(500)]
        public string strTK { get; set; }

        [Key, Column(Order = 25), StringLength(500)]
        public string strSP { get; set; }

        [Key, Column(Order = 26), StringLength(500)]
        public string strSH { get; set; }

        [Key, Column(Order = 27), StringLength(500)]
        public string strMS { get; set; }

        [Key, Column(Order = 28), StringLength(500)]
        public string strSHLBL { get; set; }

        [Key, Column(Order = 29), StringLength(500)]
        public string strMSLBL { get; set; }

        [Key, Column(Order = 30), StringLength(500)]
        public string strColFrm1 { get; set; }

        [Key, Column(Order = 31), StringLength(500)]
        public string strColFrm2 { get; set; }

        [Key, Column(Order = 32), StringLength(500)]
        public string strColFrm3 { get; set; }

        [Key, Column(Order = 33), StringLength(500)]
        public string strQs2 { get; set; }

        [Key, Column(Order = 34), StringLength(500)]
        public string strQs3 { get; set; }

        [Key, Column(Order = 35), StringLength(500)]
        public string strQs4 { get; set; }

        [Key, Column(Order = 36), StringLength(500)]
        public string strQs5 { get; set; }

        [Key, Column(Order = 37), StringLength(500)]
        public string strCR { get; set; }

        [Key, Column(Order = 38), StringLength(500)]
        public string strInvPL { get; set; }

        [Key, Column(Order = 39), StringLength(500)]
        public string strRMApproved { get; set; }


        /// <summary>
        /// The 2000-character strRecMsg properties from Order 40 to 48 are key components too.
        /// Keeping the whole row unique therefore depends on these long texts as well.
        /// </summary>
        [Key, Column(Order = 40), StringLength(2000)]
        public string strRecMsgSO { get; set; }


        [Key, Column(Order = 41), StringLength(2000)]
        public string strRecMsgSQ { get; set; }


        [Key, Column(Order = 42), StringLength(2000)]
        public string strRecMsgFQ { get; set; }


        [Key, Column(Order = 43), StringLength(2000)]
        public string strRecMsgCN { get; set; }


        [Key, Column(Order = 44), StringLength(2000)]
        public string strRecMsgCR { get; set; }


        [Key, Column(Order = 45), StringLength(2000)]
        public string strRecMsgRC { get; set; }


        [Key, Column(Order = 46), StringLength(2000)]
        public string strRecMsgCL { get; set; }


        [Key, Column(Order = 47), StringLength(2000)]
        public string strRecMsgPL { get; set; }


        [Key, Column(Order = 48), StringLength(2000)]
        public string strRecMsgST { get; set; }


        [Key, Column(Order = 49), StringLength(2000)]
        public string strPayMsgPO { get; set; }


        [Key, Column(Order = 50), StringLength(2000)]
        public string strPayMsgPQ { get; set; }


        [Key, Column(Order = 51), StringLength(2000)]
        public string strPayMsgDN { get; set; }


        [Key, Column(Order = 52), StringLength(2000)]
        public string strPayMsgPY { get; set; }


        [Key, Column(Order = 53), StringLength(2000)]
        public string strPayMsgPYA { get; set; }



        [Key, Column(Order = 54), StringLength(2000)]
        public string strWHMsgGRV { get; set; }


        [Key, Column(Order = 55), StringLength(2000)]
        public string strWHMsgSP { get; set; }


        [Key, Column(Order = 56), StringLength(2000)]
        public string strWHMsgPS { get; set; }


        [Key, Column(Order = 57), StringLength(2000)]
        public string strWHMsgMF { get; set; }


        [Key, Column(Order = 58), StringLength(2000)]
        public string strWHMsgBL { get; set; }

        /// <summary>
        /// This flag and bitShowTotalsOnDocSP at Order 60 are also part of the key. Toggling either
        /// one therefore produces a different identity rather than changing a setting on the same
        /// row.
        /// </summary>
        [Key, Column(Order = 59)]
        public bool bitShowTotalsOnDocTK { get; set; }

        [Key, Column(Order = 60)]
        public bool bitShowTotalsOnDocSP { get; set; }


        [Key, Column(Order = 61), StringLength(500)]
        public string strRFQ { get; set; }

        [Key, Column(Order = 62), StringLength(500)]
        public string strInvADJ { get; set; }

        [Key, Column(Order = 63), StringLength(500)]
        public string strInvTRF { get; set; }

        [Key, Column(Order = 64), StringLength(500)]
        public string strVoucher { get; set; }


        [Key, Column(Order = 65), StringLength(500)]
        public string strDA { get; set; }


        [Key, Column(Order = 66), StringLength(2000)]
        public string strRecMsgDA { get; set; }

        [Key, Column(Order = 67), StringLength(2000)]
        public string strRecMsgOverDueInvoices { get; set; }

        [Key, Column(Order = 68), StringLength(500)]
        public string strManJob { get; set; }

        [Key, Column(Order = 69), StringLength(500)]
        public string strManWIP { get; set; }

        [Key, Column(Order = 70), StringLength(500)]
        public string strInvWO { get; set; }

        [Key, Column(Order = 71), StringLength(500)]
        public string strInvIntReq { get; set; }

        [Key, Column(Order = 72), StringLength(500)]
        public string strInvIssReq { get; set; }

        [Key, Column(Order = 73), StringLength(500)]
        public string strHP { get; set; }

        [Key, Column(Order = 74), StringLength(500)]
        public string strOSOS { get; set; }

        /// <summary>
        /// The second property without Key, leaving Order 75 out of the key sequence. Its value can
        /// change without altering the row's identity, unlike its 500-capped neighbour strOSOS at
        /// Order 74.
        /// </summary>
        [Column(Order = 75), StringLength(2000)]
        public string strRecMsgOSOS { get; set; }

        [Key, Column(Order = 76), StringLength(500)]
        public string strHPCS { get; set; }


        [Key, Column(Order = 77), StringLength(500)]
        public string strWSIJB { get; set; }


        [Key, Column(Order = 78), StringLength(500)]
        public string strWSPJB { get; set; }


        [Key, Column(Order = 79), StringLength(500)]
        public string strWSQU { get; set; }


        [Key, Column(Order = 80), StringLength(500)]
        public string strWSWIP { get; set; }


        [Key, Column(Order = 81), StringLength(500)]
        public string strWSSI { get; set; }


        [Key, Column(Order = 82), StringLength(500)]
        public string strPOSSO { get; set; }


        [Key, Column(Order = 83), StringLength(500)]
        public string strPOSSQ { get; set; }


        [Key, Column(Order = 84), StringLength(500)]
        public string strPOSLB { get; set; }


        [Key, Column(Order = 85), StringLength(500)]
        public string strInvBT { get; set; }


        [Key, Column(Order = 86), StringLength(500)]
        public string strInvBTO { get; set; }


        [Key, Column(Order = 87), StringLength(500)]
        public string strInvBTR { get; set; }


        [Key, Column(Order = 88), StringLength(500)]
        public string strPOSVP { get; set; }


        [Key, Column(Order = 89), StringLength(500)]
        public string strPOSRC { get; set; }


        [Key, Column(Order = 90), StringLength(500)]
        public string strPOSDE { get; set; }


        [Key, Column(Order = 91), StringLength(500)]
        public string strPOSCD { get; set; }


        [Key, Column(Order = 92), StringLength(500)]
        public string strPOSMR { get; set; }


        /// <summary>
        /// This is the last and highest key component, Order 93. Any new keyed property needs its
        /// own Order value so that its position in the composite key is defined.
        /// </summary>
        [Key, Column(Order = 93), StringLength(500)]
        public string strPOSRCCopy { get; set; }

    }

    /// <summary>
    /// Unlike tblForm, this class is identified by lngID alone. Its other properties are ordinary
    /// columns that may repeat across rows.
    /// </summary>
    public class tblFormsDoc
    {
        /// <summary>
        /// Being a non-nullable bool, it defaults to false when not set.
        /// </summary>
        public bool bitGlobal { get; set; }

        [StringLength(100)]
        public string strMachine { get; set; }

        /// <summary>
        /// Required rejects null and, by default, empty strings. StringLength then rejects values
        /// over 50 characters, so a 51-character name fails validation.
        /// </summary>
        [Required, StringLength(50)]
        public string strName { get; set; }

        /// <summary>
        /// Being an int, it defaults to 0 and has no range attribute, so validation accepts any int
        /// value.
        /// </summary>
        public int intType { get; set; }

        /// <summary>
        /// Like strPrinter, this is both required and capped at 500 characters, so validation fails
        /// if either one is null, empty or longer than 500 characters.
        /// </summary>
        [Required, StringLength(500)]
        public string strForm { get; set; }

        [Required, StringLength(500)]
        public string strPrinter { get; set; }

        /// <summary>
        /// Defaults to false when not set. Nothing in these annotations limits how many rows may
        /// have it set to true.
        /// </summary>
        public bool bitDocDefault { get; set; }

        /// <summary>
        /// The only key in this class, so each row is identified by this number alone. As a long it
        /// defaults to 0 until a value is assigned.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    }
}
