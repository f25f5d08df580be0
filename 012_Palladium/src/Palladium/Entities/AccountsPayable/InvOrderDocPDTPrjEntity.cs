/*
 * Links one line of the InvPDocID document, by line number, to a project number and stage, with
 * its own long ID.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class InvOrderDocPDTPrjEntity
    {
       
        public string InvPDocID { get; set; }

        public int LineNo { get; set; }
        public string ProjNumber { get; set; }
        public long ID { get; set; }
        public string Stage { get; set; }
       
    }
}
