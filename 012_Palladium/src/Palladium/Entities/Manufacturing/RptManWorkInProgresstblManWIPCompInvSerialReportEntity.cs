/*
 * One serial or lot entry of a work-in-progress component line, keyed by strWIPDocID, lngWIPID and
 * intLineNo. It holds a quantity, unit, id and a bitExpiryDate flag, but no expiry date value.
 */
namespace Palladium.Entities.Manufacturing
{
   public class RptManWorkInProgresstblManWIPCompInvSerialReportEntity
    {
        #region Contract
        //tblManWIPCompInvSerial
        public string strWIPDocID { get; set; }
        public long lngWIPID { get; set; }
        public int intLineNo { get; set; }
        public string strSerialNumber { get; set; }
        public string strUnit { get; set; }
        public decimal decQty { get; set; }
        public long lngID { get; set; }
        public bool bitExpiryDate { get; set; }
        #endregion
    }
}
