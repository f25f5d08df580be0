namespace Palladium.Entities.AccountsPayable
{
    /// <summary>
    /// Minimal payload for updating put-away quantity on one line, identified by document ID, line
    /// number and part.
    /// </summary>
    public class GRVOrderDocDTUpdateEntity : BaseEntity
    {
        public string OrdPGDocID { get; set; }
      
        public int LineNumber { get; set; }
     
        public string PartNumber { get; set; }
      
        public decimal PutAwayQty { get; set; }
    }
}
