/*
 * Pairs a job's strJBDocID with its strReference, with no logic.
 */
namespace Palladium.Entities.Manufacturing
{
   public class RptSerialLotNumbersGridEntity
    {
        #region Contract
        //tblManJob
        public string strJBDocID { get; set; }
        public string strReference { get; set; }
        #endregion
    }
}
