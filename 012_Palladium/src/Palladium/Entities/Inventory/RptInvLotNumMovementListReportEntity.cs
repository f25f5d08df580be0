/*
 * Carries one row of the lot number movement list: the part, location, quantity, unit and total
 * weight, document ID, integer type, status and grouping values, and the update date.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class RptInvLotNumMovementListReportEntity
    {
       
        public long lngID { get; set; }
       
        public DateTime dteUpdatedDate { get; set; }
       
        public string strPartNumber { get; set; }
       
        public string strDesc { get; set; }
      
        public decimal decUnitWeight { get; set; }
       
        public string strLocation { get; set; }
       
        public decimal decQty { get; set; }
       
        public decimal decWeight { get; set; }
        
        public string strDocID { get; set; }
        
        public int intType { get; set; }
        
        public int intStatus { get; set; }
        
        public int intGroupBy { get; set; }
       
        /// <summary>
        /// Non-nullable, so a lot with no expiry reads DateTime.MinValue; bitExpiryDate is stored
        /// beside it.
        /// </summary>
        public DateTime dteExpiryDate { get; set; }
        public bool bitExpiryDate { get; set; }
   
    }
}
