/*
 * Row for one serial or lot entry of a job: document id, part, serial number, location, expiry
 * date, quantity, and a bitDimensionExist flag stored beside strDimension.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
   public class RptManJobStatustblManJobSerialNumbersListReportEntity
   {
        #region Contract
        public string strJBDocID { get; set; }
        public string strPartNumber { get; set; }
        public string strSerialNumber { get; set; }
        public string strLocName { get; set; }
        public DateTime dteExpiryDate { get; set; }
        public bool bitDimensionExist { get; set; }
        public decimal decQty { get; set; }
        public string strDimension { get; set; }
        #endregion
    }
}
