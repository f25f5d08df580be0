/*
 * Report row that joins a work-in-progress header, one component line, its location and one serial
 * or lot entry. It holds document ids, strWCCode, system date, user, type, line number, part,
 * location, serial number, quantity, expiry flag and date, and id. dteExpiryDate is not nullable,
 * so it always holds a value, and bitExpiryDate is stored beside it as a separate flag.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
   public class RptSerialLotNumbersReportEntity
    {
        #region Contract
        //tblManWIP
        public string strWIPDocID { get; set; }
        public string strJBDocID { get; set; }
        public string strWCCode { get; set; }
        public DateTime dteSystemDate { get; set; }
        //tblSysUsers
        public string strUserName { get; set; }
        public int intType { get; set; }
        //tblManWIPComp
        public int intLineNo { get; set; }
        public string strPartNumber { get; set; }
        //tblManWIPCompInv
        public string strLocName { get; set; }
        //tblManWIPCompInvSerial
        public string strSerialNumber { get; set; }
        public decimal decQty { get; set; }
        public bool bitExpiryDate { get; set; }
        public DateTime dteExpiryDate { get; set; }
        public long lngID { get; set; }
        #endregion
    }
}
