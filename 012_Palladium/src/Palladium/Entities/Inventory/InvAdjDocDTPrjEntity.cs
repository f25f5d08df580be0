/*
 * Links one adjustment document line, identified by AdjDocId and LineNo, to a ProjNumber.
 */
namespace Palladium.Entities.Inventory
{
    public class InvAdjDocDTPrjEntity
    {
        //tblInvAdjDocDTPrj
        public string AdjDocId { get; set; }
        public int LineNo { get; set; }
        public string ProjNumber { get; set; }
    }
}
