namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Sub Account Entity
    /// </summary>
    public class TblSubAcctDetailsEntity:BaseEntity
    {
        /// <summary>
        /// gets or sets Subacct number
        /// </summary>
        public string SubAcctNumber { get; set; }

        /// <summary>
        /// gets or sets Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// gets or sets Segment ID
        /// </summary>
        public string SegmentID { get; set; }
    }
}
