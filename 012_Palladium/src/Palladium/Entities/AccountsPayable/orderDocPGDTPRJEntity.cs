/*
 * Links one line of the OrdPGDocID document to a project number and stage, with its own long ID.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class orderDocPGDTPRJEntity :BaseEntity
    {
        
        public string OrdPGDocID { get; set; }

        public int LineNo { get; set; }

        public string ProjNumber { get; set; }

        public string Stage { get; set; }
        public long ID { get; set; }
       
    }
}
