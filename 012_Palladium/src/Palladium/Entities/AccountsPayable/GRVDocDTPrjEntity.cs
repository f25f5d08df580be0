/*
 * Links one GRV document line, by document ID and line number, to a project number and stage.
 */
using System.Data.Common;

namespace Palladium.Entities.AccountsPayable
{
    public class GRVDocDTPrjEntity : BaseEntity
    {
        
        public string GRVDocID { get; set; }
       
        public int LineNo { get; set; }

        public string ProjNumber { get; set; }

        public string Stage { get; set; }

     
    }
}
