/*
 * Holds a bin quantity record for a document line: several document ID strings, LineNo, long bin
 * IDs, BinCode and Qty, with no logic.
 */
namespace Palladium.Entities
{
    public class InvDocDTBinEntity : BaseEntity
    {
        #region Constructor

        public InvDocDTBinEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public long Id { get; set; }
        public string DocId { get; set; }
        public string InvPDocID { get; set; }
        public int LineNo { get; set; }
        public long BinId { get; set; }
        public decimal Qty { get; set; }
        public string BinCode { get; set; }
        public bool PickingBin { get; set; }
        public string JBDocID { get; set; }
        /// <summary>
        /// PickingBinId is a separate long from BinId and from the PickingBin flag, and nothing
        /// keeps them in step.
        /// </summary>
        public long PickingBinId { get; set; }
        #endregion Properties

        #region Private members


        #endregion Private members
    }
}
