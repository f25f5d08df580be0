/*
 * Detail row of a serial and lot tracking report: part, serial, user, document line, quantity,
 * location, status and customer or vendor name, plus expiry data, a level and level quantities.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptSerialLotLotTrackingReportDetailsEntity
    {
        public long lngID { get; set; }
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strSerialNumber { get; set; }
        public string strUserName { get; set; }
        public DateTime dteUpdatedDate { get; set; }
        /// <summary>
        /// intType and intStatus are int here, while RptSerialLotReportEntity declares them as
        /// byte.
        /// </summary>
        public int intType { get; set; }
        public string strDocID { get; set; }
        public int intLineNo { get; set; }
        public decimal decQty { get; set; }
        public string strLocation { get; set; }
        public int intStatus { get; set; }
        public string CustVendName { get; set; }
        /// <summary>
        /// The expiry appears three ways (a nullable date, the bitExpiryDate flag and a
        /// preformatted strExpiryDate), and each one is set on its own.
        /// </summary>
        public DateTime? dteExpiryDate { get; set; }
        public bool bitExpiryDate { get; set; }
        public string strReference { get; set; }

        public int intLevel { get; set; }

        public decimal decLevelZeroQty { get; set; }

        public decimal decLevelOneQty { get; set; }

        public string strExpiryDate { get; set; }

        public DateTime dteTempDate { get; set; }

        public DateTime dteRowUpdated { get; set; }
    }
}
