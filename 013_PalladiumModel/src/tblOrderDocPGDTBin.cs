/*
 * Maps each tblOrderDocPGDTBin row to a quantity held against a bin ID for one document ID and
 * line number. lngID is the key, and there are no navigation properties.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;


    [Table("tblOrderDocPGDTBin")]
    public class tblOrderDocPGDTBin
    {
        [Key]
        public long lngID { get; set; }

        /// <summary>
        /// Unlike the sibling tables, this column has no [Required], so a row may have no document
        /// ID.
        /// </summary>
        [StringLength(50)]
        public string strOrdPGDocID { get; set; }

        public int intLineNo { get; set; }

        public long lngBinID { get; set; }

        public decimal decQty { get; set; }
    }
}
