/*
 * Maps tblHistoryOn, whose only column is a bool that is also the key, so the table holds at most
 * two rows.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblHistoryOn")]
    public class tblHistoryOn
    {
        [Key]
        public bool blnHistoryOn { get; set; }
    }
}
