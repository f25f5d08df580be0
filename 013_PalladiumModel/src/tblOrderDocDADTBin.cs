/*
 * Holds decQty against lngBinID for each strOrdDADocID and intLineNo pair, under a separate long
 * key lngID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblOrderDocDADTBin")]
    public class tblOrderDocDADTBin
    {
        [Key]
        public long lngID { get; set; }

        [StringLength(50)]
        public string strOrdDADocID { get; set; }

        public int intLineNo { get; set; }

        public long lngBinID { get; set; }

        public decimal decQty { get; set; }
    }
}
