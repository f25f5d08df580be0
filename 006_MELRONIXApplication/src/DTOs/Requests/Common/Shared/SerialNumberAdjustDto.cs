/*
 * Pairs each current serial or lot value with an Old-prefixed counterpart, such as location,
 * quantity, expiry and status. The class never copies between the two sets, so the caller must
 * fill both for any comparison to mean anything.
 */
namespace MELRONIX.Application.DTOs.Requests.Common.Shared
{
    /// <summary>
    /// Serial/lot number adjustment entity for inventory status corrections.
    /// </summary>
    public class SerialNumberAdjustDto
    {
        public string PartNumber { get; set; }
        public string SerialNumber { get; set; }
        public int LineNumber { get; set; }
        public string Location { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }
        public bool IsExpiryDateExists { get; set; }
        public System.DateTime? ExpiryDate { get; set; }
        public string LastDoc { get; set; }
        public int LastStatus { get; set; }
        public int SerialLotType { get; set; }
        public bool IsDimensionExists { get; set; }
        public string Dimension { get; set; }
        public string OldSerialNumberGRV { get; set; }
        public string OldLocation { get; set; }
        public decimal OldQuantity { get; set; }
        public System.DateTime? OldExpiryDate { get; set; }
        public string OldLastDoc { get; set; }
        public int OldLastStatus { get; set; }
        public int OldSerialLotType { get; set; }
        public int OldLineNumber { get; set; }
        public string InvSerialType { get; set; }
        public string AvailableSerialLot { get; set; }
        public string OldSerialNumber { get; set; }
        /// <summary>
        /// BinID is typed object, so it can hold a boxed number, a string or null, and must be cast
        /// before use. Bin holds a separate text value.
        /// </summary>
        public object BinID { get; set; }
        public string Bin { get; set; }
    }
}
