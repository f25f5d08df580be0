namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Project allocation of one bank manager batch line.
    /// </summary>
    [Table("tblBankManagerBatchDTPrj")]
    public class tblBankManagerBatchDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strBMDocID { get; set; }

        [Key]
        public long lngID { get; set; }
    }
}
