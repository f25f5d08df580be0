/*
 * Holds a serial number's current values together with an Old-prefixed copy of most of them, so
 * the earlier values remain available after the current ones are edited. Nothing here copies the
 * current values into the Old members.
 */
using System;
using System.Data.Common;

namespace Palladium.Entities.AccountsPayable
{
    public class GRVSerialNumberEntity : BaseEntity
    {       
        public string SerialNumber { get; set; }
        
        public string Location { get; set; }
       
        public decimal Quantity { get; set; }
     
        public string Unit { get; set; }
    
        public bool IsExpiryDateExists { get; set; }
      
        /// <summary>
        /// Non-nullable, so it holds DateTime.MinValue until set. IsExpiryDateExists is a separate
        /// flag stored beside it.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
      
        public string  LastDoc { get; set; }
       
        public int LastStatus { get; set; }
      
        public int SerialLotType { get; set; }
     
        public int LineNumber { get; set; }

        public bool IsDimensionExists { get; set; }

        public string Dimension { get; set; }

        public string OldSerialNumber { get; set; }

        public string OldSerialNumberGRV { get; set; }

        public string OldLocation { get; set; }

        public decimal OldQuantity { get; set; }

        public DateTime OldExpiryDate { get; set; }

        public string OldLastDoc { get; set; }

        public int OldLastStatus { get; set; }

        public int OldSerialLotType { get; set; }

        public int OldLineNumber { get; set; }

        public string InvSerialType { get; set; }
       
    }
}
