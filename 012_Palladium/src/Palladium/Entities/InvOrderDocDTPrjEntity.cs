/*
 * Plain property bag that links a document ID and line number to a project number and stage.
 */
namespace Palladium.Entities
{
    public class InvOrderDocDTPrjEntity
    {
        public string InvOrdDocID { get; set; }
        public int LineNo { get; set; }
        public string ProjNumber { get; set; }
        public string Stage { get; set; }
    }
}
