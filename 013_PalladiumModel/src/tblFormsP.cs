/*
 * Maps the tblFormsP table for Entity Framework as one entity whose 67 string properties, ordered
 * 0 through 66, together form its composite primary key. No property sits outside the key, so a
 * row's identity is the full set of its values. EF cannot change a key value on a tracked entity,
 * so editing any one string means removing the row and adding a new one. Each StringLength sets
 * the column width when EF builds the schema, and EF validation checks it on SaveChanges, throwing
 * if a value runs longer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// Names the table explicitly, so renaming the class does not change the table EF queries.
    /// </summary>
    [Table("tblFormsP")]
    public class tblFormsP
    {
        /// <summary>
        /// With more than one [Key], EF needs a Column Order on each to know the key's sequence.
        /// DbSet.Find takes key values in that same order, so Find on this type takes 67 values
        /// with strPO first.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(500)]
        public string strPO { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(500)]
        public string strPI { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(500)]
        public string strQu { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(500)]
        public string strSO { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(500)]
        public string strIN { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(500)]
        public string strDN { get; set; }

        [Key]
        [Column(Order = 6)]
        [StringLength(500)]
        public string strST { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(500)]
        public string strRC { get; set; }

        [Key]
        [Column(Order = 8)]
        [StringLength(500)]
        public string strRM { get; set; }

        [Key]
        [Column(Order = 9)]
        [StringLength(500)]
        public string strCopy { get; set; }

        [Key]
        [Column(Order = 10)]
        [StringLength(500)]
        public string strDup { get; set; }

        [Key]
        [Column(Order = 11)]
        [StringLength(500)]
        public string strCarbon { get; set; }

        [Key]
        [Column(Order = 12)]
        [StringLength(500)]
        public string strOther { get; set; }

        [Key]
        [Column(Order = 13)]
        [StringLength(500)]
        public string strPOS { get; set; }

        [Key]
        [Column(Order = 14)]
        [StringLength(500)]
        public string strRQ { get; set; }

        /// <summary>
        /// strMachine is the only key column capped at 100 characters rather than 500, so a longer
        /// value fails validation on save even if it would fit any other column.
        /// </summary>
        [Key]
        [Column(Order = 15)]
        [StringLength(100)]
        public string strMachine { get; set; }

        [Key]
        [Column(Order = 16)]
        [StringLength(500)]
        public string strSTBBF { get; set; }

        /// <summary>
        /// strQs is order 17, while strQs2 to strQs5 take orders 30 to 33. Find, and any code that
        /// builds the key by position, must follow the Order numbers rather than similar names.
        /// </summary>
        [Key]
        [Column(Order = 17)]
        [StringLength(500)]
        public string strQs { get; set; }

        [Key]
        [Column(Order = 18)]
        [StringLength(500)]
        public string strSTSLS { get; set; }

        [Key]
        [Column(Order = 19)]
        [StringLength(500)]
        public string strGR { get; set; }

        [Key]
        [Column(Order = 20)]
        [StringLength(500)]
        public string strLBL { get; set; }

        [Key]
        [Column(Order = 21)]
        [StringLength(500)]
        public string strTK { get; set; }

        [Key]
        [Column(Order = 22)]
        [StringLength(500)]
        public string strSP { get; set; }

        [Key]
        [Column(Order = 23)]
        [StringLength(500)]
        public string strSH { get; set; }

        [Key]
        [Column(Order = 24)]
        [StringLength(500)]
        public string strMS { get; set; }

        [Key]
        [Column(Order = 25)]
        [StringLength(500)]
        public string strSHLBL { get; set; }

        [Key]
        [Column(Order = 26)]
        [StringLength(500)]
        public string strMSLBL { get; set; }

        /// <summary>
        /// EF makes primary key columns non-nullable when it creates the schema. A null in any of
        /// them, such as these three, therefore fails when the row is inserted.
        /// </summary>
        [Key]
        [Column(Order = 27)]
        [StringLength(500)]
        public string strColFrm1 { get; set; }

        [Key]
        [Column(Order = 28)]
        [StringLength(500)]
        public string strColFrm2 { get; set; }

        [Key]
        [Column(Order = 29)]
        [StringLength(500)]
        public string strColFrm3 { get; set; }

        [Key]
        [Column(Order = 30)]
        [StringLength(500)]
        public string strQs2 { get; set; }

        [Key]
        [Column(Order = 31)]
        [StringLength(500)]
        public string strQs3 { get; set; }

        [Key]
        [Column(Order = 32)]
        [StringLength(500)]
        public string strQs4 { get; set; }

        [Key]
        [Column(Order = 33)]
        [StringLength(500)]
        public string strQs5 { get; set; }

        [Key]
        [Column(Order = 34)]
        [StringLength(500)]
        public string strCR { get; set; }

        /// <summary>
        /// EF validation runs before any command is sent, so one overlong value here stops the
        /// whole SaveChanges and nothing in the row is written.
        /// </summary>
        [Key]
        [Column(Order = 35)]
        [StringLength(500)]
        public string strInvPL { get; set; }

        [Key]
        [Column(Order = 36)]
        [StringLength(500)]
        public string strRMApproved { get; set; }

        [Key]
        [Column(Order = 37)]
        [StringLength(500)]
        public string strRFQ { get; set; }

        [Key]
        [Column(Order = 38)]
        [StringLength(500)]
        public string strInvADJ { get; set; }

        [Key]
        [Column(Order = 39)]
        [StringLength(500)]
        public string strInvTRF { get; set; }

        [Key]
        [Column(Order = 40)]
        [StringLength(500)]
        public string strVoucher { get; set; }

        [Key]
        [Column(Order = 41)]
        [StringLength(500)]
        public string strDA { get; set; }

        [Key]
        [Column(Order = 42)]
        [StringLength(500)]
        public string strManJob { get; set; }

        [Key]
        [Column(Order = 43)]
        [StringLength(500)]
        public string strManWIP { get; set; }

        [Key]
        [Column(Order = 44)]
        [StringLength(500)]
        public string strInvWO { get; set; }

        [Key]
        [Column(Order = 45)]
        [StringLength(500)]
        public string strInvIntReq { get; set; }

        [Key]
        [Column(Order = 46)]
        [StringLength(500)]
        public string strInvIssReq { get; set; }

        [Key]
        [Column(Order = 47)]
        [StringLength(500)]
        public string strHP { get; set; }

        [Key]
        [Column(Order = 48)]
        [StringLength(500)]
        public string strOSOS { get; set; }

        [Key]
        [Column(Order = 49)]
        [StringLength(500)]
        public string strHPCS { get; set; }

        [Key]
        [Column(Order = 50)]
        [StringLength(500)]
        public string strWSIJB { get; set; }

        [Key]
        [Column(Order = 51)]
        [StringLength(500)]
        public string strWSPJB { get; set; }

        [Key]
        [Column(Order = 52)]
        [StringLength(500)]
        public string strWSQU { get; set; }

        [Key]
        [Column(Order = 53)]
        [StringLength(500)]
        public string strWSWIP { get; set; }

        [Key]
        [Column(Order = 54)]
        [StringLength(500)]
        public string strWSSI { get; set; }

        [Key]
        [Column(Order = 55)]
        [StringLength(500)]
        public string strPOSSO { get; set; }

        [Key]
        [Column(Order = 56)]
        [StringLength(500)]
        public string strPOSSQ { get; set; }

        [Key]
        [Column(Order = 57)]
        [StringLength(500)]
        public string strPOSLB { get; set; }

        [Key]
        [Column(Order = 58)]
        [StringLength(500)]
        public string strInvBT { get; set; }

        [Key]
        [Column(Order = 59)]
        [StringLength(500)]
        public string strInvBTO { get; set; }

        [Key]
        [Column(Order = 60)]
        [StringLength(500)]
        public string strInvBTR { get; set; }

        [Key]
        [Column(Order = 61)]
        [StringLength(500)]
        public string strPOSVP { get; set; }

        [Key]
        [Column(Order = 62)]
        [StringLength(500)]
        public string strPOSRC { get; set; }

        [Key]
        [Column(Order = 63)]
        [StringLength(500)]
        public string strPOSDE { get; set; }

        /// <summary>
        /// No two rows can share all 67 values, since together they form the primary key. EF relies
        /// on that to give each row a single tracked object.
        /// </summary>
        [Key]
        [Column(Order = 64)]
        [StringLength(500)]
        public string strPOSCD { get; set; }

        [Key]
        [Column(Order = 65)]
        [StringLength(500)]
        public string strPOSMR { get; set; }

        /// <summary>
        /// strPOSRCCopy takes the last order, 66. A new property needs [Key] and the next free
        /// order to join the key; otherwise EF maps it as an ordinary column outside the row's
        /// identity.
        /// </summary>
        [Key]
        [Column(Order = 66)]
        [StringLength(500)]
        public string strPOSRCCopy { get; set; }
    }
}
