/*
 * Links a document line, identified by DocId, InvPDocID and LineNo, to a bin by id and code with a
 * quantity. It holds no logic, and its strings start as null.
 */
namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing
{
    public class InvDocDTBinDto
    {
        public long Id { get; set; }
        public string DocId { get; set; }
        public string InvPDocID { get; set; }
        public int LineNo { get; set; }
        public long BinId { get; set; }
        public decimal Qty { get; set; }
        public string BinCode { get; set; }
        public bool PickingBin { get; set; }
        public string JBDocID { get; set; }
        public long PickingBinId { get; set; }
    }
}
